/*
 * Exercises the transaction report form against a small seeded sales table. The constructor
 * inserts accounts, products and bill lines. Each test opens the form over Day1 to Day2, which the
 * expected rows place at 1 and 2 May 2024, clicks a report button and compares the grid's rows as
 * strings. The seed data makes the filters visible: bill 3 falls on 3 May and bill 4 is a type 1
 * supplier row, and neither appears in any expected report. The print and export tests read back
 * whichever grid the preceding button click built.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GeneralInventoryGSTBilling.Tests
{
    public class TranReportFormTests : FormTest
    {
        public TranReportFormTests()
        {
            // BillDate is stored as a yyyymmdd number and shown as dd/MM/yyyy. Bill 1 has two
            // lines whose OutTotAmt values, 105 and 141.6, add to 246.6.
            Execute(@"
INSERT INTO AccountTab VALUES (1001,'Arun',2),(1002,'Bala',2),(2001,'Supplier One',1);
INSERT INTO ProductTab VALUES ('P01','Rice','Grain',40,50,5,25),('P02','Oil','Edible',100,120,18,1);
INSERT INTO BillDetailTab (BillNo,BillDate,RowNo,BillTranType,CustCode,FromAcName,ProdCode,ProdName,sPrice,sQty,GST,SGST,CGST,OutTotAmt) VALUES
 (1,20240501,1,2,1001,'Arun','P01','Rice',50,2,5,2.5,2.5,105),
 (1,20240501,2,2,1001,'Arun','P02','Oil',120,1,18,10.8,10.8,141.6),
 (2,20240502,1,2,1002,'Bala','P01','Rice',50,4,5,5,5,210),
 (3,20240503,1,2,1002,'Bala','P02','Oil',120,1,18,10.8,10.8,141.6),
 (4,20240501,1,1,2001,'Supplier One','P01','Rice',0,0,5,0,0,0);");
        }

        TranReportForm Form()
        {
            // Every test but the reversed-date one uses this From and To pair.
            return Show<TranReportForm>(Day1, Day2);
        }

        [Fact]
        public void LoadFillsCustomersAndProducts()
        {
            TranReportForm form = Form();
            // Only the two type 2 accounts are listed, each as the name padded with spaces and
            // then the code. Supplier One, type 1, is left out.
            Assert.Equal(new object[] { "Arun     1001", "Bala     1002" }, Control<ComboBox>(form, "comboBoxCust").Items.Cast<object>());
            Assert.Equal(new object[] { "P01", "P02" }, Control<ComboBox>(form, "comboBoxProd").Items.Cast<object>());
        }

        [Fact]
        public void BillReportShowsOneRowABillAndTheTotal()
        {
            TranReportForm form = Form();
            Click(form, "buttonBillReport");
            // Bill 1's 246.6 is shown rounded to 247, and the grand total 246.6 + 210 = 456.6 is
            // shown as 457.
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "Arun", "247" },
                new[] { "2", "02/05/2024", "Bala", "210" },
                new[] { "", "", "Total Amount: ", "457" } }, Rows(form));
        }

        [Fact]
        public void BillReportWithNoBillsShowsAZeroTotal()
        {
            TranReportForm form = Form();
            Click(form, "buttonBillReport");
            // A report is built first, so moving the range to June shows that the grid is rebuilt
            // rather than appended to, leaving only a zero total row.
            SetDates(form, new DateTime(2024, 6, 1), new DateTime(2024, 6, 30));
            Click(form, "buttonBillReport");
            Assert.Equal(new[] { new[] { "", "", "Total Amount: ", "0" } }, Rows(form));
        }

        [Fact]
        public void ProdSummaryShowsEveryBillLine()
        {
            TranReportForm form = Form();
            Click(form, "buttonSummary");
            // The sixth column is price times quantity before tax, such as 50 × 2 = 100. The last
            // column is the seeded OutTotAmt.
            Assert.Equal(new[] {
                new[] { "1", "P01", "Rice", "50", "2", "100", "2.5", "2.5", "105" },
                new[] { "1", "P02", "Oil", "120", "1", "120", "10.8", "10.8", "141.6" },
                new[] { "2", "P01", "Rice", "50", "4", "200", "5", "5", "210" },
                new[] { "", "", "", "", "", "", "", "", "457" } }, Rows(form));
        }

        [Fact]
        public void DaywiseReportShowsOneRowADay()
        {
            TranReportForm form = Form();
            Click(form, "buttonDaywise");
            // Day totals keep their decimals (246.6), while the grand total row is rounded to 457.
            Assert.Equal(new[] {
                new[] { "01/05/2024", "2", "246.6" },
                new[] { "02/05/2024", "1", "210" },
                new[] { "Total Amount: ", "", "457" } }, Rows(form));
        }

        [Fact]
        public void CustomerwiseShowsOneRowACustomer()
        {
            TranReportForm form = Form();
            Click(form, "buttonCustomerwise");
            // Unlike the bill and day reports, this total stays unrounded at 456.6.
            Assert.Equal(new[] {
                new[] { "1001", "Arun", "246.6" },
                new[] { "1002", "Bala", "210" },
                new[] { "", "", "456.6" } }, Rows(form));
        }

        [Fact]
        public void CustomerwiseTotalOfLakhsKeepsThePaise()
        {
            // This adds an in-range Bala bill with only its amount set. 456.6 + 535600.78 =
            // 536057.38, so the total must keep both decimal places at this size. Bala is still
            // one row, so index 2 is the total.
            Execute("INSERT INTO BillDetailTab (BillNo,BillDate,RowNo,BillTranType,CustCode,FromAcName,OutTotAmt) VALUES (5,20240502,1,2,1002,'Bala',535600.78);");
            TranReportForm form = Form();
            Click(form, "buttonCustomerwise");
            Assert.Equal(new[] { "", "", "536057.38" }, Rows(form)[2]);
        }

        [Fact]
        public void BillReportIgnoresACellClick()
        {
            TranReportForm form = Form();
            Click(form, "buttonBillReport");
            // In the product list a row click replaces the grid, but here the grid must stay as it
            // was.
            ClickCell(form, 0);
            Assert.Equal(new[] { "1", "01/05/2024", "Arun", "247" }, Rows(form)[0]);
        }

        [Fact]
        public void DisplayCustShowsThatCustomersBillLines()
        {
            TranReportForm form = Form();
            // Index 1 is Bala. Bala's bill 3 is out of range, so only bill 2 shows.
            Control<ComboBox>(form, "comboBoxCust").SelectedIndex = 1;
            Click(form, "buttonCustDis");
            Assert.Equal(new[] {
                new[] { "2", "P01", "Rice", "50", "4", "200", "5", "5", "210" },
                new[] { "", "", "", "", "", "", "", "", "210" } }, Rows(form));
        }

        [Fact]
        public void ProductListRowClickShowsThatProductsSales()
        {
            TranReportForm form = Form();
            Click(form, "buttonProdList");
            Assert.Equal(new[] {
                new[] { "P01", "Rice", "40", "50", "5" },
                new[] { "P02", "Oil", "100", "120", "18" } }, Rows(form));
            // Clicking row 1 puts P02 in the product box and replaces the list with P02's sales:
            // one line from bill 1.
            ClickCell(form, 1);
            Assert.Equal("P02", Control<ComboBox>(form, "comboBoxProd").Text);
            Assert.Equal(new[] { new[] { "1", "01/05/2024", "1001", "Arun", "P02", "Oil", "1", "120" } }, Rows(form));
        }

        [Fact]
        public void DisplayShowsTheChosenProductsSales()
        {
            TranReportForm form = Form();
            Control<ComboBox>(form, "comboBoxProd").Text = "P01";
            Click(form, "buttonDisProd");
            Assert.Equal(new[] {
                new[] { "1", "01/05/2024", "1001", "Arun", "P01", "Rice", "2", "50" },
                new[] { "2", "02/05/2024", "1002", "Bala", "P01", "Rice", "4", "50" } }, Rows(form));
            // The label adds OutTotAmt including tax, 105 + 210 = 315, not price times quantity
            // (300).
            Assert.Equal("Total Amt : 315", Control<Label>(form, "labelgTotal").Text);
        }

        [Fact]
        public void FromAfterToShowsAMessageAndNoReport()
        {
            // Day2 is passed as From and Day1 as To.
            TranReportForm form = Show<TranReportForm>(Day2, Day1);
            Assert.Equal("Select correct From Date", ClickForMessage(form, "buttonBillReport"));
            Assert.Empty(Rows(form));
        }

        [Fact]
        public void DateButtonsMoveTheFromDate()
        {
            AssertDateButtons(Form());
        }

        [Fact]
        public void PrintWritesTheReportToTheDesktop()
        {
            TranReportForm form = Form();
            Click(form, "buttonBillReport");
            // Amounts are printed with two decimals, such as 210.00, and the From date is printed
            // as dd/MMM/yyyy.
            string html = Print(form, "buttonPrint");
            Assert.Contains("Sri Traders", html);
            Assert.Contains("Sales Report     From Date : 01/May/2024", html);
            Assert.Contains("<td align=left>Bala</td><td align=right>210.00</td>", html);
            Assert.Contains("<td align=left>Total Amount: </td><td align=right>457.00</td>", html);
            Assert.EndsWith("</table> </body> </html>" + Environment.NewLine, html);
        }

        [Fact]
        public void PrintStartsANewPageAfterTheChosenNumberOfLines()
        {
            TranReportForm form = Form();
            Click(form, "buttonBillReport");
            Control<ComboBox>(form, "comboBoxLines").Text = "2";
            // The bill report has three rows. With two lines a page, the split gives two pieces,
            // and the second piece repeats the heading and holds the total row.
            string[] pages = Print(form, "buttonPrint").Split(new[] { "<h1 style=page-break-after:always;></h1>" }, StringSplitOptions.None);
            Assert.Equal(2, pages.Length);
            Assert.Contains("Sri Traders", pages[1]);
            Assert.Contains("<td align=left>Total Amount: </td>", pages[1]);
            Assert.DoesNotContain("Total Amount: ", pages[0]);
        }

        [Fact]
        public void ToExcelSavesTheGrid()
        {
            TranReportForm form = Form();
            Click(form, "buttonCustomerwise");
            Click(form, "buttonExcel");
            // The header line comes from the column names, and fields are separated by tabs.
            // Amounts keep two decimals, so 246.6 becomes 246.60.
            Assert.Equal(new[] { "CustCode\tFromAcName\tBillAmt", "1001\tArun\t246.60", "1002\tBala\t210.00", "\t\t456.60" },
                File.ReadAllLines(Path.Combine(Desktop, "cyretiareport.xls")));
        }
    }
}
