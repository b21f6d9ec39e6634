/*
 * Checks the purchase report form on two suppliers, one customer and five bill lines: the supplier
 * list it loads, the bill, product-line, daywise and supplierwise reports, a display by chosen
 * supplier or product, and the product list whose row click opens that product's purchases. Bill
 * 13 of 3 May stays outside every dated report, and the sale, bill 1, appears in none of these
 * purchase results.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GeneralInventoryGSTBilling.Tests
{
    public class PurchaseReportFormTests : FormTest
    {
        public PurchaseReportFormTests()
        {
            // The supplier box lists only the two accounts whose last AccountTab value is 1, so
            // Arun, with 2, never appears in it.
            Execute(@"
INSERT INTO AccountTab VALUES (1001,'Arun',2),(2001,'Kumar Agencies',1),(2002,'Lakshmi Stores',1);
INSERT INTO ProductTab VALUES ('P01','Rice','Grain',40,50,5,25),('P02','Oil','Edible',100,120,18,1);
INSERT INTO BillDetailTab (BillNo,BillDate,RowNo,BillTranType,CustCode,FromAcName,ProdCode,ProdName,pPrice,pQty,sPrice,sQty,GST,SGST,CGST,InTotAmt,OutTotAmt) VALUES
 (11,20240501,1,1,2001,'Kumar Agencies','P01','Rice',40,10,0,0,5,10,10,420,0),
 (11,20240501,2,1,2001,'Kumar Agencies','P02','Oil',100,2,0,0,18,18,18,236,0),
 (12,20240502,1,1,2002,'Lakshmi Stores','P01','Rice',40,5,0,0,5,5,5,210,0),
 (13,20240503,1,1,2002,'Lakshmi Stores','P02','Oil',100,1,0,0,18,9,9,118,0),
 (1,20240501,1,2,1001,'Arun','P01','Rice',0,0,50,2,5,2.5,2.5,0,105);");
        }

        PurchaseReportForm Form()
        {
            return Show<PurchaseReportForm>(Day1, Day2);
        }

        [Fact]
        public void LoadFillsSuppliers()
        {
            // Each item joins the name and the code with five spaces.
            Assert.Equal(new object[] { "Kumar Agencies     2001", "Lakshmi Stores     2002" },
                Control<ComboBox>(Form(), "comboBoxCust").Items.Cast<object>());
        }

        [Fact]
        public void BillReportShowsOneRowABillAndTheTotal()
        {
            PurchaseReportForm form = Form();
            // Bill 11's lines, 420 and 236, give 656, and the last row carries only the total, 656
            // + 210 = 866.
            Click(form, "buttonBillReport");
            Assert.Equal(new[] {
                new[] { "11", "01/05/2024", "Kumar Agencies", "656" },
                new[] { "12", "02/05/2024", "Lakshmi Stores", "210" },
                new[] { "", "", "", "866" } }, Rows(form));
        }

        [Fact]
        public void BillReportWithNoBillsShowsAZeroTotal()
        {
            PurchaseReportForm form = Form();
            Click(form, "buttonBillReport");
            SetDates(form, new DateTime(2024, 6, 1), new DateTime(2024, 6, 30));
            // The May run fills the grid first, so the June run must clear it and leave just a
            // zero total.
            Click(form, "buttonBillReport");
            Assert.Equal(new[] { new[] { "", "", "", "0" } }, Rows(form));
        }

        [Fact]
        public void ProdSummaryShowsEveryBillLine()
        {
            PurchaseReportForm form = Form();
            // Each line shows price × quantity before tax, 40 × 10 = 400, then SGST, CGST and the
            // line total of 420.
            Click(form, "buttonSummary");
            Assert.Equal(new[] {
                new[] { "11", "P01", "Rice", "40", "10", "400", "10", "10", "420" },
                new[] { "11", "P02", "Oil", "100", "2", "200", "18", "18", "236" },
                new[] { "12", "P01", "Rice", "40", "5", "200", "5", "5", "210" },
                new[] { "", "", "", "", "", "", "", "", "866" } }, Rows(form));
        }

        [Fact]
        public void DaywiseReportShowsOneRowADay()
        {
            PurchaseReportForm form = Form();
            // The middle column counts bill lines, not bills: 1 May has bill 11's two lines.
            Click(form, "buttonDaywise");
            Assert.Equal(new[] {
                new[] { "01/05/2024", "2", "656" },
                new[] { "02/05/2024", "1", "210" } }, Rows(form));
        }

        [Fact]
        public void SupplierwiseFillsInTheNames()
        {
            PurchaseReportForm form = Form();
            Click(form, "buttonCustomerwise");
            Assert.Equal(new[] {
                new[] { "2001", "Kumar Agencies", "656" },
                new[] { "2002", "Lakshmi Stores", "210" },
                new[] { "", "", "866" } }, Rows(form));
        }

        [Fact]
        public void SupplierwiseTotalOfLakhsKeepsThePaise()
        {
            // Adding 535600.78 to Lakshmi Stores' 210 gives 535810.78, and with Kumar Agencies'
            // 656 the total is 536466.78, with every paisa kept.
            Execute("INSERT INTO BillDetailTab (BillNo,BillDate,RowNo,BillTranType,CustCode,FromAcName,InTotAmt) VALUES (14,20240502,1,1,2002,'Lakshmi Stores',535600.78);");
            PurchaseReportForm form = Form();
            Click(form, "buttonCustomerwise");
            Assert.Equal(new[] { "", "", "536466.78" }, Rows(form)[2]);
        }

        [Fact]
        public void BillReportIgnoresACellClick()
        {
            PurchaseReportForm form = Form();
            Click(form, "buttonBillReport");
            // A click on the bill report must not change its rows.
            ClickCell(form, 0);
            Assert.Equal(new[] { "11", "01/05/2024", "Kumar Agencies", "656" }, Rows(form)[0]);
        }

        [Fact]
        public void DisplayShowsTheChosenSuppliersBillLines()
        {
            PurchaseReportForm form = Form();
            // Index 0 is Kumar Agencies, so only bill 11's lines and their total of 656 appear.
            Control<ComboBox>(form, "comboBoxCust").SelectedIndex = 0;
            Click(form, "buttonCustDis");
            Assert.Equal(new[] {
                new[] { "11", "P01", "Rice", "40", "10", "400", "10", "10", "420" },
                new[] { "11", "P02", "Oil", "100", "2", "200", "18", "18", "236" },
                new[] { "", "", "", "", "", "", "", "", "656" } }, Rows(form));
        }

        [Fact]
        public void ProductListRowClickShowsThatProductsPurchases()
        {
            PurchaseReportForm form = Form();
            Click(form, "buttonProdList");
            Assert.Equal(new[] {
                new[] { "P01", "Rice", "40", "50", "5" },
                new[] { "P02", "Oil", "100", "120", "18" } }, Rows(form));
            // Row 0 is P01, which opens the Rice lines of bills 11 and 12; the Rice sale in bill 1
            // does not appear.
            ClickCell(form, 0);
            Assert.Equal(new[] {
                new[] { "11", "01/05/2024", "2001", "Kumar Agencies", "P01", "Rice", "40", "10" },
                new[] { "12", "02/05/2024", "2002", "Lakshmi Stores", "P01", "Rice", "40", "5" } }, Rows(form));
        }

        [Fact]
        public void DisplayShowsTheChosenProductsPurchases()
        {
            PurchaseReportForm form = Form();
            // The product box is set by its text rather than by a selection; the label sums the
            // line shown, 236, because bill 13's Oil falls on 3 May.
            Control<ComboBox>(form, "comboBoxProd").Text = "P02";
            Click(form, "buttonDisProd");
            Assert.Equal(new[] { new[] { "11", "01/05/2024", "2001", "Kumar Agencies", "P02", "Oil", "100", "2" } }, Rows(form));
            Assert.Equal("Total Amt : 236", Control<Label>(form, "labelgTotal").Text);
        }

        [Fact]
        public void DateButtonsMoveTheFromDate()
        {
            AssertDateButtons(Form());
        }

        [Fact]
        public void PrintWritesTheReportToTheDesktop()
        {
            PurchaseReportForm form = Form();
            Click(form, "buttonCustomerwise");
            string html = Print(form, "buttonPrint");
            // The supplierwise report prints under the title Supplierwise Sales Report, with
            // amounts shown to two decimals.
            Assert.Contains("Supplierwise Sales Report     From Date : 01/May/2024", html);
            Assert.Contains("<td align=left>2001</td><td align=left>Kumar Agencies</td><td align=right>656.00</td>", html);
        }

        [Fact]
        public void PrintAfterTheProductListWritesNothing()
        {
            PurchaseReportForm form = Form();
            Click(form, "buttonSummary");
            // The product list replaces the printable summary, so print writes no file.
            Click(form, "buttonProdList");
            Assert.Null(Print(form, "buttonPrint"));
        }
    }
}
