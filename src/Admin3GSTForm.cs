/*
 * A Windows Forms report window that takes a From/To date range and fills one grid with GST
 * figures read from BillDetailTab through a shared OleDb connection. On load the range is set to
 * the whole previous month, and the B, -, + and C buttons move only the From date. The GST Report
 * button draws a fixed layout with per-slab purchase totals (BillTranType 1), sales totals
 * (BillTranType 2) and their difference. Purchase List and Sales List instead bind one row per
 * bill and then append a total row. Whatever the grid holds can be sent to Excel, or copied into
 * GlobalVariables for the A4 print class.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
namespace GeneralInventoryGSTBilling
{
    public partial class Admin3GSTForm : Form
    {

        /// <summary>
        /// The single output surface: each report handler either reshapes its columns and rows by
        /// hand or rebinds it to a DataTable, so every report replaces the previous one.
        /// </summary>
        private DataGridView dataGridView1;
        private Button buttonClose;
        private Button buttonPrint;
        private Button buttonC1;
        private Button buttonMp;
        private Button buttonMm;
        private Button buttonB1;
        private DateTimePicker dateTimePicker2;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private Label label2;
        private Button buttonExcel;
        private Button buttonAllTran;
        private Button buttonPurSales1;
        private Button buttonSalesList;
        private byte ClickVar = 0;
        /// <summary>
        /// One connection is built from GlobalVariables.ConnStr when the form is created and is
        /// reused by every report. Each report closes it if it is already open, opens it, runs its
        /// query and closes it again.
        /// </summary>
        private OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);
        /// <summary>
        /// Filled from the pickers as a four-digit year, two-digit month and two-digit day. Once
        /// parsed into FromDateValueVar/ToDateValueVar, the integers sort in calendar order and can
        /// be compared directly with the billdate column in SQL.
        /// </summary>
        string d1 = "", d2 = "";
        int FromDateValueVar = 0, ToDateValueVar = 0;
        /// <summary>
        /// Row index that is shared and overwritten by several handlers; it carries no meaning
        /// between calls.
        /// </summary>
        int PresentRow = 0;
        /// <summary>
        /// d1tAmt collects one column's sum while the GST Report builds its totals. d2tAmt holds
        /// the purchase total read back from row 9 when the difference is computed.
        /// </summary>
        double d1Amt = 0, d1tAmt = 0;
        double d2Amt = 0, d2tAmt = 0;
        private System.ComponentModel.IContainer components = null;
        public Admin3GSTForm()
        {
            InitializeComponent();
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies grid rows 0 through RowCount-2 into GlobalVariables.DataValues, with the row
        /// index in slot 0 and grid cells 0 to 4 in slots 1 to 5. It then calls StockReportPrint.
        /// With 10 grid rows, i is 8, so rows 0 to 8 are copied into a 10 by 6 array and
        /// itemlistcountVar becomes 10. The handler returns without printing when the grid has 2
        /// rows or fewer.
        /// </summary>
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            int i = dataGridView1.RowCount - 2;
            if (i <= 0)
                return;

            GlobalVariables.itemlistcountVar = i + 2;

            GlobalVariables.DataValues = new string[i + 2, 6];
            for (int i1 = 0; i1 <= i; i1++)
            {
                GlobalVariables.DataValues[i1, 0] = i1.ToString();
                GlobalVariables.DataValues[i1, 1] = dataGridView1.Rows[i1].Cells[0].Value.ToString();
                GlobalVariables.DataValues[i1, 2] = dataGridView1.Rows[i1].Cells[1].Value.ToString();
                GlobalVariables.DataValues[i1, 3] = dataGridView1.Rows[i1].Cells[2].Value.ToString();
                GlobalVariables.DataValues[i1, 4] = dataGridView1.Rows[i1].Cells[3].Value.ToString();
                GlobalVariables.DataValues[i1, 5] = dataGridView1.Rows[i1].Cells[4].Value.ToString();
            }

            BillPrintClassA4 prn = new BillPrintClassA4();
            prn.StockReportPrint();
        }

        /// <summary>
        /// Sets From to 1 April of the year in which the current April-to-March year began. In
        /// months 1 to 3 the previous calendar year is used. For example, month 2 of year Y gives
        /// "01/Apr/(Y-1)", which DateTime.Parse then reads.
        /// </summary>
        private void ButtonB1_Click(object sender, EventArgs e)
        {
            int d = DateTime.Now.Month;
            int y = DateTime.Now.Year;
            if (d == 1 || d == 2 || d == 3)
                y--;
            string din = "01/Apr/" + y.ToString("0000");
            dateTimePicker1.Value = DateTime.Parse(din);
        }

        /// <summary>
        /// Moves From back one month and snaps it to day 1. January wraps to December of the
        /// previous year, because month 0 would throw in the DateTime constructor.
        /// </summary>
        private void ButtonMm_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value.Month == 1)
                dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year - 1, 12, 1);
            else
                dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month - 1, 1);
        }

        /// <summary>
        /// Moves From forward one month and snaps it to day 1. December wraps to January of the
        /// next year so that month 13 is never built.
        /// </summary>
        private void ButtonMp_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value.Month == 12)
                dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year + 1, 1, 1);
            else
                dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month + 1, 1);
        }

        private void ButtonC1_Click(object sender, EventArgs e)
        {
            // Includes the current time of day, but the reports use only the year, month and day
            // of the pickers, so the time has no effect.
            dateTimePicker1.Value = DateTime.Now;
        }

        private void ButtonStockRepD1_Click(object sender, EventArgs e)
        {
        }

        private void Button1_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Export is handed to ClassExcelFile together with the grid and releaseObject, which is
        /// passed as the callback for releasing Excel COM objects.
        /// </summary>
        private void ButtonExcel_Click(object sender, EventArgs e)
        {
            ClassExcelFile xfObj = new ClassExcelFile();
            xfObj.ExcelFile(dataGridView1, releaseObject);
        }

        /// <summary>
        /// Releases a COM runtime wrapper, ignores any exception from the release, and always
        /// forces a garbage collection in finally. Setting obj to null changes only this method's
        /// parameter, not the caller's variable.
        /// </summary>
        public void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception)
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }

        /// <summary>
        /// Builds the GST summary by hand on a 9-column, 22-row grid. Row 0 holds the company name
        /// and row 1 the date range. Rows 4 to 8 are purchase slabs 0, 5, 12, 18 and 28 with their
        /// total in row 9. Rows 11 to 15 are the same slabs for sales with their total in row 16,
        /// and row 18 holds the difference. Columns 3 to 8 carry the amounts.
        /// </summary>
        private void buttonAllTran_Click(object sender, EventArgs e)
        {
            dataGridView1.DataSource = null;
            // ColumnCount is set before RowCount so that every cell indexed below, up to row 18
            // and column 8, exists before values are written.
            dataGridView1.ColumnCount = 9;
            dataGridView1.Rows.Clear();
            dataGridView1.RowCount = 22;

            dataGridView1.Columns[0].Width = dataGridView1.Columns[0].MinimumWidth;
            dataGridView1.Columns[1].Width = dataGridView1.Columns[1].MinimumWidth;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].Width = 150;
            dataGridView1.Columns[4].Width = 150;
            dataGridView1.Columns[5].Width = 150;
            dataGridView1.Columns[6].Width = 150;
            dataGridView1.Columns[7].Width = 150;
            dataGridView1.Columns[8].Width = 180;

            PresentRow = 0;
            dataGridView1.Rows[PresentRow].Cells[2].Value = GlobalVariables.CompNameVar;
            PresentRow = 1;
            dataGridView1.Rows[PresentRow].Cells[2].Value = "From";
            dataGridView1.Rows[PresentRow].Cells[3].Value = dateTimePicker1.Value.ToString("dd/MMM/yyyy");
            dataGridView1.Rows[PresentRow].Cells[4].Value = "To";
            dataGridView1.Rows[PresentRow].Cells[5].Value = dateTimePicker2.Value.ToString("dd/MMM/yyyy");

            PresentRow = 3;
            dataGridView1.Rows[PresentRow].Cells[2].Value = "TaxSlab";
            dataGridView1.Rows[PresentRow].Cells[3].Value = "Taxable Amt";
            dataGridView1.Rows[PresentRow].Cells[4].Value = "SGST Amt";
            dataGridView1.Rows[PresentRow].Cells[5].Value = "CGST Amt";
            dataGridView1.Rows[PresentRow].Cells[6].Value = "IGST Amt";
            dataGridView1.Rows[PresentRow].Cells[7].Value = "Cess Amt";
            dataGridView1.Rows[PresentRow].Cells[8].Value = "Total Amt";

            // This overwrites the "TaxSlab" caption just written to row 3, column 2, so that row's
            // label cell reads "Purchase".
            dataGridView1.Rows[3].Cells[2].Value = "Purchase";
            dataGridView1.Rows[4].Cells[2].Value = "0%";
            dataGridView1.Rows[5].Cells[2].Value = "5%";
            dataGridView1.Rows[6].Cells[2].Value = "12%";
            dataGridView1.Rows[7].Cells[2].Value = "18%";
            dataGridView1.Rows[8].Cells[2].Value = "28%";
            dataGridView1.Rows[9].Cells[2].Value = "Total Amt";

            dataGridView1.Rows[10].Cells[2].Value = "Sales";
            dataGridView1.Rows[11].Cells[2].Value = "0%";
            dataGridView1.Rows[12].Cells[2].Value = "5%";
            dataGridView1.Rows[13].Cells[2].Value = "12%";
            dataGridView1.Rows[14].Cells[2].Value = "18%";
            dataGridView1.Rows[15].Cells[2].Value = "28%";
            dataGridView1.Rows[16].Cells[2].Value = "Total Amt";

            dataGridView1.Rows[18].Cells[2].Value = "Difference Amt";

            // The range is rebuilt from the pickers on every click, so the report always uses the
            // dates currently on screen.
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            byte GSTVar = 0;

            PresentRow = 4;
            if (Conn.State == ConnectionState.Open)
                Conn.Close();
            Conn.Open();
            // Groups purchase lines in the range by GST rate, with every sum rounded to 2
            // decimals. TaxableAmt is pQty*pPrice, and TotalAmt is SGST+CGST+IGST only, so it
            // excludes both the taxable value and cess.
            OleDbCommand Comm = new OleDbCommand("Select GST, round(sum(pQty*pPrice),2) as TaxableAmt, round(sum(SGST),2) as SGSTAmt, round(sum(CGST),2) as CGSTAmt, round(sum(IGST),2) as IGSTAmt, round(sum(Cess),2) as CessAmt, " +
                                                        "round(sum(SGST+CGST+IGST),2) as TotalAmt " +
                                                        "from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and billtrantype=1 " +
                                                        "group by GST " +
                                                        "order by GST", Conn);
            OleDbDataReader dr = Comm.ExecuteReader();
            while (dr.Read())
            {
                // Each rate is mapped to its fixed row. A rate outside 0, 5, 12, 18 and 28 hits
                // continue, so its amounts appear nowhere and are not counted in the totals.
                GSTVar = byte.Parse(dr["GST"].ToString());
                if (GSTVar == 0)
                    PresentRow = 4;
                else if (GSTVar == 5)
                    PresentRow = 5;
                else if (GSTVar == 12)
                    PresentRow = 6;
                else if (GSTVar == 18)
                    PresentRow = 7;
                else if (GSTVar == 28)
                    PresentRow = 8;
                else
                    continue;

                // Stored as the reader's text; the totals loop below parses these strings back
                // with double.Parse.
                dataGridView1.Rows[PresentRow].Cells[3].Value = dr["TaxableAmt"].ToString();
                dataGridView1.Rows[PresentRow].Cells[4].Value = dr["SGSTAmt"].ToString();
                dataGridView1.Rows[PresentRow].Cells[5].Value = dr["CGSTAmt"].ToString();
                dataGridView1.Rows[PresentRow].Cells[6].Value = dr["IGSTAmt"].ToString();
                dataGridView1.Rows[PresentRow].Cells[7].Value = dr["CessAmt"].ToString();
                dataGridView1.Rows[PresentRow].Cells[8].Value = dr["TotalAmt"].ToString();
            }
            Conn.Close();

            // For each amount column 3 to 8, adds the non-empty purchase slab cells in rows 4 to 8
            // and writes the sum to row 9. Slabs with no data stay null and are skipped. The hi-IN
            // culture groups digits as 1,25,000.00 for 125000, and 1000.5 plus 250 is shown as
            // 1,250.50.
            PresentRow = 9;
            for (int j1 = 3; j1 <= 8; j1++)
            {
                d1tAmt = 0;
                for (int i3 = 4; i3 <= 8; i3++)
                {
                    if (dataGridView1.Rows[i3].Cells[j1].Value != null)
                        d1tAmt = d1tAmt + double.Parse(dataGridView1.Rows[i3].Cells[j1].Value.ToString());
                }
                dataGridView1.Rows[PresentRow].Cells[j1].Value = d1tAmt.ToString("#,0.00", CultureInfo.CreateSpecificCulture("hi-IN"));
            }

            if (Conn.State == ConnectionState.Open)
                Conn.Close();
            Conn.Open();
            // The same grouping as the purchase query but for sales lines, with taxable value
            // taken as sQty*sPrice and BillTranType 2.
            Comm = new OleDbCommand("Select GST, round(sum(sQty*sPrice),2) as TaxableAmt, round(sum(SGST),2) as SGSTAmt, round(sum(CGST),2) as CGSTAmt, round(sum(IGST),2) as IGSTAmt, round(sum(Cess),2) as CessAmt, " +
                                                    "round(sum(SGST+CGST+IGST),2) as TotalAmt " +
                                                    "from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and billtrantype=2 " +
                                                    "group by GST " +
                                                    "order by GST", Conn);
            dr = Comm.ExecuteReader();
            while (dr.Read())
            {
                GSTVar = byte.Parse(dr["GST"].ToString());
                if (GSTVar == 0)
                    PresentRow = 11;
                else if (GSTVar == 5)
                    PresentRow = 12;
                else if (GSTVar == 12)
                    PresentRow = 13;
                else if (GSTVar == 18)
                    PresentRow = 14;
                else if (GSTVar == 28)
                    PresentRow = 15;
                else
                    continue;

                dataGridView1.Rows[PresentRow].Cells[3].Value = dr["TaxableAmt"].ToString();
                dataGridView1.Rows[PresentRow].Cells[4].Value = dr["SGSTAmt"].ToString();
                dataGridView1.Rows[PresentRow].Cells[5].Value = dr["CGSTAmt"].ToString();
                dataGridView1.Rows[PresentRow].Cells[6].Value = dr["IGSTAmt"].ToString();
                dataGridView1.Rows[PresentRow].Cells[7].Value = dr["CessAmt"].ToString();
                dataGridView1.Rows[PresentRow].Cells[8].Value = dr["TotalAmt"].ToString();
            }
            Conn.Close();

            // Sums sales rows 11 to 15 into row 16, and writes sales total minus purchase total
            // into row 18 for each column. Row 9 is already filled at this point, which is why the
            // purchase block must run first. For example, a sales total of 1000 against purchases
            // of 800 shows 200.00, and the value goes negative when purchases exceed sales.
            PresentRow = 16;
            for (int j1 = 3; j1 <= 8; j1++)
            {
                d1tAmt = 0; d2tAmt = 0;
                for (int i3 = 11; i3 <= 15; i3++)
                {
                    if (dataGridView1.Rows[i3].Cells[j1].Value != null)
                        d1tAmt = d1tAmt + double.Parse(dataGridView1.Rows[i3].Cells[j1].Value.ToString());
                }
                d2tAmt = double.Parse(dataGridView1.Rows[9].Cells[j1].Value.ToString());
                dataGridView1.Rows[PresentRow].Cells[j1].Value = d1tAmt.ToString("#,0.00", CultureInfo.CreateSpecificCulture("hi-IN"));
                dataGridView1.Rows[PresentRow + 2].Cells[j1].Value = (d1tAmt - d2tAmt).ToString("#,0.00", CultureInfo.CreateSpecificCulture("hi-IN"));
            }

            // Colours the header and section rows cyan and the total and difference rows coral.
            PresentRow = 3;
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;
            PresentRow = 9; dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCoral;
            PresentRow = 10; dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;
            PresentRow = 16; dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCoral;
            PresentRow = 18; dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCoral;

            for (int j = 3; j <= 8; j++)
            {
                dataGridView1.Columns[j].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void buttonSalesProfit_Click(object sender, EventArgs e)
        {
            return;
        }


        private void buttonProfitdetails_Click(object sender, EventArgs e)
        {
            return;
        }

        private void buttonProductwiseqty_Click(object sender, EventArgs e)
        {
            return;
        }

        /// <summary>
        /// Lists one row per purchase bill in the range, grouped by bill number and date.
        /// BilledDate comes from the SQL expression in GlobalVariables.DateSqlVar, and BillAmt sums
        /// InTotAmt. When From is later than To, the handler shows a message and stops before
        /// querying.
        /// </summary>
        private void buttonPurSales1_Click(object sender, EventArgs e)
        {
            GlobalVariables.RepTypeNameVar = "Purchase Report";

            dataGridView1.DataSource = null;
            dataGridView1.RowCount = 1;
            dataGridView1.ColumnCount = 0;

            dataGridView1.DataSource = null;
            dataGridView1.RowCount = 1;
            dataGridView1.ColumnCount = 0;

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);

            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }
            if (Conn.State == ConnectionState.Open)
                Conn.Close();
            Conn.Open();
            OleDbDataAdapter Comm = new OleDbDataAdapter("Select BillNo," + GlobalVariables.DateSqlVar + " as BilledDate , sum(pQty*pPrice) as TaxableAmt, " +
                                    "sum(SGST) as SGSTAmt,sum(CGST) as CGSTAmt,sum(IGST) as IGSTAmt, sum(InTotAmt) as BillAmt " +
                                    "from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  " +
                                    "and BillTranType=1 group by billno,billdate order by billNo", Conn);
            System.Data.DataTable ds = new System.Data.DataTable();
            Comm.Fill(ds);
            dataGridView1.DataSource = ds;
            Comm.Dispose();
            Conn.Close();
            dataGridView1.Columns[0].Width = 100;
            dataGridView1.Columns[1].Width = 180;
            for (int j = 2; j <= 6; j++)
            {
                dataGridView1.Columns[j].Width = 120;
                dataGridView1.Columns[j].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                // The comma positions in this pattern only turn grouping on; the displayed group
                // sizes come from the current culture's number format.
                dataGridView1.Columns[j].DefaultCellStyle.Format = string.Format("##,##,##0.00");
            }

            DataTable DTable = (DataTable)dataGridView1.DataSource;
            // All column sums are taken before the total row is added, so that row is not counted
            // in itself. With no bills in the range, every sum is 0 and a total row of zeros is
            // still appended.
            decimal TaxableAmt = DTable.AsEnumerable().Sum(row => row.Field<decimal>("TaxableAmt"));
            decimal SGSTAmt = DTable.AsEnumerable().Sum(row => row.Field<decimal>("SGSTAmt"));
            decimal CGSTAmt = DTable.AsEnumerable().Sum(row => row.Field<decimal>("CGSTAmt"));
            decimal IGSTAmt = DTable.AsEnumerable().Sum(row => row.Field<decimal>("IGSTAmt"));
            decimal BillAmt = DTable.AsEnumerable().Sum(row => row.Field<decimal>("BillAmt"));
            DataRow dr = DTable.NewRow();
            dr["BilledDate"] = "Total";
            // The decimal values are assigned as strings, and the DataRow converts each one back
            // to the column's type.
            dr["TaxableAmt"] = TaxableAmt.ToString();
            dr["SGSTAmt"] = SGSTAmt.ToString();
            dr["CGSTAmt"] = CGSTAmt.ToString();
            dr["IGSTAmt"] = IGSTAmt.ToString();
            dr["BillAmt"] = BillAmt.ToString();
            DTable.Rows.Add(dr);
            // Colours the grid row at RowCount - 2, which is the row this code treats as the
            // appended total line.
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCoral;
        }

        /// <summary>
        /// Mirrors the purchase list for sales bills (BillTranType 2), taking BillAmt from
        /// OutTotAmt instead of InTotAmt.
        /// </summary>
        private void buttonSalesList_Click(object sender, EventArgs e)
        {
            GlobalVariables.RepTypeNameVar = "Sales Report";

            dataGridView1.DataSource = null;
            dataGridView1.RowCount = 1;
            dataGridView1.ColumnCount = 0;

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);

            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }
            if (Conn.State == ConnectionState.Open)
                Conn.Close();
            Conn.Open();
            OleDbDataAdapter Comm = new OleDbDataAdapter("Select BillNo," + GlobalVariables.DateSqlVar + " as BilledDate ,sum(sQty*sPrice) as TaxableAmt, " +
                                    "sum(SGST) as SGSTAmt,sum(CGST) as CGSTAmt,sum(IGST) as IGSTAmt, sum(OutTotAmt) as BillAmt " +
                                    "from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  " +
                                    "and BillTranType=2 group by billno,billdate order by billNo", Conn);
            System.Data.DataTable ds = new System.Data.DataTable();
            Comm.Fill(ds);
            dataGridView1.DataSource = ds;
            Comm.Dispose();
            Conn.Close();
            dataGridView1.Columns[0].Width = 100;
            dataGridView1.Columns[1].Width = 180;
            for (int j = 2; j <= 6; j++)
            {
                dataGridView1.Columns[j].Width = 120;
                dataGridView1.Columns[j].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridView1.Columns[j].DefaultCellStyle.Format = string.Format("##,##,##0.00");
            }

            DataTable DTable = (DataTable)dataGridView1.DataSource;
            decimal TaxableAmt = DTable.AsEnumerable().Sum(row => row.Field<decimal>("TaxableAmt"));
            decimal SGSTAmt = DTable.AsEnumerable().Sum(row => row.Field<decimal>("SGSTAmt"));
            decimal CGSTAmt = DTable.AsEnumerable().Sum(row => row.Field<decimal>("CGSTAmt"));
            decimal IGSTAmt = DTable.AsEnumerable().Sum(row => row.Field<decimal>("IGSTAmt"));
            decimal BillAmt = DTable.AsEnumerable().Sum(row => row.Field<decimal>("BillAmt"));
            DataRow dr = DTable.NewRow();
            dr["BilledDate"] = "Total";
            dr["TaxableAmt"] = TaxableAmt.ToString();
            dr["SGSTAmt"] = SGSTAmt.ToString();
            dr["CGSTAmt"] = CGSTAmt.ToString();
            dr["IGSTAmt"] = IGSTAmt.ToString();
            dr["BillAmt"] = BillAmt.ToString();
            DTable.Rows.Add(dr);
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCoral;
        }

        private void buttonProdwiseSummary_Click(object sender, EventArgs e)
        {
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
        }

        private void buttonAcwiseReport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Preselects the whole previous calendar month. When the current month is January, the
        /// range is December of the previous year. DaysInMonth supplies the last day, so month 2
        /// ends on day 28 or 29 depending on the year.
        /// </summary>
        private void Admin3GSTForm_Load(object sender, EventArgs e)
        {
            int d = DateTime.Now.Month;
            int y = DateTime.Now.Year;
            if (d == 1)
            {
                y--;
                d = 12;
            }
            else
                d--;

            dateTimePicker1.Value = new DateTime(y, d, 1);
            dateTimePicker2.Value = new DateTime(y, d, DateTime.DaysInMonth(y, d));
        }

        /// <summary>
        /// Switches the grid to an unbound 6-column transaction layout (number, date, from and to
        /// account, debit and credit) with fixed widths, and resets ClickVar to 0.
        /// </summary>
        void DataGridInitD1()
        {
            ClickVar = 0;

            dataGridView1.DataSource = null;
            dataGridView1.ColumnCount = 6;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "TranNo";
            dataGridView1.Columns[1].HeaderText = "TranDate";
            dataGridView1.Columns[2].HeaderText = "FromAc";
            dataGridView1.Columns[3].HeaderText = "ToAc";
            dataGridView1.Columns[4].HeaderText = "DbAmt";
            dataGridView1.Columns[5].HeaderText = "CrAmt";
            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 120;
            dataGridView1.Columns[2].Width = 220;
            dataGridView1.Columns[3].Width = 220;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 120;
        }

        /// <summary>
        /// Formats and right-aligns the debit and credit columns. The pattern has no required
        /// integer digit, so 0.5 is shown as ".50".
        /// </summary>
        void DataGridInitD2()
        {
            dataGridView1.Columns[4].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[5].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Disposes the designer's component container before handing off to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls: a read-only grid with vertical scrolling, both pickers
        /// using the dd/MMM/yyyy format within fixed minimum and maximum dates, and a Print button
        /// created hidden. The form opens maximized with its control box removed, so the Close
        /// button is how the user leaves it.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.buttonC1 = new System.Windows.Forms.Button();
            this.buttonMp = new System.Windows.Forms.Button();
            this.buttonMm = new System.Windows.Forms.Button();
            this.buttonB1 = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonExcel = new System.Windows.Forms.Button();
            this.buttonAllTran = new System.Windows.Forms.Button();
            this.buttonPurSales1 = new System.Windows.Forms.Button();
            this.buttonSalesList = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(13, 13);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGridView1.Size = new System.Drawing.Size(1182, 529);
            this.dataGridView1.TabIndex = 64;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(1203, 503);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(154, 39);
            this.buttonClose.TabIndex = 70;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(1204, 415);
            this.buttonPrint.Margin = new System.Windows.Forms.Padding(4);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(154, 30);
            this.buttonPrint.TabIndex = 71;
            this.buttonPrint.Text = "Print";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Visible = false;
            this.buttonPrint.Click += new System.EventHandler(this.ButtonPrint_Click);
            // 
            // buttonC1
            // 
            this.buttonC1.Location = new System.Drawing.Point(1326, 43);
            this.buttonC1.Name = "buttonC1";
            this.buttonC1.Size = new System.Drawing.Size(32, 27);
            this.buttonC1.TabIndex = 95;
            this.buttonC1.Text = "C";
            this.buttonC1.UseVisualStyleBackColor = true;
            this.buttonC1.Click += new System.EventHandler(this.ButtonC1_Click);
            // 
            // buttonMp
            // 
            this.buttonMp.Location = new System.Drawing.Point(1299, 43);
            this.buttonMp.Name = "buttonMp";
            this.buttonMp.Size = new System.Drawing.Size(32, 27);
            this.buttonMp.TabIndex = 94;
            this.buttonMp.Text = "+";
            this.buttonMp.UseVisualStyleBackColor = true;
            this.buttonMp.Click += new System.EventHandler(this.ButtonMp_Click);
            // 
            // buttonMm
            // 
            this.buttonMm.Location = new System.Drawing.Point(1270, 43);
            this.buttonMm.Name = "buttonMm";
            this.buttonMm.Size = new System.Drawing.Size(32, 27);
            this.buttonMm.TabIndex = 93;
            this.buttonMm.Text = "-";
            this.buttonMm.UseVisualStyleBackColor = true;
            this.buttonMm.Click += new System.EventHandler(this.ButtonMm_Click);
            // 
            // buttonB1
            // 
            this.buttonB1.Location = new System.Drawing.Point(1242, 43);
            this.buttonB1.Name = "buttonB1";
            this.buttonB1.Size = new System.Drawing.Size(32, 27);
            this.buttonB1.TabIndex = 92;
            this.buttonB1.Text = "B";
            this.buttonB1.UseVisualStyleBackColor = true;
            this.buttonB1.Click += new System.EventHandler(this.ButtonB1_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd/MMM/yyyy";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(1203, 87);
            this.dateTimePicker2.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker2.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(154, 26);
            this.dateTimePicker2.TabIndex = 90;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(1200, 68);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.TabIndex = 89;
            this.label1.Text = "To Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd/MMM/yyyy";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(1203, 20);
            this.dateTimePicker1.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new System.DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(154, 26);
            this.dateTimePicker1.TabIndex = 88;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(1200, 1);
            this.label2.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 16);
            this.label2.TabIndex = 87;
            this.label2.Text = "From Date";
            // 
            // buttonExcel
            // 
            this.buttonExcel.Location = new System.Drawing.Point(1204, 452);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new System.Drawing.Size(154, 30);
            this.buttonExcel.TabIndex = 96;
            this.buttonExcel.Text = "to Excel";
            this.buttonExcel.UseVisualStyleBackColor = true;
            this.buttonExcel.Click += new System.EventHandler(this.ButtonExcel_Click);
            // 
            // buttonAllTran
            // 
            this.buttonAllTran.Location = new System.Drawing.Point(1204, 136);
            this.buttonAllTran.Name = "buttonAllTran";
            this.buttonAllTran.Size = new System.Drawing.Size(155, 30);
            this.buttonAllTran.TabIndex = 97;
            this.buttonAllTran.Text = "GST Report";
            this.buttonAllTran.UseVisualStyleBackColor = true;
            this.buttonAllTran.Click += new System.EventHandler(this.buttonAllTran_Click);
            // 
            // buttonPurSales1
            // 
            this.buttonPurSales1.Location = new System.Drawing.Point(1202, 222);
            this.buttonPurSales1.Name = "buttonPurSales1";
            this.buttonPurSales1.Size = new System.Drawing.Size(155, 30);
            this.buttonPurSales1.TabIndex = 98;
            this.buttonPurSales1.Text = "Purchase List";
            this.buttonPurSales1.UseVisualStyleBackColor = true;
            this.buttonPurSales1.Click += new System.EventHandler(this.buttonPurSales1_Click);
            // 
            // buttonSalesList
            // 
            this.buttonSalesList.Location = new System.Drawing.Point(1203, 258);
            this.buttonSalesList.Name = "buttonSalesList";
            this.buttonSalesList.Size = new System.Drawing.Size(155, 30);
            this.buttonSalesList.TabIndex = 99;
            this.buttonSalesList.Text = "Sales List";
            this.buttonSalesList.UseVisualStyleBackColor = true;
            this.buttonSalesList.Click += new System.EventHandler(this.buttonSalesList_Click);
            // 
            // Admin3GSTForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.ControlBox = false;
            this.Controls.Add(this.buttonSalesList);
            this.Controls.Add(this.buttonPurSales1);
            this.Controls.Add(this.buttonAllTran);
            this.Controls.Add(this.buttonExcel);
            this.Controls.Add(this.buttonC1);
            this.Controls.Add(this.buttonMp);
            this.Controls.Add(this.buttonMm);
            this.Controls.Add(this.buttonB1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.dataGridView1);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Admin3GSTForm";
            this.Text = "Admin GST Report";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Admin3GSTForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
