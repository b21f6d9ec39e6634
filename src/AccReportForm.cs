/*
 * Builds account reports from BillDetailTab and AccountTab into one read-only grid for the period
 * picked in the two date pickers, and hands the shown report on to printing or Excel. Each report
 * handler turns both dates into yyyymmdd integers, opens the shared OleDb connection, appends one
 * grid row per record while summing the amount columns, closes the connection and adds a total
 * row. Most handlers then set colVar, rowVar and PrintHeadingVar and fill the width and alignment
 * rows of GlobalVariables.DataValues. The Print handler later copies headers and cells into that
 * array and calls ClassHTMLFile, so a printable report must be loaded before printing. The account
 * list sets ClickVar so that clicking an account row drills into that account's transactions, and
 * every other report clears it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;


namespace GeneralInventoryGSTBilling
{
    public partial class AccReportForm : Form
    {
        /// <summary>
        /// Drill-down switch. It is 1 only after buttonAcwiseReport loads the account list, so cell
        /// clicks open that account's transactions. It is 0 after any other report, including the
        /// drill-down itself, and then cell clicks do nothing.
        /// </summary>
        byte ClickVar = 0;
        public AccReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Index of the last grid column handed to the print output. The loops in ButtonPrint_Click
        /// run from 0 to colVar inclusive, so a value of 5 means six columns.
        /// </summary>
        private int colVar = 0;
        /// <summary>
        /// Index of the last grid row to print. The reports set it to RowCount - 2, which leaves
        /// out the unwritten row at the bottom of the grid.
        /// </summary>
        private int rowVar = 0;
        /// <summary>
        /// One connection shared by every report. Each handler closes it if it is still open, opens
        /// it for its single query and closes it after reading.
        /// </summary>
        private OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);
        /// <summary>
        /// d1 and d2 hold the dates as yyyymmdd text; for example, 5 April 2024 gives "20240405".
        /// </summary>
        private string d1 = "";
        private string d2 = "";
        /// <summary>
        /// The period bounds as integers, e.g. 20240401 and 20250331. They are placed directly in
        /// the SQL as billdate &gt;= and &lt;=, so both ends of the period are included.
        /// </summary>
        private int FromDateValueVar = 0;
        private int ToDateValueVar = 0;
        /// <summary>
        /// Index of the grid row being written. It is always RowCount - 2 right after the grid has
        /// grown.
        /// </summary>
        private int PresentRow = 0;
        /// <summary>
        /// Scratch amount for the current row and running totals, shared by the report handlers.
        /// The d1 pair follows sum(inTotAmt) (DbAmt) and the d2 pair follows sum(OutTotAmt)
        /// (CrAmt), and each handler zeroes the totals before its loop.
        /// </summary>
        private double d1Amt = 0;
        private double d1tAmt = 0;
        private double d2Amt = 0;
        private double d2tAmt = 0;
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AccReportForm_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Copies the current grid into GlobalVariables.DataValues below the width and alignment
        /// rows prepared by the last report, then produces the HTML output.
        /// </summary>
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            // Returns with no output until a report has set the heading. buttonACBalance and
            // buttonAcwiseReport clear the heading, so their grids produce nothing here.
            if (GlobalVariables.PrintHeadingVar.Equals("")) return;
            // Condition for excess lines in printing
            GlobalVariables.NoLinesVar = Int32.Parse(comboBoxLines.Text);
           

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = Int32.Parse(d1);


            // Receives the parsed value of numeric cells in right-aligned columns.
            double n = 0;
            // Row 2 of the array holds the header texts. Rows 0 and 1 (widths and alignments) were
            // filled by the report handler, which also sized the array.
            for (int j = 0; j <= colVar; j++)
            {
                GlobalVariables.DataValues[2, j] = dataGridView1.Columns[j].HeaderText.ToString();
            }

            // Grid row i goes to array row i + 3. Example: 3 records plus a total give RowCount 5
            // and rowVar 3, so array rows 3 to 6 of the 8 allocated are used.
            for (int i = 0; i <= rowVar; i++)
            {
                for (int j = 0; j <= colVar; j++)
                {
                    // Null cells are skipped and leave null in the array, such as the unlabelled
                    // cells of the total row.
                    if (dataGridView1.Rows[i].Cells[j].Value != null)
                    {
                        // In right-aligned columns, numeric text is reformatted. Text that fails
                        // to parse, such as the empty string written for zero amounts, is copied
                        // unchanged.
                        if (GlobalVariables.DataValues[1, j] == "right")
                        {
                            // The grid text carries group commas from the hi-IN formatting, e.g.
                            // "12,34,567.50". This TryParse overload uses the current culture with
                            // thousands separators allowed.
                            bool success = Double.TryParse(dataGridView1.Rows[i].Cells[j].Value.ToString(), out n);
                            if (success == false) GlobalVariables.DataValues[i + 3, j] = dataGridView1.Rows[i].Cells[j].Value.ToString();
                            else GlobalVariables.DataValues[i + 3, j] = n.ToString("##,##,##0.00");
                        }
                        else
                        {
                            GlobalVariables.DataValues[i + 3, j] = dataGridView1.Rows[i].Cells[j].Value.ToString();
                        }
                    }
                }
            }
            // Int32.Parse throws if the combo text is not a whole number. The combo accepts typed
            // text as well as the listed values 20 to 35.
            GlobalVariables.NoLinesVar = Int32.Parse(comboBoxLines.Text);

            // The array passed on follows the report's layout: widths, alignments, headers, then
            // data from row 3, bounded by colVar and rowVar.
            ClassHTMLFile hfObj = new ClassHTMLFile();
            hfObj.HTMLFile(colVar,  rowVar);

        }

        /// <summary>
        /// Sets the From date to 1 April of the current April-to-March year. From January to March
        /// the year is lowered by one: on 15 Feb 2025 the result is 01/Apr/2025 minus a year, i.e.
        /// 01/Apr/2024, while on 10 Jun 2025 it is 01/Apr/2025.
        /// </summary>
        private void ButtonB1_Click(object sender, EventArgs e)
        {
            // If Month is January , February, March then year will be decreased by 1
            int Month = System.DateTime.Now.Month;
            int Year = System.DateTime.Now.Year;
            switch (Month)
            {
                case 1:
                case 2:
                case 3:
                    Year--;
                    break;
                default:
                    break;
            }

            // The string is parsed with the current culture, which must recognise the month
            // abbreviation "Apr".
            string str = "01/Apr/" + Year.ToString("0000");
            dateTimePicker1.Value = System.DateTime.Parse(str);


        }
        /// <summary>
        /// Moves the From date to the first day of the previous month, rolling January back to
        /// December of the year before; 20 Jan 2025 becomes 1 Dec 2024. A result before the
        /// picker's MinDate of 1 Jan 2018 throws.
        /// </summary>
        private void ButtonMm_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value.Month == 1) dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year - 1, 12, 1);
            else dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, (dateTimePicker1.Value.Month - 1), 1);
        }
        /// <summary>
        /// Moves to the first day of the next month, rolling December over to January; 5 Dec 2024
        /// becomes 1 Jan 2025. A result past the MaxDate of 31 Dec 2050 throws.
        /// </summary>
        private void ButtonMp_Click(object sender, EventArgs e)
        {

            if (dateTimePicker1.Value.Month == 12) dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year + 1, 1, 1);
            else dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, (dateTimePicker1.Value.Month + 1), 1);

        }
        /// <summary>
        /// Resets the From date to the current date and time.
        /// </summary>
        private void ButtonC1_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = System.DateTime.Now;
        }

        /// <summary>
        /// Account transactions report: one row per BillDetailTab line with billtranType 3 or 4 in
        /// the period, ordered by billdate and then RowNo, with no grouping.
        /// </summary>
        private void ButtonStockRepD1_Click(object sender, EventArgs e)
        {
            // DataGridInitD1 rebuilds six columns and clears ClickVar and the totals. Its headers
            // put CrAmt before DbAmt, so the next two lines swap them to match the order this
            // query fills.
            DataGridInitD1();
            dataGridView1.Columns[4].HeaderText = "DbAmt";
            dataGridView1.Columns[5].HeaderText = "CrAmt";

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = Int32.Parse(d1);

            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = Int32.Parse(d2);
            d1tAmt = 0; d2tAmt = 0;
            byte col = 0;
            
         

            // Closing first keeps Open from throwing when an earlier handler left the connection
            // open.
            if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            Conn.Open();
            // GlobalVariables.DateSqlVar is inserted verbatim as the TranDate expression. The date
            // bounds are plain integers compared with billdate.
            OleDbCommand cmd = new OleDbCommand("Select BillNo as TranNo," + GlobalVariables.DateSqlVar + " as TranDate,FromAcName as FromAc, ToAcName as ToAc,inTotAmt as DbAmt, OutTotAmt as CrAmt from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and (billtranType=3 or billtranType=4) order by billdate,RowNo", Conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {

                // Growing the grid by one row and writing at RowCount - 2 puts the first record at
                // index 0 (RowCount goes from 1 to 2) and keeps the bottom row of the grid
                // unwritten.
                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;
                
                dataGridView1.Rows[PresentRow].Cells[0].Value = reader["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = reader["TranDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = reader["FromAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = reader["ToAc"].ToString();
               
                col = 4;               
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["DbAmt"].ToString();
                // The amount passes through the cell as text before Double.Parse, so the field
                // must come back as a number; an empty value makes Double.Parse throw.
                d1Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d1tAmt = d1tAmt + d1Amt;
                // Zero shows as an empty cell, and other values use hi-IN grouping, e.g. 1234567.5
                // becomes "12,34,567.50". The value has already been added to the total by this
                // point.
                if (d1Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d1Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
                
                col = 5;
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["CrAmt"].ToString();
                d2Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d2tAmt = d2tAmt + d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d2Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

            }
            Conn.Close();

            // Total Row
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            // The total row has its label in column 3 and the totals in columns 4 and 5 in the
            // same hi-IN format. Unlike the data cells, zero totals show as "0.00" rather than
            // blank.
            PresentRow = dataGridView1.RowCount - 2;

            dataGridView1.Rows[PresentRow].Cells[3].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[4].Value = d1tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[5].Value = d2tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
         
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;

            // Right-aligns the two amount columns once they are filled.
            DataGridInitD2();

            // Sets the print layout for six columns. Row 0 holds the widths in percent (together
            // 90%), and row 1 sets the four text columns left and the two amounts right.
            // ButtonPrint_Click relies on the array allocated here, RowCount + 3 rows by colVar +
            // 1 columns.
            colVar = 5;
            GlobalVariables.PrintHeadingVar = "Account Transaction Report     From Date : " 
                + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + 
                dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            
            // Points at the total row, the last row that was written.
            rowVar = dataGridView1.RowCount - 2;

            int MaxRow = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[MaxRow, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "30%";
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

        private void Button1_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Passes the grid as displayed to ClassExcelFile, together with releaseObject for
        /// releasing COM objects.
        /// </summary>
        private void ButtonExcel_Click(object sender, EventArgs e)
        {
            ClassExcelFile xfObj = new ClassExcelFile();
            xfObj.ExcelFile(dataGridView1, releaseObject);
        }

        /// <summary>
        /// Releases one COM object's runtime wrapper through Marshal.ReleaseComObject. Any
        /// exception, such as the ArgumentException raised for a non-COM object, is swallowed, and
        /// GC.Collect runs in every case from the finally block.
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
        /// All transactions report: every bill type in the period, with amounts summed per BillNo,
        /// BillDate, FromAcName and ToAcName. A bill with lines of 500 and 700 for the same account
        /// pair therefore shows as one row with DbAmt 1,200.00.
        /// </summary>
        private void buttonAllTran_Click(object sender, EventArgs e)
        {
            DataGridInitD1();
            dataGridView1.Columns[4].HeaderText = "DbAmt";
            dataGridView1.Columns[5].HeaderText = "CrAmt";

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = Int32.Parse(d1);

            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = Int32.Parse(d2);
            d1tAmt = 0; d2tAmt = 0;
            byte col = 0;



            if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            Conn.Open();
            // The DateSqlVar expression sits in a grouped select, so it must be valid alongside
            // the GROUP BY list that includes BillDate.
            OleDbCommand cmd = new OleDbCommand("Select BillNo as TranNo," + GlobalVariables.DateSqlVar + " as TranDate,FromAcName as FromAc, ToAcName as ToAc, sum(inTotAmt) as DbAmt, Sum(OutTotAmt) as CrAmt from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) group by BillNo,BillDate,FromAcName, ToAcName  order by billdate", Conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {

                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;

                dataGridView1.Rows[PresentRow].Cells[0].Value = reader["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = reader["TranDate"].ToString();                
                dataGridView1.Rows[PresentRow].Cells[2].Value = reader["FromAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = reader["ToAc"].ToString();

                col = 4;
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["DbAmt"].ToString();
                d1Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d1tAmt = d1tAmt + d1Amt;
                if (d1Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d1Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

                col = 5;
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["CrAmt"].ToString();
                d2Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d2tAmt = d2tAmt + d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d2Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

            }
            Conn.Close();

            // Total Row
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            // The total row's label and totals are placed as in the account transactions report
            // and shaded LightCyan.
            PresentRow = dataGridView1.RowCount - 2;

            dataGridView1.Rows[PresentRow].Cells[3].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[4].Value = d1tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[5].Value = d2tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));


            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;

            DataGridInitD2();

            // Same six-column print layout and alignments as the account transactions report.
            colVar = 5;
            GlobalVariables.PrintHeadingVar = "All Transaction Report     From Date : "
                + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " +
                dateTimePicker2.Value.ToString("dd / MMM / yyyy");

            rowVar = dataGridView1.RowCount - 2;

            int MaxRow = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[MaxRow, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "30%";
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
        /// Per-account balance over the period, grouped by FromAcName across every bill type. DbAmt
        /// is sum(inTotAmt), CrAmt is sum(OutTotAmt) and BalanceAmt is their difference, so 8,000
        /// in and 3,000 out give 5,000.00.
        /// </summary>
        private void buttonACBalance_Click(object sender, EventArgs e)
        {
            // Clears the drill-down flag and the print heading. This handler sets no DataValues
            // layout, so ButtonPrint_Click returns without output for this grid.
            ClickVar = 0;
            GlobalVariables.PrintHeadingVar = "";
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = Int32.Parse(d1);

            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = Int32.Parse(d2);
            d1tAmt = 0; d2tAmt = 0;


            // Detaching any data source lets ColumnCount and RowCount be set directly. RowCount 1
            // leaves only the bottom row before records are appended.
            dataGridView1.DataSource = null;
            dataGridView1.ColumnCount = 6;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "AccountName";                        
            dataGridView1.Columns[1].HeaderText = "DbAmt";
            dataGridView1.Columns[2].HeaderText = "CrAmt";
            dataGridView1.Columns[3].HeaderText = "BalanceAmt";
         

            dataGridView1.Columns[0].Width = 320;            
            dataGridView1.Columns[1].Width = 140;            
            dataGridView1.Columns[2].Width = 140;
            dataGridView1.Columns[3].Width = 200;
                        
            d1tAmt = 0; d2tAmt = 0;
            double TotBalAmt = 0;
            byte col = 0;

            if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select FromAcName as AccountName, sum(inTotAmt) as DbAmt, sum(OutTotAmt) as CrAmt, (sum(inTotAmt) - sum(OutTotAmt)) as BalanceAmt   from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + ")  group by fromacname  order by FromAcName", Conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {

                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;
                
                dataGridView1.Rows[PresentRow].Cells[0].Value = reader["AccountName"].ToString();
               
                
                 col = 1;
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["DbAmt"].ToString();
                d1Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d1tAmt = d1tAmt + d1Amt;
                if (d1Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d1Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
                
                col = 2;
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["CrAmt"].ToString();
                d2Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d2tAmt = d2tAmt + d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d2Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

                col = 3;
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["BalanceAmt"].ToString();
                // d2Amt is reused for the balance only after its credit value has been added to
                // d2tAmt, so the credit total is not affected. TotBalAmt sums the per-account
                // balances.
                d2Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                TotBalAmt = TotBalAmt + d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d2Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

            }
            Conn.Close();
            
            // Total Row
            dataGridView1.RowCount = dataGridView1.RowCount + 2;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[0].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[1].Value = d1tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[2].Value = d2tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[3].Value = TotBalAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

            // Set Alignment for amount columns
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }

        /// <summary>
        /// Customer balance report. It works like the account balance but is limited to
        /// billtrantype 2 or 3, shows CrAmt before DbAmt and computes BalanceAmt as sum(outTotAmt)
        /// - sum(inTotAmt), so 5,000 out and 3,000 in give 2,000.00.
        /// </summary>
        private void buttonCustwise_Click(object sender, EventArgs e)
        {
            ClickVar = 0;
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = Int32.Parse(d1);

            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = Int32.Parse(d2);
            d1tAmt = 0; d2tAmt = 0;


            dataGridView1.DataSource = null;
            dataGridView1.ColumnCount = 6;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "AccountName";
            dataGridView1.Columns[1].HeaderText = "CrAmt";
            dataGridView1.Columns[2].HeaderText = "DbAmt";
            dataGridView1.Columns[3].HeaderText = "BalanceAmt";


            dataGridView1.Columns[0].Width = 320;
            dataGridView1.Columns[1].Width = 140;
            dataGridView1.Columns[2].Width = 140;
            dataGridView1.Columns[3].Width = 200;

            d1tAmt = 0; d2tAmt = 0;
            double TotBalAmt = 0;
            byte col = 0;

            if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select FromAcName as AccountName, sum(inTotAmt) as DbAmt, sum(OutTotAmt) as CrAmt, (sum(outTotAmt) - sum(inTotAmt)) as BalanceAmt   from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + ") and (billtrantype=2 or billtrantype=3)  group by fromacname  order by FromAcName", Conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {

                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;

                dataGridView1.Rows[PresentRow].Cells[0].Value = reader["AccountName"].ToString();

                // Column 1 takes CrAmt, totalled in d2tAmt, and column 2 takes DbAmt, totalled in
                // d1tAmt. This is why the total row writes d2tAmt before d1tAmt.
                col = 1;
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["CrAmt"].ToString();
                d2Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d2tAmt = d2tAmt + d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d2Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
                
                col = 2;
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["DbAmt"].ToString();
                d1Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d1tAmt = d1tAmt + d1Amt;
                if (d1Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d1Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
                                

                col = 3;
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["BalanceAmt"].ToString();
                d2Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                TotBalAmt = TotBalAmt + d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d2Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

            }
            Conn.Close();

            // Total Row
            dataGridView1.RowCount = dataGridView1.RowCount + 2;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[0].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[1].Value = d2tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[2].Value = d1tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[3].Value = TotBalAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

            // Set Alignment for amount columns
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Four-column print layout: the name column takes 40% and is left-aligned, and the
            // three amounts are right-aligned. rowVar is the total row's index, so the blank
            // separator row reaches DataValues as nulls.
            colVar = 3;
            GlobalVariables.PrintHeadingVar = "Customer Balance Report     From Date : "
                + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " +
                dateTimePicker2.Value.ToString("dd / MMM / yyyy");



            rowVar = dataGridView1.RowCount - 2;

            int MaxRow = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[MaxRow, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "40%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "10%";
            GlobalVariables.DataValues[0, 3] = "20%";

            GlobalVariables.DataValues[1, 0] = "left";
            for (int j = 1; j <= colVar; j++)
            {
                GlobalVariables.DataValues[1, j] = "right";
            }
        }

        /// <summary>
        /// Drill-down handler. A click on a row of the account list shows that account's
        /// transactions with credit and debit totals and a balance row.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {


            // Header clicks arrive with RowIndex -1.
            if (e.RowIndex == -1) return;
            if (ClickVar==0) return;
            // In the account list, column 1 holds CustCode, which is parsed here as the account
            // number.
            int AcNo = Int32.Parse(dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString());
            
            // DataGridInitD1 sets ClickVar to 0, so clicks on the transaction rows do not drill
            // again until the account list is reloaded. Its CrAmt, DbAmt header order is kept
            // here.
            DataGridInitD1();

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = Int32.Parse(d1);

            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = Int32.Parse(d2);
            d1tAmt = 0; d2tAmt = 0;
            byte col = 0;


            if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Matches bills where the account appears as either custcode or toacNo, summed per
            // bill and account pair, ordered by date and then bill number.
            OleDbCommand cmd = new OleDbCommand("Select BillNo as TranNo," + GlobalVariables.DateSqlVar + " as TranDate,FromAcName as FromAc, ToAcName as ToAc,sum(inTotAmt) as DbAmt, sum(OutTotAmt) as CrAmt from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and (custcode=" + AcNo.ToString() + " or toacNo=" + AcNo.ToString() + ") group by BillNo,BillDate,FromAcName, ToAcName  order by billdate,BillNo", Conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {

                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;

                dataGridView1.Rows[PresentRow].Cells[0].Value = reader["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = reader["TranDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = reader["FromAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = reader["ToAc"].ToString();

                col = 4;
                // Column 4 takes CrAmt, totalled in d2tAmt, and column 5 takes DbAmt, totalled in
                // d1tAmt, matching the headers from DataGridInitD1.
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["CrAmt"].ToString();
                d2Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d2tAmt = d2tAmt + d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d2Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

                col = 5;
                dataGridView1.Rows[PresentRow].Cells[col].Value = reader["DbAmt"].ToString();
                d1Amt = Double.Parse(dataGridView1.Rows[PresentRow].Cells[col].Value.ToString());
                d1tAmt = d1tAmt + d1Amt;
                if (d1Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[col].Value = ""; else dataGridView1.Rows[PresentRow].Cells[col].Value = d1Amt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

            }
            Conn.Close();

            // Total Row
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            PresentRow = dataGridView1.RowCount - 2;

            dataGridView1.Rows[PresentRow].Cells[3].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[4].Value = d2tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[5].Value = d1tAmt.ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));


            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;

            // Balance row
            dataGridView1.RowCount = dataGridView1.RowCount + 1;
            // The balance row shows the credit total minus the debit total in column 5, in red on
            // LightCyan. Credits of 10,000 and debits of 4,500 give 5,500.00, and a larger debit
            // total shows with a minus sign.
            PresentRow = dataGridView1.RowCount - 2;

            dataGridView1.Rows[PresentRow].Cells[3].Value = "Balance Amount";
            dataGridView1.Rows[PresentRow].Cells[4].Value = "";
            dataGridView1.Rows[PresentRow].Cells[5].Value = (d2tAmt-d1tAmt).ToString("#,0.00", System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));


            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;
            dataGridView1.Rows[PresentRow].DefaultCellStyle.ForeColor = Color.Red;
            DataGridInitD2();

            // Focus moves to the account list button once the grid is rebuilt.
            buttonAcwiseReport.Focus();

            // Printing code
            colVar = 5;
            GlobalVariables.PrintHeadingVar = "Customer Transaction Report     From Date : "
                + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " +
                dateTimePicker2.Value.ToString("dd / MMM / yyyy");

            // Points at the balance row, so both the total and the balance rows go to the print
            // output.
            rowVar = dataGridView1.RowCount - 2;

            int MaxRow = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[MaxRow, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "30%";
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

        private void button1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Account list: every AccountTab row ordered by CustName, with the name in column 0 and
        /// CustCode in column 1, which the drill-down reads.
        /// </summary>
        private void buttonAcwiseReport_Click(object sender, EventArgs e)
        {
            // Turns on the drill-down and clears the print heading, so Print returns without
            // output while the list is shown.
            ClickVar = 1;
            GlobalVariables.PrintHeadingVar = "";

            dataGridView1.DataSource = null;
            // Setting ColumnCount to 2 drops the extra columns left by a previous report.
            dataGridView1.ColumnCount = 2;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "AcNo";
            dataGridView1.Columns[1].HeaderText = "AcName";
            

            dataGridView1.Columns[0].Width = 400;
            dataGridView1.Columns[1].Width = 120;
                        

            
            if (Conn.State == System.Data.ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select CustName,CustCode from AccountTab   Order by CustName", Conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {

                dataGridView1.RowCount = dataGridView1.RowCount + 1;
                PresentRow = dataGridView1.RowCount - 2;

                dataGridView1.Rows[PresentRow].Cells[0].Value = reader["CustName"].ToString();
               
                dataGridView1.Rows[PresentRow].Cells[1].Value = reader["CustCode"].ToString();
               
            }
            Conn.Close();

        }
        /// <summary>
        /// Sets widths for five columns and right-aligns columns 2 to 4. The grid must already have
        /// at least five columns.
        /// </summary>
        private void DataGridInit()
        {
            dataGridView1.Columns[0].Width = 140;
            dataGridView1.Columns[1].Width = 400;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;

            // Set Alignment for amount columns
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Resets the grid to the six-column transaction layout with no data rows and hidden row
        /// headers, and clears ClickVar and the totals. The transaction reports and the drill-down
        /// call it before filling.
        /// </summary>
        private void DataGridInitD1()
        {
            ClickVar = 0;
            d1tAmt = 0; d2tAmt = 0;


            dataGridView1.DataSource = null;
            dataGridView1.ColumnCount = 6;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "TranNo";
            dataGridView1.Columns[1].HeaderText = "TranDate";            
            dataGridView1.Columns[2].HeaderText = "FromAc";
            dataGridView1.Columns[3].HeaderText = "ToAc";
            dataGridView1.Columns[4].HeaderText = "CrAmt";
            dataGridView1.Columns[5].HeaderText = "DbAmt";
            

            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 120;                        
            dataGridView1.Columns[2].Width = 220;
            dataGridView1.Columns[3].Width = 220;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 120;            
            dataGridView1.RowHeadersVisible = false;
        }

        /// <summary>
        /// Sets a grouped two-decimal format and right alignment on amount columns 4 and 5. It
        /// assumes the six-column layout from DataGridInitD1.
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
