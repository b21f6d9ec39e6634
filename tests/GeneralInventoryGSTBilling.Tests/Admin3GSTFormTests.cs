/*
 * Checks the GST form: its load-time dates, the slab table with one block each for purchases and
 * sales by tax rate followed by their difference, and the per-bill purchase and sales lists.
 * Taxable amounts are price times quantity, pPrice × pQty for purchases and sPrice × sQty for
 * sales, and bill 3 of 3 May lies outside every range used.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace GeneralInventoryGSTBilling.Tests
{
    public class Admin3GSTFormTests : FormTest
    {
        public Admin3GSTFormTests()
        {
            // Bill 12 carries IGST instead of SGST and CGST, and bill 2 carries a cess of 1.2.
            Execute(@"
INSERT INTO BillDetailTab (BillNo,BillDate,RowNo,BillTranType,ProdCode,pPrice,pQty,sPrice,sQty,GST,SGST,CGST,IGST,Cess,InTotAmt,OutTotAmt) VALUES
 (11,20240501,1,1,'P01',40,10,0,0,5,10,10,0,0,420,0),
 (11,20240501,2,1,'P02',100,2,0,0,18,18,18,0,0,236,0),
 (12,20240502,1,1,'P01',40,5,0,0,5,0,0,10,0,210,0),
 (1,20240501,1,2,'P01',0,0,50,2,5,2.5,2.5,0,0,0,105),
 (2,20240502,1,2,'P02',0,0,120,1,18,10.8,10.8,0,1.2,0,142.8),
 (3,20240503,1,2,'P01',0,0,50,1,5,1.25,1.25,0,0,0,52.5);");
        }

        Admin3GSTForm Form()
        {
            return Show<Admin3GSTForm>(Day1, Day2);
        }

        [Fact]
        public void LoadSetsLastMonth()
        {
            // Show without dates keeps what the load sets: the first and last day of the month
            // before today.
            Admin3GSTForm form = Show<Admin3GSTForm>();
            DateTime first = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            Assert.Equal(first, Control<DateTimePicker>(form, "dateTimePicker1").Value);
            Assert.Equal(first.AddMonths(1).AddDays(-1), Control<DateTimePicker>(form, "dateTimePicker2").Value);
        }

        [Fact]
        public void GSTReportShowsEachSlabForPurchasesAndSalesWithTheDifference()
        {
            Admin3GSTForm form = Form();
            Click(form, "buttonAllTran");
            var rows = Rows(form);
            // Row 3 heads the purchase block, and rows 4, 5 and 7 hold the 0%, 5% and 18% slabs;
            // the 5% slab adds 40 × 10 + 40 × 5 = 600 taxable, with SGST 10, CGST 10 and IGST 10
            // for 30 in tax.
            Assert.Equal(new[] { "", "", "Purchase", "Taxable Amt", "SGST Amt", "CGST Amt", "IGST Amt", "Cess Amt", "Total Amt" }, rows[3]);
            Assert.Equal(new[] { "", "", "0%", "", "", "", "", "", "" }, rows[4]);
            Assert.Equal(new[] { "", "", "5%", "600", "10", "10", "10", "0", "30" }, rows[5]);
            Assert.Equal(new[] { "", "", "18%", "200", "18", "18", "0", "0", "36" }, rows[7]);
            Assert.Equal(new[] { "", "", "Total Amt", "800.00", "28.00", "28.00", "10.00", "0.00", "66.00" }, rows[9]);
            // The sales block starts lower down: row 12 holds 5% with 50 × 2 = 100, and row 14
            // holds 18% with its 1.2 cess counted in the total of 21.6.
            Assert.Equal(new[] { "", "", "5%", "100", "2.5", "2.5", "0", "0", "5" }, rows[12]);
            Assert.Equal(new[] { "", "", "18%", "120", "10.8", "10.8", "0", "1.2", "21.6" }, rows[14]);
            Assert.Equal(new[] { "", "", "Total Amt", "220.00", "13.30", "13.30", "0.00", "1.20", "26.60" }, rows[16]);
            // The difference is sales less purchases, so 220 − 800 = −580 and 26.60 − 66 = −39.40.
            Assert.Equal(new[] { "", "", "Difference Amt", "-580.00", "-14.70", "-14.70", "-10.00", "1.20", "-39.40" }, rows[18]);
        }

        [Fact]
        public void GSTReportRunAgainKeepsNoSlabOfTheFirstRun()
        {
            Admin3GSTForm form = Form();
            Click(form, "buttonAllTran");
            // Moving the start to Day2 leaves only bill 12 on the purchase side and no sale at 5%,
            // so slabs filled by the first run must come back empty.
            Control<DateTimePicker>(form, "dateTimePicker1").Value = Day2;
            Click(form, "buttonAllTran");
            var rows = Rows(form);
            Assert.Equal(new[] { "", "", "18%", "", "", "", "", "", "" }, rows[7]);
            Assert.Equal(new[] { "", "", "Total Amt", "200.00", "0.00", "0.00", "10.00", "0.00", "10.00" }, rows[9]);
            Assert.Equal(new[] { "", "", "5%", "", "", "", "", "", "" }, rows[12]);
        }

        [Fact]
        public void GSTReportLeavesOutARateWithoutASlabRow()
        {
            // Both 3% lines fall in the range, but no slab row has that rate, so the totals and
            // the difference keep the figures of the other test.
            Execute("INSERT INTO BillDetailTab (BillNo,BillDate,RowNo,BillTranType,pPrice,pQty,sPrice,sQty,GST) VALUES (13,20240502,1,1,5000,1,0,0,3),(4,20240502,1,2,0,0,5200,1,3);");
            Admin3GSTForm form = Form();
            Click(form, "buttonAllTran");
            var rows = Rows(form);
            Assert.Equal(new[] { "", "", "0%", "", "", "", "", "", "" }, rows[4]);
            Assert.Equal(new[] { "", "", "Total Amt", "800.00", "28.00", "28.00", "10.00", "0.00", "66.00" }, rows[9]);
            Assert.Equal(new[] { "", "", "Difference Amt", "-580.00", "-14.70", "-14.70", "-10.00", "1.20", "-39.40" }, rows[18]);
        }

        [Fact]
        public void PurchaseListShowsOneRowABillWithTheTotal()
        {
            Admin3GSTForm form = Form();
            // Amounts here show no fixed decimals, and bill 11 adds its two lines: 400 + 200 = 600
            // taxable and 420 + 236 = 656.
            Click(form, "buttonPurSales1");
            Assert.Equal(new[] {
                new[] { "11", "01/05/2024", "600", "28", "28", "0", "656" },
                new[] { "12", "02/05/2024", "200", "0", "0", "10", "210" },
                new[] { "", "Total", "800", "28", "28", "10", "866" } }, Rows(form));
        }

        [Fact]
        public void SalesListAfterTheGSTReportShowsOneRowABillWithTheTotal()
        {
            Admin3GSTForm form = Form();
            Click(form, "buttonAllTran");
            // Bill 2's cess has no column, yet its total of 142.8 includes it.
            Click(form, "buttonSalesList");
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "100", "2.5", "2.5", "0", "105" },
                new[] { "2", "02/05/2024", "120", "10.8", "10.8", "0", "142.8" },
                new[] { "", "Total", "220", "13.3", "13.3", "0", "247.8" } }, Rows(form));
        }

        [Fact]
        public void DateButtonsMoveTheFromDate()
        {
            AssertDateButtons(Form());
        }
    }
}
