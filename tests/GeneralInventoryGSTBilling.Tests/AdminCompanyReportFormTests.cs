/*
 * Checks the company report form: purchase and sales lists by bill, and productwise and summary
 * reports that multiply each quantity by the product's last ProductTab value. Rice carries 25 and
 * Oil 1.5, and sales bill 3 of 3 May falls outside the Day1 to Day2 range.
 */
using System;
using Xunit;

namespace GeneralInventoryGSTBilling.Tests
{
    public class AdminCompanyReportFormTests : FormTest
    {
        public AdminCompanyReportFormTests()
        {
            // The third ProductTab value, Grain or Edible, is the column the summaries show beside
            // the name.
            Execute(@"
INSERT INTO ProductTab VALUES ('P01','Rice','Grain',40,50,5,25),('P02','Oil','Edible',100,120,18,1.5);
INSERT INTO BillDetailTab (BillNo,BillDate,RowNo,BillTranType,CustCode,FromAcName,ProdCode,ProdName,pPrice,pQty,sPrice,sQty,InTotAmt,OutTotAmt) VALUES
 (11,20240501,1,1,2001,'Kumar Agencies','P01','Rice',40,10,0,0,420,0),
 (11,20240501,2,1,2001,'Kumar Agencies','P02','Oil',100,4,0,0,472,0),
 (12,20240502,1,1,2002,'Lakshmi Stores','P01','Rice',40,5,0,0,210,0),
 (1,20240501,1,2,1001,'Arun','P01','Rice',40,0,50,2,0,105),
 (2,20240502,1,2,1002,'Bala','P02','Oil',100,0,120,2,0,283.2),
 (3,20240503,1,2,1002,'Bala','P01','Rice',40,0,50,1,0,52.5);");
        }

        AdminCompanyReportForm Form()
        {
            return Show<AdminCompanyReportForm>(Day1, Day2);
        }

        [Fact]
        public void PurchaseReportShowsOneRowABill()
        {
            AdminCompanyReportForm form = Form();
            // Bill 11 sums to 420 + 472 = 892, and the total 1,102.00 carries a thousands
            // separator; the last total stays 0.00 because no sales enter this report.
            Click(form, "buttonPurRep");
            Assert.Equal(new[] {
                new[] { "11", "01/05/2024", "Kumar Agencies", "", "892.00", "" },
                new[] { "12", "02/05/2024", "Lakshmi Stores", "", "210.00", "" },
                new[] { "", "", "", "Total", "1,102.00", "0.00" } }, Rows(form));
        }

        [Fact]
        public void SalesReportShowsOneRowABill()
        {
            AdminCompanyReportForm form = Form();
            // Only bills 1 and 2 fall in the range, so the sales total is 105 + 283.20 = 388.20.
            Click(form, "buttonAllTran");
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "Arun", "", "", "105.00" },
                new[] { "2", "02/05/2024", "Bala", "", "", "283.20" },
                new[] { "", "", "", "Total", "0.00", "388.20" } }, Rows(form));
        }

        [Fact]
        public void PurchaseProductwiseConvertsEachLinesQuantity()
        {
            AdminCompanyReportForm form = Form();
            // Each purchase line gives quantity × the last ProductTab value: Rice 10 × 25 = 250,
            // Oil 4 × 1.5 = 6, Rice 5 × 25 = 125, for 381.
            Click(form, "buttonPurProductwise");
            Assert.Equal(new[] {
                new[] { "11", "01/05/2024", "Kumar Agencies", "Rice", "10", "25", "250" },
                new[] { "11", "01/05/2024", "Kumar Agencies", "Oil", "4", "1.5", "6" },
                new[] { "12", "02/05/2024", "Lakshmi Stores", "Rice", "5", "25", "125" },
                new[] { "", "", "", "Total", "", "", "381" } }, Rows(form));
        }

        [Fact]
        public void PurchaseProdSummaryConvertsEachProductsQuantity()
        {
            AdminCompanyReportForm form = Form();
            // The summary adds Rice's 10 + 5 = 15 before multiplying, 15 × 25 = 375, and still
            // totals 381.
            Click(form, "buttonProfitdetails");
            Assert.Equal(new[] {
                new[] { "P01", "Rice", "Grain", "15", "25", "375" },
                new[] { "P02", "Oil", "Edible", "4", "1.5", "6" },
                new[] { "", "", "Total", "", "", "381" } }, Rows(form));
        }

        [Fact]
        public void SalesProductwiseConvertsEachLinesQuantity()
        {
            AdminCompanyReportForm form = Form();
            // Rice gives 2 × 25 = 50 and Oil 2 × 1.5 = 3; bill 3's Rice is left out by date.
            Click(form, "buttonProductwiseqty");
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "Arun", "Rice", "2", "25", "50" },
                new[] { "2", "02/05/2024", "Bala", "Oil", "2", "1.5", "3" },
                new[] { "", "", "", "Total", "", "", "53" } }, Rows(form));
        }

        [Fact]
        public void SalesProdSummaryConvertsEachProductsQuantity()
        {
            AdminCompanyReportForm form = Form();
            Click(form, "buttonProdwiseSummary");
            Assert.Equal(new[] {
                new[] { "P01", "Rice", "Grain", "2", "25", "50" },
                new[] { "P02", "Oil", "Edible", "2", "1.5", "3" },
                new[] { "", "", "Total", "", "", "53" } }, Rows(form));
        }

        [Fact]
        public void DateButtonsMoveTheFromDate()
        {
            AssertDateButtons(Form());
        }

        [Fact]
        public void PrintWritesTheReportToTheDesktop()
        {
            AdminCompanyReportForm form = Form();
            Click(form, "buttonProfitdetails");
            // The printed rows show each number with two decimals, so 15 appears as 15.00.
            string html = Print(form, "buttonPrint");
            Assert.Contains("Purchase Conversion Summary Report     From Date : 01/May/2024", html);
            Assert.Contains("<td align=left>P01</td><td align=left>Rice</td><td align=left>Grain</td><td align=right>15.00</td><td align=right>25.00</td><td align=right>375.00</td>", html);
        }

        [Fact]
        public void PrintAfterAnEmptyProductwiseReportWritesNothing()
        {
            AdminCompanyReportForm form = Form();
            Click(form, "buttonPurRep");
            // June holds no bills, so the productwise run that replaces the purchase report finds
            // no lines, and print then writes no file.
            SetDates(form, new DateTime(2024, 6, 1), new DateTime(2024, 6, 30));
            Click(form, "buttonPurProductwise");
            Assert.Null(Print(form, "buttonPrint"));
        }
    }
}
