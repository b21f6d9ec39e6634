/*
 * Checks the admin report form on one customer, one supplier and six bill lines: stock value, all
 * transactions, sales profit per bill and per line, and an account's ledger from the account list,
 * plus which reports print. The ranges run from Day1 to Day2, which shuts out sales bill 3 of 3
 * May wherever dates apply.
 */
using Xunit;

namespace GeneralInventoryGSTBilling.Tests
{
    public class Admin1ReportTests : FormTest
    {
        public Admin1ReportTests()
        {
            // pPrice holds the purchase cost even on sales lines, and the profit reports take it
            // as the cost of each unit sold.
            Execute(@"
INSERT INTO AccountTab VALUES (1001,'Arun',2),(2001,'Kumar Agencies',1);
INSERT INTO BillDetailTab (BillNo,BillDate,RowNo,BillTranType,CustCode,FromAcName,ToAcNo,ToAcName,ProdCode,ProdName,pPrice,pQty,sPrice,sQty,InTotAmt,OutTotAmt) VALUES
 (11,20240501,1,1,2001,'Kumar Agencies',0,NULL,'P01','Rice',40,10,0,0,420,0),
 (11,20240501,2,1,2001,'Kumar Agencies',0,NULL,'P02','Oil',100,2,0,0,236,0),
 (1,20240501,1,2,1001,'Arun',0,NULL,'P01','Rice',40,0,50,2,0,105),
 (2,20240502,1,2,1001,'Arun',0,NULL,'P02','Oil',100,0,120,1,0,141.6),
 (21,20240502,1,3,1001,'Arun',9001,'Cash',NULL,NULL,0,0,0,0,200,0),
 (3,20240503,1,2,1001,'Arun',0,NULL,'P01','Rice',40,0,50,1,0,52.5);");
        }

        Admin1Report Form()
        {
            return Show<Admin1Report>(Day1, Day2);
        }

        [Fact]
        public void StockValueShowsEachProductsStockAndTheTotal()
        {
            Admin1Report form = Form();
            // Rice stock is 10 bought less 2 and 1 sold = 7, so bill 3 counts here although it is
            // dated after Day2; value is stock times purchase price, 7 × 40 = 280, and Oil gives 1
            // × 100 = 100, for a total of 380.
            Click(form, "buttonStockRepD1");
            Assert.Equal(new[] {
                new[] { "P01", "Rice", "7", "40", "280" },
                new[] { "P02", "Oil", "1", "100", "100" },
                new[] { "", "Total Amount: ", "", "", "380" } }, Rows(form));
        }

        [Fact]
        public void StockValueWithNoBillsShowsAZeroTotal()
        {
            // With every bill line deleted, only the total row is left, showing 0.
            Execute("DELETE FROM BillDetailTab");
            Admin1Report form = Form();
            Click(form, "buttonStockRepD1");
            Assert.Equal(new[] { new[] { "", "Total Amount: ", "", "", "0" } }, Rows(form));
        }

        [Fact]
        public void StockValueAfterTheAccountListIgnoresACellClick()
        {
            Admin1Report form = Form();
            Click(form, "buttonAcwiseReport");
            Click(form, "buttonStockRepD1");
            // The click after switching away from the account list leaves the stock rows in place.
            ClickCell(form, 0);
            Assert.Equal(new[] { "P01", "Rice", "7", "40", "280" }, Rows(form)[0]);
        }

        [Fact]
        public void AllTransactionsShowsOneRowABill()
        {
            Admin1Report form = Form();
            // Bill 11's two lines, 420 and 236, make one row of 656; the totals are 656 + 200 =
            // 856 and 105 + 141.60 = 246.60.
            Click(form, "buttonAllTran");
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "Arun", "", "", "105.00" },
                new[] { "11", "01/05/2024", "Kumar Agencies", "", "656.00", "" },
                new[] { "2", "02/05/2024", "Arun", "", "", "141.60" },
                new[] { "21", "02/05/2024", "Arun", "Cash", "200.00", "" },
                new[] { "", "", "", "Total", "856.00", "246.60" } }, Rows(form));
        }

        [Fact]
        public void SalesProfitShowsEachBillsProfit()
        {
            Admin1Report form = Form();
            // Bill 1 costs 40 × 2 = 80 and sells for 50 × 2 = 100, a profit of 20; bill 2 is 100
            // against 120, giving totals of 180, 220 and 40.
            Click(form, "buttonSalesProfit");
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "80.00", "100.00", "20.00" },
                new[] { "2", "02/05/2024", "100.00", "120.00", "20.00" },
                new[] { "", "Total", "180.00", "220.00", "40.00" } }, Rows(form));
        }

        [Fact]
        public void SalesProfitDetailShowsEachLinesProfit()
        {
            Admin1Report form = Form();
            Click(form, "buttonProfitdetails");
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "Rice", "80.00", "100.00", "20.00" },
                new[] { "2", "02/05/2024", "Oil", "100.00", "120.00", "20.00" },
                new[] { "", "Total", "", "180.00", "220.00", "40.00" } }, Rows(form));
        }

        [Fact]
        public void AcwiseReportRowClickShowsThatAccountsTransactionsAndBalance()
        {
            Admin1Report form = Form();
            Click(form, "buttonAcwiseReport");
            Assert.Equal(new[] { new[] { "Arun", "1001" }, new[] { "Kumar Agencies", "2001" } }, Rows(form));
            // In this ledger the receipt of 200 sits in the fifth column and the sales in the
            // sixth, leaving a balance of 246.60 − 200 = 46.60.
            ClickCell(form, 0);
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "Arun", "", "", "105.00" },
                new[] { "2", "02/05/2024", "Arun", "", "", "141.60" },
                new[] { "21", "02/05/2024", "Arun", "Cash", "200.00", "" },
                new[] { "", "", "", "Total", "200.00", "246.60" },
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
            Admin1Report form = Form();
            Click(form, "buttonAllTran");
            string html = Print(form, "buttonPrint");
            // The all-transactions report prints under the title Sales Report, with its total row
            // in the table.
            Assert.Contains("Sales Report     From Date : 01/May/2024", html);
            Assert.Contains("<td align=left>Total</td><td align=right>856.00</td><td align=right>246.60</td>", html);
        }

        [Fact]
        public void PrintAfterAReportWithoutAPrintLayoutWritesNothing()
        {
            Admin1Report form = Form();
            Click(form, "buttonAllTran");
            // The stock report replaces the printable one, and print then writes no file.
            Click(form, "buttonStockRepD1");
            Assert.Null(Print(form, "buttonPrint"));
        }
    }
}
