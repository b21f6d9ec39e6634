/*
 * Checks the account report form against four accounts and seven bill lines: receipts and
 * payments, every bill in the range, per-customer balances, and one account's ledger opened from
 * the account list. Bill 23 of 3 May lies after the range Day1 to Day2 used in each test, so it
 * appears in no result. For printing, the tests check only the HTML report written to the desktop.
 */
using System.Linq;
using Xunit;

namespace GeneralInventoryGSTBilling.Tests
{
    public class AccReportFormTests : FormTest
    {
        public AccReportFormTests()
        {
            // Bill 1 has two lines for Arun, 105 and 141.6, which the reports add into one amount
            // of 246.60; only the bills of type 3 and 4 name Cash in ToAcName.
            Execute(@"
INSERT INTO AccountTab VALUES (1001,'Arun',2),(1002,'Bala',2),(2001,'Kumar Agencies',1),(2002,'Lakshmi Stores',1);
INSERT INTO BillDetailTab (BillNo,BillDate,RowNo,BillTranType,CustCode,FromAcName,ToAcNo,ToAcName,InTotAmt,OutTotAmt) VALUES
 (1,20240501,1,2,1001,'Arun',0,NULL,0,105),
 (1,20240501,2,2,1001,'Arun',0,NULL,0,141.6),
 (2,20240502,1,2,1002,'Bala',0,NULL,0,210),
 (11,20240501,1,1,2001,'Kumar Agencies',0,NULL,656,0),
 (21,20240502,1,3,1001,'Arun',9001,'Cash',200,0),
 (22,20240502,2,4,2001,'Kumar Agencies',9001,'Cash',0,500),
 (23,20240503,1,3,1002,'Bala',9001,'Cash',100,0);");
        }

        AccReportForm Form()
        {
            return Show<AccReportForm>(Day1, Day2);
        }

        [Fact]
        public void AcTransactionsShowsReceiptsAndPaymentsWithTheTotal()
        {
            AccReportForm form = Form();
            // Only bills 21 and 22, the ones with a Cash account, appear; 200 goes to DbAmt and
            // 500 to CrAmt.
            Click(form, "buttonStockRepD1");
            Assert.Equal(new[] {
                new[] { "21", "02/05/2024", "Arun", "Cash", "200.00", "" },
                new[] { "22", "02/05/2024", "Kumar Agencies", "Cash", "", "500.00" },
                new[] { "", "", "", "Total", "200.00", "500.00" } }, Rows(form));
            Assert.Equal(new[] { "DbAmt", "CrAmt" }, Headers(form).Skip(4));
        }

        [Fact]
        public void AllTransactionsShowsOneRowABill()
        {
            AccReportForm form = Form();
            // Totals trace as DbAmt 656 + 200 = 856 and CrAmt 246.60 + 210 + 500 = 956.60.
            Click(form, "buttonAllTran");
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "Arun", "", "", "246.60" },
                new[] { "11", "01/05/2024", "Kumar Agencies", "", "656.00", "" },
                new[] { "2", "02/05/2024", "Bala", "", "", "210.00" },
                new[] { "21", "02/05/2024", "Arun", "Cash", "200.00", "" },
                new[] { "22", "02/05/2024", "Kumar Agencies", "Cash", "", "500.00" },
                new[] { "", "", "", "Total", "856.00", "956.60" } }, Rows(form));
            Assert.Equal(new[] { "DbAmt", "CrAmt" }, Headers(form).Skip(4));
        }

        [Fact]
        public void CustwiseBalanceShowsEachCustomersBalance()
        {
            AccReportForm form = Form();
            // Only Arun and Bala, the accounts with last value 2, appear; Arun owes 246.60 sold
            // less 200 received = 46.60, while Bala's receipt, bill 23, falls outside the range,
            // so Bala owes the full 210, and a blank row sits above the total.
            Click(form, "buttonCustwise");
            Assert.Equal(new[] {
                new[] { "Arun", "246.60", "200.00", "46.60", "", "" },
                new[] { "Bala", "210.00", "", "210.00", "", "" },
                new[] { "", "", "", "", "", "" },
                new[] { "Total", "456.60", "200.00", "256.60", "", "" } }, Rows(form));
        }

        [Fact]
        public void CustwiseBalanceAfterTheAccountListIgnoresACellClick()
        {
            AccReportForm form = Form();
            Click(form, "buttonAcwiseReport");
            Click(form, "buttonCustwise");
            // A click after switching away from the account list must not open a ledger, so the
            // first row stays Arun's balance.
            ClickCell(form, 0);
            Assert.Equal(new[] { "Arun", "246.60", "200.00", "46.60", "", "" }, Rows(form)[0]);
        }

        [Fact]
        public void AcwiseReportRowClickShowsThatAccountsTransactionsAndBalance()
        {
            AccReportForm form = Form();
            Click(form, "buttonAcwiseReport");
            Assert.Equal(new[] {
                new[] { "Arun", "1001" },
                new[] { "Bala", "1002" },
                new[] { "Kumar Agencies", "2001" },
                new[] { "Lakshmi Stores", "2002" } }, Rows(form));
            // Row 0 is Arun, code 1001, so the grid is replaced by Arun's bills 1 and 21; here the
            // sale sits in the fifth column and the receipt in the sixth, and the balance 46.60 is
            // their difference.
            ClickCell(form, 0);
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "Arun", "", "246.60", "" },
                new[] { "21", "02/05/2024", "Arun", "Cash", "", "200.00" },
                new[] { "", "", "", "Total", "246.60", "200.00" },
                new[] { "", "", "", "Balance Amount", "", "46.60" } }, Rows(form));
        }

        [Fact]
        public void DateButtonsMoveTheFromDate()
        {
            AssertDateButtons(Form());
        }

        [Fact]
        public void PrintWritesTheReportToTheDesktop()
        {
            AccReportForm form = Form();
            Click(form, "buttonStockRepD1");
            // The title shows the date as dd/MMM/yyyy while the grid shows dd/MM/yyyy.
            string html = Print(form, "buttonPrint");
            Assert.Contains("Account Transaction Report     From Date : 01/May/2024", html);
            Assert.Contains("<td align=left>Total</td><td align=right>200.00</td><td align=right>500.00</td>", html);
        }

        [Fact]
        public void PrintAfterTheAccountListWritesNothing()
        {
            AccReportForm form = Form();
            Click(form, "buttonStockRepD1");
            // The account list replaces the transaction report, and printing then writes no file.
            Click(form, "buttonAcwiseReport");
            Assert.Null(Print(form, "buttonPrint"));
        }
    }
}
