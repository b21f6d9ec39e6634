/*
 * Shows date-range reports from an OLE DB database in a single grid. It covers bill-level purchase
 * and sales totals, line-level and per-product quantity conversion reports, and an account list
 * whose clicked row drills into that account's bill lines. Each report handler resets the grid's
 * columns, turns both pickers into yyyyMMdd integers for the BillDetailTab query, appends one row
 * per record plus a light-cyan total row, and then stores the column bounds, print heading, widths
 * and alignments in fields and GlobalVariables. Print copies the grid text into that shared array
 * for ClassHTMLFile, so it works only after a report has filled the heading. Excel hands the grid
 * itself to ClassExcelFile.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace GeneralInventoryGSTBilling
{
    public partial class AdminCompanyReportForm : Form
    {
        /// <summary>
        /// The only connection, shared by every handler. Each handler closes it if it is still
        /// open, then opens it, so Open never runs on a connection that is already open.
        /// </summary>
        OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);
        /// <summary>
        /// Drill-down switch. It is set to 1 only by the account list. It is cleared by
        /// DataGridInitD1, by each conversion report and after a drill-down, so a cell click acts
        /// only while the account list is showing.
        /// </summary>
        byte ClickVar = 0;
        /// <summary>
        /// Last column index and last written row index of the current report. ButtonPrint_Click
        /// loops 0..colVar and 0..rowVar inclusive, so both are indexes, not counts.
        /// </summary>
        int colVar = 0, rowVar = 0;
        /// <summary>
        /// Picker dates as eight-digit yyyyMMdd text, built by padding year to four digits and
        /// month and day to two.
        /// </summary>
        string d1 = "", d2 = "";
        /// <summary>
        /// Integer forms of d1 and d2, put straight into the SQL as numbers. For example, a
        /// four-digit year followed by month 4 and day 5 ends in ...0405, so numeric order matches
        /// date order when billdate is compared against them.
        /// </summary>
        int FromDateValueVar = 0, ToDateValueVar = 0;
        /// <summary>
        /// Index of the row being written. Each handler raises RowCount by one and then writes at
        /// RowCount - 2, so the grid's last row always stays empty after the written rows.
        /// </summary>
        int PresentRow = 0;
        /// <summary>
        /// In the amount reports these hold the current row's debit and credit and their running
        /// totals. The conversion reports reuse them: d1tAmt holds the row quantity, d2tAmt the
        /// conversion value, and d1Amt the running converted total.
        /// </summary>
        double d1Amt = 0.0, d1tAmt = 0.0, d2Amt = 0.0, d2tAmt = 0.0;

        /// <summary>
        /// Only builds the designer controls. The grid stays empty until a report button is
        /// clicked, because the Load handler does nothing.
        /// </summary>
        public AdminCompanyReportForm()

        {
            InitializeComponent();
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            // Every report handler clears the heading before it starts and sets it only on
            // success, so this stops printing of an empty grid, a report that found no rows, the
            // account list or a drill-down.
            if (GlobalVariables.PrintHeadingVar.Equals("")) return;
            // The combo box accepts typed text. Anything that is not an integer makes int.Parse
            // throw before any copying starts.
            GlobalVariables.NoLinesVar = int.Parse(comboBoxLines.Text);
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            double i = 0.0;
            ClassHTMLFile obj;
            // Row 2 of DataValues receives the column headers. Row 0 (widths) and row 1
            // (alignments) were already filled by the report handler, and grid row j goes to array
            // row j + 3.
            for (int j = 0; j <= colVar; j++)
            {
                GlobalVariables.DataValues[2, j] = dataGridView1.Columns[j].HeaderText.ToString();
            }
            // Covers grid rows 0..rowVar, which includes the total row but not the trailing empty
            // row.
            for (int j = 0; j <= rowVar; j++)
            {
                for (int k = 0; k <= colVar; k++)
                {
                    // Null cells are skipped and their array slots stay null. This covers the
                    // label-only cells of total and balance rows.
                    if (dataGridView1.Rows[j].Cells[k].Value != null)
                    {
                        // Right-aligned columns are reparsed and reformatted. Text that does not
                        // parse as a number, such as "Total" or an empty string from a zero
                        // amount, is copied unchanged.
                        if (GlobalVariables.DataValues[1, k] == "right")
                        {
                            bool tryVar = double.TryParse(dataGridView1.Rows[j].Cells[k].Value.ToString(), out i);
                            if (!tryVar) GlobalVariables.DataValues[j + 3, k] = dataGridView1.Rows[j].Cells[k].Value.ToString(); else GlobalVariables.DataValues[j + 3, k] = i.ToString("##,##,##0.00");
                        }
                        else
                        {
                            GlobalVariables.DataValues[j + 3, k] = dataGridView1.Rows[j].Cells[k].Value.ToString();
                        }
                    }
                }
            }
            // Only the bounds are passed. The header and cell text filled above stays in
            // GlobalVariables.DataValues, and the heading stays in
            // GlobalVariables.PrintHeadingVar.
            obj = new ClassHTMLFile();
            obj.HTMLFile(colVar, rowVar);
        }

        /// <summary>
        /// Sets the From date to 1 April of the current April-to-March year. In months 1 to 3 the
        /// year is reduced by one, so month 2 of year Y gives 01/Apr/(Y-1), while month 5 gives
        /// 01/Apr/Y. The text is read by DateTime.Parse with the current culture.
        /// </summary>
        private void ButtonB1_Click(object sender, EventArgs e)
        {
            int i = DateTime.Now.Month;
            int iy = DateTime.Now.Year;
            if (i == 1 || i == 2 || i == 3) iy--;
            string fd = "01/Apr/" + iy.ToString("0000");
            dateTimePicker1.Value = DateTime.Parse(fd);
        }

        /// <summary>
        /// Moves the From date to the first day of the previous month, and January wraps to
        /// December of the year before. Any day is reset to 1. A result before the picker's MinDate
        /// makes the Value setter throw.
        /// </summary>
        private void ButtonMm_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value.Month == 1) dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year - 1, 12, 1); else dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month - 1, 1);
        }

        /// <summary>
        /// Moves the From date to the first day of the next month, and December wraps to January of
        /// the next year. A result past MaxDate makes the Value setter throw.
        /// </summary>
        private void ButtonMp_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value.Month == 12) dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year + 1, 1, 1); else dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month + 1, 1);
        }

        /// <summary>
        /// Resets the From date to now. The time of day it carries is ignored, because the reports
        /// read only year, month and day.
        /// </summary>
        private void ButtonC1_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now;
        }

        /// <summary>
        /// Purchase report: one row per bill with billtrantype = 1 between the two dates, with
        /// inTotAmt summed as DbAmt and OutTotAmt summed as CrAmt. GlobalVariables.DateSqlVar is
        /// inserted as raw SQL text for the date column.
        /// </summary>
        private void buttonPurRep_Click(object sender, EventArgs e)
        {
            // Resets the grid to the six-column transaction layout, which also clears the print
            // heading and the drill-down switch.
            DataGridInitD1();
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            // Totals are fields, so they must be reset here or the previous report's sums would
            // carry over.
            d1tAmt = 0.0;
            d2tAmt = 0.0;
            byte col = 0;
            // OleDbConnection.Open throws on a connection that is already open, hence the close
            // first.
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Grouping by BillNo, BillDate and both account names gives one row per bill. A bill
            // whose lines carry different account names would split into several rows.
            OleDbCommand cmd = new OleDbCommand("Select BillNo as TranNo," + GlobalVariables.DateSqlVar + " as TranDate,FromAcName as FromAc, ToAcName as ToAc, sum(inTotAmt) as DbAmt, Sum(OutTotAmt) as CrAmt from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and (billtrantype=1) group by BillNo,BillDate,FromAcName, ToAcName  order by billdate", Conn);
            OleDbDataReader oleReader = cmd.ExecuteReader();
            while (oleReader.Read())
            {
                // Grows the grid by one row and writes at RowCount - 2, keeping the last row empty
                // after the data.
                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = oleReader["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = oleReader["TranDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = oleReader["FromAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = oleReader["ToAc"].ToString();
                col = 4;
                dataGridView1.Rows[PresentRow].Cells[col].Value = oleReader["DbAmt"].ToString();
                // The amount is parsed back from the cell text that was just written, then added
                // to the running debit total before the cell is reformatted.
                d1Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d1tAmt = d1tAmt + d1Amt;
                // Zero amounts are shown blank. Others use hi-IN grouping, so 1234567.5 shows as
                // 12,34,567.50.
                if (d1Amt.Equals(0.0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d1Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
                col = 5;
                dataGridView1.Rows[PresentRow].Cells[col].Value = oleReader["CrAmt"].ToString();
                d2Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d2tAmt = d2tAmt + d2Amt;
                if (d2Amt.Equals(0.0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d2Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            }
            Conn.Close();
            // Appends the total row after the data. Its totals are always shown, even 0.00, unlike
            // zero amounts in data rows, which are blank.
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[3].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[4].Value = d1tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[5].Value = d2tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            DataGridInitD2();
            // Six columns, indexes 0 to 5.
            colVar = 5;
            GlobalVariables.PrintHeadingVar = "Purchase Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            // Index of the total row, so printing includes it.
            rowVar = dataGridView1.RowCount - 2;
            // Three header rows (widths, alignments, header text) plus data rows. With 3 bills,
            // RowCount ends at 5, rowVar is 3, data goes to array rows 3..6, and 8 rows are
            // allocated.
            int rows = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[rows, colVar + 1];
            // Row 0 holds each column's print width as percentage text, in column order.
            GlobalVariables.DataValues[0, 0] = "10%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "20%";
            GlobalVariables.DataValues[0, 3] = "20%";
            GlobalVariables.DataValues[0, 4] = "10%";
            GlobalVariables.DataValues[0, 5] = "10%";
            // Row 1 holds alignments. Text columns are "left" and amount columns from 4 on are
            // "right". ButtonPrint_Click checks for "right" to decide which cells to reformat as
            // numbers.
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "left";
            GlobalVariables.DataValues[1, 3] = "left";
            for (int j = 4; j <= colVar; j++)
            {
                GlobalVariables.DataValues[1, j] = "right";
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exports whatever the grid currently shows, without checking the print heading.
        /// releaseObject is passed as the callback for freeing COM objects.
        /// </summary>
        private void ButtonExcel_Click(object sender, EventArgs e)
        {
            ClassExcelFile xfObj = new ClassExcelFile();
            xfObj.ExcelFile(dataGridView1, releaseObject);
        }

        /// <summary>
        /// Releases one COM wrapper through Marshal.ReleaseComObject. Any exception from the
        /// release is swallowed, and a full garbage collection runs on every call either way.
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
        /// Sales report. It follows the same steps as the purchase report, but selects billtrantype
        /// = 2.
        /// </summary>
        private void buttonAllTran_Click(object sender, EventArgs e)
        {
            DataGridInitD1();
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            d1tAmt = 0.0;
            d2tAmt = 0.0;
            byte col = 0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Same grouped query as the purchase report; only the billtrantype filter differs.
            OleDbCommand cmd = new OleDbCommand("Select BillNo as TranNo," + GlobalVariables.DateSqlVar + " as TranDate,FromAcName as FromAc, ToAcName as ToAc, sum(inTotAmt) as DbAmt, Sum(OutTotAmt) as CrAmt from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and (billtrantype=2) group by BillNo,BillDate,FromAcName, ToAcName  order by billdate", Conn);
            OleDbDataReader oleReader = cmd.ExecuteReader();
            while (oleReader.Read())
            {
                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = oleReader["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = oleReader["TranDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = oleReader["FromAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = oleReader["ToAc"].ToString();
                col = 4;
                dataGridView1.Rows[PresentRow].Cells[col].Value = oleReader["DbAmt"].ToString();
                d1Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d1tAmt = d1tAmt + d1Amt;
                // Zero debits are shown blank and others in hi-IN grouping, matching the purchase
                // report.
                if (d1Amt.Equals(0.0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d1Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
                col = 5;
                dataGridView1.Rows[PresentRow].Cells[col].Value = oleReader["CrAmt"].ToString();
                d2Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d2tAmt = d2tAmt + d2Amt;
                if (d2Amt.Equals(0.0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d2Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            }
            Conn.Close();
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[3].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[4].Value = d1tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[5].Value = d2tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            DataGridInitD2();
            colVar = 5;
            // The heading is what lets ButtonPrint_Click proceed for this report.
            GlobalVariables.PrintHeadingVar = "Sales Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount - 2;
            int rows = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[rows, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "20%";
            GlobalVariables.DataValues[0, 3] = "20%";
            GlobalVariables.DataValues[0, 4] = "10%";
            GlobalVariables.DataValues[0, 5] = "10%";
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "left";
            GlobalVariables.DataValues[1, 3] = "left";
            for (int j = 4; j <= colVar; j++)
            {
                GlobalVariables.DataValues[1, j] = "right";
            }
        }

        /// <summary>
        /// Drill-down from the account list. Clicking a cell lists every BillDetailTab line for
        /// that account between the picker dates, then adds totals and a balance.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row arrive with RowIndex -1 and are ignored.
            if (e.RowIndex == -1) return;
            if (ClickVar == 0) return;
            // The account list puts CustCode in column 1, so this reads the account code. It must
            // run before DataGridInitD1, which discards the rows it reads from.
            int i = int.Parse(dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString());
            DataGridInitD1();
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            d1tAmt = 0.0;
            d2tAmt = 0.0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Lines are not grouped and have no billtrantype filter, so purchase and sales lines
            // both appear. A line matches when the code is either custcode or toacNo, and lines
            // are ordered by date and then RowNo.
            OleDbCommand cmd = new OleDbCommand("Select BillNo as TranNo," + GlobalVariables.DateSqlVar + " as TranDate,FromAcName as FromAc, ToAcName as ToAc,inTotAmt as DbAmt, OutTotAmt as CrAmt from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and (custcode=" + i.ToString() + " or toacNo=" + i.ToString() + ")  order by billdate,RowNo", Conn);
            OleDbDataReader oleReader = cmd.ExecuteReader();
            while (oleReader.Read())
            {
                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = oleReader["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = oleReader["TranDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = oleReader["FromAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = oleReader["ToAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[4].Value = oleReader["DbAmt"].ToString();
                d1Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[4].Value.ToString());
                d1tAmt = d1tAmt + d1Amt;
                if (d1Amt.Equals(0.0)) dataGridView1.Rows[PresentRow].Cells[4].Value = ""; else dataGridView1.Rows[PresentRow].Cells[4].Value = d1Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
                dataGridView1.Rows[PresentRow].Cells[5].Value = oleReader["CrAmt"].ToString();
                d2Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[5].Value.ToString());
                d2tAmt = d2tAmt + d2Amt;
                if (d2Amt.Equals(0.0)) dataGridView1.Rows[PresentRow].Cells[5].Value = ""; else dataGridView1.Rows[PresentRow].Cells[5].Value = d2Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            }
            Conn.Close();
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[3].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[4].Value = d1tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[5].Value = d2tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            // Adds a second light-cyan row with the balance, credit total minus debit total.
            // Debits of 1,000 and credits of 1,500 give 500.00, and a debit surplus gives a
            // negative figure.
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[3].Value = "Balance Amount";
            dataGridView1.Rows[PresentRow].Cells[4].Value = "";
            dataGridView1.Rows[PresentRow].Cells[5].Value = (d2tAmt - d1tAmt).ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            // Keeps clicks on the drill-down rows, whose column 1 now holds dates, from being
            // taken as account codes. The print heading stays empty, so this view cannot be
            // printed.
            ClickVar = 0;
            DataGridInitD2();
        }

        /// <summary>
        /// Purchase conversion report: one row per purchase line (billtrantype = 1) with pQty. Each
        /// line's quantity is then multiplied by its product's ConvValue to give TotalQty.
        /// </summary>
        private void buttonPurProductwise_Click(object sender, EventArgs e)
        {
            ClickVar = 0;
            GlobalVariables.PrintHeadingVar = "";
            dataGridView1.DataSource = null;
            // Seven columns: TranNo, TranDate, Customer, ProdName, Qty, ConvValue and TotalQty.
            dataGridView1.ColumnCount = 7;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "TranNo";
            dataGridView1.Columns[1].HeaderText = "TranDate";
            dataGridView1.Columns[2].HeaderText = "Customer";
            dataGridView1.Columns[3].HeaderText = "ProdName";
            dataGridView1.Columns[4].HeaderText = "Qty";
            dataGridView1.Columns[5].HeaderText = "ConvValue";
            dataGridView1.Columns[6].HeaderText = "TotalQty";

            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 120;
            dataGridView1.Columns[2].Width = 220;
            dataGridView1.Columns[3].Width = 220;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 120;
            dataGridView1.Columns[6].Width = 120;
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            // Stays 0 if no rows are read; otherwise it ends as the index of the last written row,
            // which bounds the lookup loop below.
            PresentRow = 0;

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // The empty ConvValue and TotalQty columns in the query are not read; those cells are
            // filled by the per-row lookup below.
            OleDbCommand cmd = new OleDbCommand("Select BillNo as TranNo," + GlobalVariables.DateSqlVar + " as BillDate,FromAcName as FromAc, ProdName as ProdName, pQty as Qty, '' as ConvValue,'' as TotalQty from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and (billtrantype=1)  order by billdate,billNo", Conn);
            OleDbDataReader oleReader = cmd.ExecuteReader();
            while (oleReader.Read())
            {
                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = oleReader["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = oleReader["BillDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = oleReader["FromAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = oleReader["ProdName"].ToString();
                dataGridView1.Rows[PresentRow].Cells[4].Value = oleReader["Qty"].ToString();
            }
            Conn.Close();
            // No lines were found. The method returns before the heading is set, so there is no
            // total row and Print stays inactive.
            if (dataGridView1.RowCount == 1) return;
            d1tAmt = 0.0;
            d2tAmt = 0.0;
            int rowIndex = 0;
            d1Amt = 0.0;
            // Visits rows 0..PresentRow, the data rows just written, and runs one ProductTab query
            // per row.
            while (rowIndex < PresentRow + 1)
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
                Conn.Open();
                // Matches the product by name through a positional OLE DB parameter. A name with
                // no match leaves ConvValue and TotalQty blank and adds nothing to the total.
                OleDbCommand cmd1 = new OleDbCommand("Select ConvValue from ProductTab where ProdName = ?", Conn);
                cmd1.Parameters.AddWithValue("?", dataGridView1.Rows[rowIndex].Cells[3].Value.ToString());
                OleDbDataReader oleReader1 = cmd1.ExecuteReader();
                if (oleReader1.Read())
                {
                    d1tAmt = double.Parse(dataGridView1.Rows[rowIndex].Cells[4].Value.ToString());
                    d2tAmt = double.Parse(oleReader1["ConvValue"].ToString());
                    dataGridView1.Rows[rowIndex].Cells[5].Value = oleReader1["ConvValue"].ToString();
                    // Math.Round uses round-half-to-even. Qty 12 × 2.5 gives 30, 3 × 0.5 = 1.5
                    // gives 2, and 5 × 0.5 = 2.5 also gives 2.
                    dataGridView1.Rows[rowIndex].Cells[6].Value = Math.Round(d1tAmt * d2tAmt, 0).ToString();
                    // The total sums the rounded row values, so it always equals the sum of the
                    // TotalQty column.
                    d1Amt = d1Amt + Math.Round(d1tAmt * d2tAmt, 0);
                }
                Conn.Close();
                rowIndex++;
            }
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            PresentRow = dataGridView1.RowCount - 2;
            // The label sits under ProdName and the sum under TotalQty. The total is plain
            // ToString, without the hi-IN grouping of the amount reports.
            dataGridView1.Rows[PresentRow].Cells[3].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[6].Value = d1Amt.ToString();
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Seven columns, indexes 0 to 6.
            colVar = 6;
            GlobalVariables.PrintHeadingVar = "Purchase Conversion Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount - 2;
            int rows = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[rows, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "20%";
            GlobalVariables.DataValues[0, 3] = "20%";
            GlobalVariables.DataValues[0, 4] = "10%";
            GlobalVariables.DataValues[0, 5] = "10%";
            GlobalVariables.DataValues[0, 6] = "10%";
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "left";
            GlobalVariables.DataValues[1, 3] = "left";
            // Qty, ConvValue and TotalQty (columns 4 to 6) are printed right-aligned and are
            // reformatted as numbers by ButtonPrint_Click.
            for (int j = 4; j <= colVar; j++)
            {
                GlobalVariables.DataValues[1, j] = "right";
            }
        }

        /// <summary>
        /// Purchase conversion summary: pQty summed per product for purchases in the range.
        /// Category and ConvValue are then looked up by ProdCode to compute each product's
        /// converted total.
        /// </summary>
        private void buttonProfitdetails_Click(object sender, EventArgs e)
        {
            ClickVar = 0;
            GlobalVariables.PrintHeadingVar = "";
            dataGridView1.DataSource = null;
            dataGridView1.ColumnCount = 6;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "ProdCode";
            dataGridView1.Columns[1].HeaderText = "ProdName";
            dataGridView1.Columns[2].HeaderText = "Category";
            dataGridView1.Columns[3].HeaderText = "Qty";
            dataGridView1.Columns[4].HeaderText = "ConvValue";
            dataGridView1.Columns[5].HeaderText = "TotalQty";

            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 420;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 120;
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            PresentRow = 0;

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Grouping by both prodCode and prodName means one code stored under two names gives
            // two rows.
            OleDbCommand cmd = new OleDbCommand("Select ProdCode as ProdCode, ProdName as ProdName,'' as Category, sum(pQty) as Qty, '' as ConvValue,'' as TotalQty from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and (billtrantype=1)  group by prodCode, prodName order by ProdCode", Conn);
            OleDbDataReader oleReader = cmd.ExecuteReader();
            while (oleReader.Read())
            {
                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = oleReader["ProdCode"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = oleReader["ProdName"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = oleReader["Qty"].ToString();
            }
            Conn.Close();
            // No products found. The method returns with the heading still empty and no total row.
            if (dataGridView1.RowCount == 1) return;
            d1tAmt = 0.0;
            d2tAmt = 0.0;
            int rowIndex = 0;
            d1Amt = 0.0;
            while (rowIndex < PresentRow + 1)
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
                Conn.Open();
                // Looks up by ProdCode from column 0. An unmatched code leaves Category, ConvValue
                // and TotalQty blank and adds nothing to the total.
                OleDbCommand cmd1 = new OleDbCommand("Select CatName, ConvValue from ProductTab where ProdCode = ?", Conn);
                cmd1.Parameters.AddWithValue("?", dataGridView1.Rows[rowIndex].Cells[0].Value.ToString());
                OleDbDataReader oleReader1 = cmd1.ExecuteReader();
                if (oleReader1.Read())
                {
                    dataGridView1.Rows[rowIndex].Cells[2].Value = oleReader1["CatName"].ToString();
                    d1tAmt = double.Parse(dataGridView1.Rows[rowIndex].Cells[3].Value.ToString());
                    d2tAmt = double.Parse(oleReader1["ConvValue"].ToString());
                    dataGridView1.Rows[rowIndex].Cells[4].Value = oleReader1["ConvValue"].ToString();
                    // Summed quantity times conversion value, rounded to a whole number with
                    // half-to-even rounding, then added to the running total.
                    dataGridView1.Rows[rowIndex].Cells[5].Value = Math.Round(d1tAmt * d2tAmt, 0).ToString();
                    d1Amt = d1Amt + Math.Round(d1tAmt * d2tAmt, 0);
                }
                Conn.Close();
                rowIndex++;
            }
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            PresentRow = dataGridView1.RowCount - 2;
            // Total label under Category, since column 1 holds long product names.
            dataGridView1.Rows[PresentRow].Cells[2].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[5].Value = d1Amt.ToString();
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colVar = 5;
            GlobalVariables.PrintHeadingVar = "Purchase Conversion Summary Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount - 2;
            int rows = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[rows, colVar + 1];
            // Widths sum to 100%, with the widest share for ProdName to match its 420-pixel grid
            // column.
            GlobalVariables.DataValues[0, 0] = "20%";
            GlobalVariables.DataValues[0, 1] = "30%";
            GlobalVariables.DataValues[0, 2] = "20%";
            GlobalVariables.DataValues[0, 3] = "10%";
            GlobalVariables.DataValues[0, 4] = "10%";
            GlobalVariables.DataValues[0, 5] = "10%";
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "left";
            // Qty, ConvValue and TotalQty (columns 3 to 5) are printed right-aligned.
            for (int j = 3; j <= colVar; j++)
            {
                GlobalVariables.DataValues[1, j] = "right";
            }
        }

        /// <summary>
        /// Sales conversion report. It follows the same steps as the purchase conversion report,
        /// but for billtrantype = 2, using sQty as the quantity.
        /// </summary>
        private void buttonProductwiseqty_Click(object sender, EventArgs e)
        {
            ClickVar = 0;
            GlobalVariables.PrintHeadingVar = "";
            dataGridView1.DataSource = null;
            dataGridView1.ColumnCount = 7;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "TranNo";
            dataGridView1.Columns[1].HeaderText = "TranDate";
            dataGridView1.Columns[2].HeaderText = "Customer";
            dataGridView1.Columns[3].HeaderText = "ProdName";
            dataGridView1.Columns[4].HeaderText = "Qty";
            dataGridView1.Columns[5].HeaderText = "ConvValue";
            dataGridView1.Columns[6].HeaderText = "TotalQty";

            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 120;
            dataGridView1.Columns[2].Width = 220;
            dataGridView1.Columns[3].Width = 220;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 120;
            dataGridView1.Columns[6].Width = 120;
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            PresentRow = 0;

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Per-line sales query: no grouping, ordered by date and then bill number.
            OleDbCommand cmd = new OleDbCommand("Select BillNo as TranNo," + GlobalVariables.DateSqlVar + " as BillDate,FromAcName as FromAc, ProdName as ProdName, sQty as Qty, '' as ConvValue,'' as TotalQty from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and (billtrantype=2)  order by billdate,billNo", Conn);
            OleDbDataReader oleReader = cmd.ExecuteReader();
            while (oleReader.Read())
            {
                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = oleReader["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = oleReader["BillDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = oleReader["FromAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = oleReader["ProdName"].ToString();
                dataGridView1.Rows[PresentRow].Cells[4].Value = oleReader["Qty"].ToString();
            }
            Conn.Close();
            if (dataGridView1.RowCount == 1) return;
            d1tAmt = 0.0;
            d2tAmt = 0.0;
            int rowIndex = 0;
            d1Amt = 0.0;
            while (rowIndex < PresentRow + 1)
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
                Conn.Open();
                // Name-based conversion lookup; unmatched names leave the row's conversion cells
                // blank.
                OleDbCommand cmd1 = new OleDbCommand("Select ConvValue from ProductTab where ProdName = ?", Conn);
                cmd1.Parameters.AddWithValue("?", dataGridView1.Rows[rowIndex].Cells[3].Value.ToString());
                OleDbDataReader oleReader1 = cmd1.ExecuteReader();
                if (oleReader1.Read())
                {
                    d1tAmt = double.Parse(dataGridView1.Rows[rowIndex].Cells[4].Value.ToString());
                    d2tAmt = double.Parse(oleReader1["ConvValue"].ToString());
                    dataGridView1.Rows[rowIndex].Cells[5].Value = oleReader1["ConvValue"].ToString();
                    dataGridView1.Rows[rowIndex].Cells[6].Value = Math.Round(d1tAmt * d2tAmt, 0).ToString();
                    d1Amt = d1Amt + Math.Round(d1tAmt * d2tAmt, 0);
                }
                Conn.Close();
                rowIndex++;
            }
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[3].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[6].Value = d1Amt.ToString();
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colVar = 6;
            // Setting the heading here, after the total row, is what enables printing of this
            // report.
            GlobalVariables.PrintHeadingVar = "Sales Conversion Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount - 2;
            int rows = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[rows, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "20%";
            GlobalVariables.DataValues[0, 3] = "20%";
            GlobalVariables.DataValues[0, 4] = "10%";
            GlobalVariables.DataValues[0, 5] = "10%";
            GlobalVariables.DataValues[0, 6] = "10%";
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "left";
            GlobalVariables.DataValues[1, 3] = "left";
            for (int j = 4; j <= colVar; j++)
            {
                GlobalVariables.DataValues[1, j] = "right";
            }
        }

        /// <summary>
        /// Sales conversion summary: sQty summed per product for billtrantype = 2, then Category
        /// and ConvValue are looked up by ProdCode as in the purchase summary.
        /// </summary>
        private void buttonProdwiseSummary_Click(object sender, EventArgs e)
        {
            ClickVar = 0;
            GlobalVariables.PrintHeadingVar = "";
            dataGridView1.DataSource = null;
            dataGridView1.ColumnCount = 6;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "ProdCode";
            dataGridView1.Columns[1].HeaderText = "ProdName";
            dataGridView1.Columns[2].HeaderText = "Category";
            dataGridView1.Columns[3].HeaderText = "Qty";
            dataGridView1.Columns[4].HeaderText = "ConvValue";
            dataGridView1.Columns[5].HeaderText = "TotalQty";

            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 420;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 120;
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            PresentRow = 0;

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Grouped per product code and name, ordered by code.
            OleDbCommand cmd = new OleDbCommand("Select ProdCode as ProdCode, ProdName as ProdName,'' as Category, sum(sQty) as Qty, '' as ConvValue,'' as TotalQty from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and (billtrantype=2)  group by prodCode, prodName order by ProdCode", Conn);
            OleDbDataReader oleReader = cmd.ExecuteReader();
            while (oleReader.Read())
            {
                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = oleReader["ProdCode"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = oleReader["ProdName"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = oleReader["Qty"].ToString();
            }
            Conn.Close();
            if (dataGridView1.RowCount == 1) return;
            d1tAmt = 0.0;
            d2tAmt = 0.0;
            int rowIndex = 0;
            d1Amt = 0.0;
            while (rowIndex < PresentRow + 1)
            {
                if (Conn.State == ConnectionState.Open) Conn.Close();
                Conn.Open();
                // An unmatched ProdCode leaves Category and both conversion cells blank for that
                // row.
                OleDbCommand cmd1 = new OleDbCommand("Select CatName, ConvValue from ProductTab where ProdCode = ?", Conn);
                cmd1.Parameters.AddWithValue("?", dataGridView1.Rows[rowIndex].Cells[0].Value.ToString());
                OleDbDataReader oleReader1 = cmd1.ExecuteReader();
                if (oleReader1.Read())
                {
                    dataGridView1.Rows[rowIndex].Cells[2].Value = oleReader1["CatName"].ToString();
                    d1tAmt = double.Parse(dataGridView1.Rows[rowIndex].Cells[3].Value.ToString());
                    d2tAmt = double.Parse(oleReader1["ConvValue"].ToString());
                    dataGridView1.Rows[rowIndex].Cells[4].Value = oleReader1["ConvValue"].ToString();
                    dataGridView1.Rows[rowIndex].Cells[5].Value = Math.Round(d1tAmt * d2tAmt, 0).ToString();
                    d1Amt = d1Amt + Math.Round(d1tAmt * d2tAmt, 0);
                }
                Conn.Close();
                rowIndex++;
            }
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            PresentRow = dataGridView1.RowCount - 2;
            // The label goes under Category and the rounded converted total under TotalQty.
            dataGridView1.Rows[PresentRow].Cells[2].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[5].Value = d1Amt.ToString();
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            colVar = 5;
            GlobalVariables.PrintHeadingVar = "Sales Conversion Summary Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount - 2;
            int rows = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[rows, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "20%";
            GlobalVariables.DataValues[0, 1] = "30%";
            GlobalVariables.DataValues[0, 2] = "20%";
            GlobalVariables.DataValues[0, 3] = "10%";
            GlobalVariables.DataValues[0, 4] = "10%";
            GlobalVariables.DataValues[0, 5] = "10%";
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "left";
            for (int j = 3; j <= colVar; j++)
            {
                GlobalVariables.DataValues[1, j] = "right";
            }
        }
        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lists every account by name and enables drill-down. The designer sets this button's
        /// Visible to false. No heading, colVar or rowVar is set, so the list cannot be printed.
        /// </summary>
        private void buttonAcwiseReport_Click(object sender, EventArgs e)
        {
            // Arms dataGridView1_CellContentClick, which does nothing while this is 0.
            ClickVar = 1;
            GlobalVariables.PrintHeadingVar = "";
            dataGridView1.DataSource = null;
            dataGridView1.ColumnCount = 2;
            dataGridView1.RowCount = 1;
            // Column 0 holds CustName and column 1 holds CustCode. The drill-down reads the code
            // from column 1.
            dataGridView1.Columns[0].HeaderText = "AcNo";
            dataGridView1.Columns[1].HeaderText = "AcName";
            dataGridView1.Columns[0].Width = 400;
            dataGridView1.Columns[1].Width = 120;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select CustName,CustCode from AccountTab   Order by CustName", Conn);
            OleDbDataReader oleReader = cmd.ExecuteReader();
            while (oleReader.Read())
            {
                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = oleReader["CustName"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = oleReader["CustCode"].ToString();
            }
            Conn.Close();
        }

        private void AdminCompanyReportForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets widths for five columns and right-aligns columns 2 to 4. The grid must already have
        /// at least five columns or the indexing throws.
        /// </summary>
        private void DataGridInit()
        {
            dataGridView1.Columns[0].Width = 140;
            dataGridView1.Columns[1].Width = 400;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }

        /// <summary>
        /// Resets the grid to the six-column transaction layout. Setting RowCount to 1 discards the
        /// previous rows, and clearing the heading and ClickVar means neither Print nor drill-down
        /// acts until the caller finishes.
        /// </summary>
        private void DataGridInitD1()
        {
            ClickVar = 0;
            GlobalVariables.PrintHeadingVar = "";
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
            // Row headers are hidden here and not shown again by any other layout in this form, so
            // they stay hidden after the first transaction report.
            dataGridView1.RowHeadersVisible = false;

        }

        /// <summary>
        /// Right-aligns DbAmt and CrAmt (columns 4 and 5) and gives them a grouped two-decimal
        /// format. It is called after the rows and total are filled.
        /// </summary>
        private void DataGridInitD2()
        {
            dataGridView1.Columns[4].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[5].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }
    }
}
