/*
 * Builds admin reports in one grid from an OleDb database: stock value, transactions between two
 * dates, sales profit per bill or per line, and a list of accounts. Clicking an account in that
 * list opens its ledger. Each report clears the grid, reads rows through the shared connection
 * Conn, and either fills cells itself or binds a DataTable. All reports except the account list
 * end with a light-cyan total row. The date pickers become yyyyMMdd integers that are compared
 * with billdate in the SQL. Only the all-transactions report fills GlobalVariables.DataValues and
 * PrintHeadingVar, so Print writes HTML only after it, while the Excel button exports whatever the
 * grid holds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace GeneralInventoryGSTBilling
{
    public partial class Admin1Report : Form
    {
        private DataGridView dataGridView1;
        private Button buttonAcwiseReport;
        private Button buttonClose;
        private Button buttonPrint;
        private Button buttonC1;
        private Button buttonMp;
        private Button buttonMm;
        private Button buttonB1;
        private Button buttonStockRepD1;
        private DateTimePicker dateTimePicker2;
        private Label label1;
        private DateTimePicker dateTimePicker1;
        private Label label2;
        private Button buttonExcel;
        private Button buttonAllTran;
        private Button button1;
        private Button buttonSalesProfit;
        private Button buttonProfitdetails;
        /// <summary>
        /// Line-count choice whose text Print parses as an integer; it offers 20 to 35 and starts
        /// at 25.
        /// </summary>
        private ComboBox comboBoxLines;

        /// <summary>
        /// Set to 1 only by the account list. dataGridView1_CellContentClick ignores clicks while
        /// it is 0, and every other report and the drill-down itself set it back to 0.
        /// </summary>
        byte ClickVar = 0;
        /// <summary>
        /// Index of the last grid column and of the last filled grid row that Print copies. Only
        /// the all-transactions report sets them, to 5 and to the row index of its total row.
        /// </summary>
        int colVar = 0;
        int rowVar = 0;

        /// <summary>
        /// One connection shared by every report. Each handler closes it if it is open, opens it,
        /// reads, and closes it again, so only one report query runs on it at a time.
        /// </summary>
        OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);
        /// <summary>
        /// Date strings built as yyyyMMdd from the pickers, then parsed into the integer bounds
        /// below.
        /// </summary>
        string d1 = "", d2 = "";
        /// <summary>
        /// FromDateValueVar and ToDateValueVar are the inclusive billdate bounds. PresentRow is the
        /// grid row being written, always RowCount - 2 because the last grid row is the empty
        /// new-row placeholder.
        /// </summary>
        int FromDateValueVar = 0,ToDateValueVar=0,PresentRow=0;
        /// <summary>
        /// Per-row amounts and running totals reused by the transaction and profit reports; each of
        /// those reports resets the totals before reading.
        /// </summary>
        double d1Amt = 0, d1tAmt = 0, d2Amt = 0, d2tAmt = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Every control is created in InitializeComponent, so all handlers below depend on it
        /// having run first.
        /// </summary>
        public Admin1Report()
        {
            InitializeComponent();
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies the grid into GlobalVariables.DataValues for ClassHTMLFile. Row 0 holds column
        /// widths, row 1 alignments, row 2 headers, and row 3 onward the cell texts.
        /// </summary>
        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            // An empty heading means the grid did not come from the all-transactions report, whose
            // widths and alignments rows 0 and 1 were built for, so nothing is printed.
            if (GlobalVariables.PrintHeadingVar.Equals("")) return;

            // The text must parse as an integer; typing anything else into the combo box makes
            // int.Parse throw.
            GlobalVariables.NoLinesVar = int.Parse(comboBoxLines.Text);

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);

            double i;
            ClassHTMLFile HTMLFormObject;

            // Headers go to row 2, columns 0 through colVar inclusive.
            for (int j = 0; j <= colVar; j++)
                GlobalVariables.DataValues[2, j] = dataGridView1.Columns[j].HeaderText.ToString();

            // Grid row j lands in array row j + 3. With rowVar = RowCount - 2, the last row used
            // is RowCount + 1, within the RowCount + 3 rows allocated.
            for (int j = 0; j <= rowVar; j++)
                for (int k = 0; k <= colVar; k++)
                {
                    // Null cells leave their array slot null. Right-aligned cells whose text
                    // parses as a number are rewritten with two decimals, e.g. 1500 gives 1,500.00
                    // under a culture grouping by thousands. Text that does not parse, and every
                    // left-aligned cell, is copied as it stands.
                    if (dataGridView1.Rows[j].Cells[k].Value != null)
                        if (GlobalVariables.DataValues[1, k] == "right")
                        {
                            bool B = double.TryParse(dataGridView1.Rows[j].Cells[k].Value.ToString(), out i);
                            if (!B) GlobalVariables.DataValues[j + 3, k] = dataGridView1.Rows[j].Cells[k].Value.ToString();
                            else GlobalVariables.DataValues[j + 3, k] = i.ToString("##,##,##0.00");
                        }
                        else
                        {
                            GlobalVariables.DataValues[j + 3, k] = dataGridView1.Rows[j].Cells[k].Value.ToString();
                        }
                }
            // Hands the last column and last row indices to the HTML writer, which reads the
            // filled DataValues.
            HTMLFormObject = new ClassHTMLFile();
            HTMLFormObject.HTMLFile(colVar, rowVar);
        }

        /// <summary>
        /// Sets the From date to 1 April of the current financial year. In January to March the
        /// year is the previous one, so month 2 of year Y gives 01/Apr/(Y-1), while month 4 or
        /// later keeps year Y.
        /// </summary>
        private void ButtonB1_Click(object sender, EventArgs e)
        {
            int m1 = DateTime.Now.Month, y1 = DateTime.Now.Year;
            if (m1 == 1 || m1 == 2 || m1 == 3) y1--;
            string D1 = "01/Apr/" + y1.ToString("0000");
            dateTimePicker1.Value = DateTime.Parse(D1);
        }

        /// <summary>
        /// Moves the From date to the first day of the previous month, and month 1 wraps to
        /// December of the year before. Both branches reset the day to 1, so any day within a month
        /// gives the same result. The result must stay within the picker's MinDate and MaxDate.
        /// </summary>
        private void ButtonMm_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value.Month == 1) dateTimePicker1.Value = new DateTime((dateTimePicker1.Value.Year - 1), 12, 1);
            else dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, (dateTimePicker1.Value.Month - 1), 1);
        }

        /// <summary>
        /// Moves the From date to the first day of the next month, and month 12 wraps to January of
        /// the following year.
        /// </summary>
        private void ButtonMp_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value.Month == 12) dateTimePicker1.Value = new DateTime((dateTimePicker1.Value.Year + 1),1,1);
            else dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, (dateTimePicker1.Value.Month + 1), 1);
        }

        /// <summary>
        /// Resets the From date to the current date and time.
        /// </summary>
        private void ButtonC1_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Now;
        }

        /// <summary>
        /// Stock value report: per product, purchased minus sold quantity over bill types 1 and 2,
        /// priced at the highest purchase price seen. For pqty 10, sqty 4 and max pPrice 50, the
        /// row shows Stock 6 and StockValue 300.
        /// </summary>
        private void ButtonStockRepD1_Click(object sender, EventArgs e)
        {
            ClickVar = 0;
            GlobalVariables.PrintHeadingVar = "";
            // Unbinding comes first because a bound grid rejects direct changes to RowCount and
            // ColumnCount. ColumnCount 0 drops the old columns so that the bound table defines the
            // new ones.
            dataGridView1.DataSource = null;
            dataGridView1.RowCount = 1; dataGridView1.ColumnCount = 0;

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbDataAdapter MyCommand1 = new OleDbDataAdapter("Select ProdCode, ProdName, (sum(pqty)-sum(sqty) ) as Stock, max(pPrice) as Price,   ((sum(pqty)-sum(sqty)) * max(pPrice)) as StockValue  from BillDetailTab where (billtrantype=1 or billtrantype=2) group by prodcode,prodname order by Prodcode", Conn);
            DataTable DTable = new DataTable();
            MyCommand1.Fill(DTable);
            Conn.Close();

            // The filter "True" selects every row. With no rows or only null values, Compute
            // returns DBNull, which becomes 0.
            object sumVar = DTable.Compute("Sum(StockValue)", "True");
            double totalStockValue = Convert.IsDBNull(sumVar) ? 0 : Convert.ToDouble(sumVar);
            // The total row leaves ProdCode, Stock and Price null, puts a label under ProdName and
            // the sum under StockValue.
            DataRow dr = DTable.NewRow();
            dr[1] = "Total Amount: ";
            dr[4] = totalStockValue;
            DTable.Rows.Add(dr);


            // Binding happens after the total row is added, so that row shows last among the data
            // rows.
            dataGridView1.DataSource = DTable;
            MyCommand1.Dispose();

            // Column indices follow the SELECT order: 0 ProdCode, 1 ProdName, 2 Stock, 3 Price, 4
            // StockValue.
            dataGridView1.Columns[0].Width = 140;
            dataGridView1.Columns[1].Width = 400;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;

            // Only Price and StockValue get two-decimal formatting; Stock keeps its raw value.
            dataGridView1.Columns[3].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[4].DefaultCellStyle.Format = string.Format("##,##,###.00");

            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // RowCount - 2 is the appended total row, since the last grid row is the new-row
            // placeholder.
            dataGridView1.Rows[dataGridView1.RowCount - 2].DefaultCellStyle.BackColor = Color.LightCyan;


        }

        private void Button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Exports the current grid through ClassExcelFile and passes releaseObject, which releases
        /// a COM object handed to it.
        /// </summary>
        private void ButtonExcel_Click(object sender, EventArgs e)
        {
            ClassExcelFile xfObj = new ClassExcelFile();
            xfObj.ExcelFile(dataGridView1, releaseObject);
        }

        /// <summary>
        /// Releases the runtime wrapper of a COM object. Any exception is swallowed, and a full
        /// garbage collection runs in every case.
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
        /// All-transactions report: one row per bill in the date range, summing inTotAmt as DbAmt
        /// and OutTotAmt as CrAmt, followed by a total row. It is the only report that prepares the
        /// data Print needs.
        /// </summary>
        private void buttonAllTran_Click(object sender, EventArgs e)
        {
            DataGridInitD1();

            // yyyyMMdd as an integer, e.g. year Y, month 3, day 5 gives Y0305, so numeric order
            // matches date order and both bounds are inclusive.
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);

            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);

            d1tAmt = 0;
            d2tAmt = 0;
            byte j = 0;

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // The date column comes from the SQL expression in GlobalVariables.DateSqlVar. Because
            // BillDate, FromAcName and ToAcName are also grouped on, a bill whose lines carry
            // different account pairs yields one row per pair.
            OleDbCommand MyCommand2 = new OleDbCommand("Select BillNo as TranNo,"+
                GlobalVariables.DateSqlVar+" as TranDate,FromAcName as FromAc, ToAcName as ToAc, "+
                "sum(inTotAmt) as DbAmt, Sum(OutTotAmt) as CrAmt from BillDetailTab where " +
                "(billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " +
                ToDateValueVar.ToString() + " ) group by BillNo,BillDate,FromAcName, ToAcName " +
                " order by billdate", Conn);
            OleDbDataReader MyReader2 = MyCommand2.ExecuteReader();
            while (MyReader2.Read())
            {
                // Raising RowCount inserts a row before the placeholder, and that row is then
                // RowCount - 2.
                dataGridView1.RowCount += 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = MyReader2["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = MyReader2["TranDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = MyReader2["FromAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = MyReader2["ToAc"].ToString();
                j = 4;
                dataGridView1.Rows[PresentRow].Cells[j].Value = MyReader2["DbAmt"].ToString();
                // The amount is parsed back from the cell text and added to the running total
                // before the cell is reformatted. Zero shows as an empty cell; other amounts use
                // hi-IN grouping, e.g. 1234567 as 12,34,567.00.
                d1Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[j].Value.ToString());
                d1tAmt += d1Amt;
                if (d1Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[j].Value = "";
                else dataGridView1.Rows[PresentRow].Cells[j].Value = d1Amt.ToString("#,0.00",
                    System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

                j = 5;
                dataGridView1.Rows[PresentRow].Cells[j].Value = MyReader2["CrAmt"].ToString();
                 d2Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[j].Value.ToString());
                d2tAmt += d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[j].Value = "";
                else dataGridView1.Rows[PresentRow].Cells[j].Value = d2Amt.ToString("#,0.00",
                    System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            }
            Conn.Close();
            // Total row: a label under ToAc and both column sums, formatted like the data rows.
            dataGridView1.RowCount += 1;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[3].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[4].Value = d1tAmt.ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[5].Value = d2tAmt.ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;

            // Right-aligns the two amount columns after they are filled.
            DataGridInitD2();
            // colVar 5 means six printable columns, and rowVar points at the total row so that it
            // is printed too.
            colVar = 5;
            GlobalVariables.PrintHeadingVar = "Sales Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") +
                "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");

            rowVar = dataGridView1.RowCount - 2;
            // The three extra rows hold widths, alignments and headers ahead of the data; the six
            // widths add up to 80%.
            GlobalVariables.DataValues = new string[(dataGridView1.RowCount + 3), (colVar + 1)];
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
            // Right alignment on columns 4 and 5 tells Print to reformat their numeric text.
            for (int k = 4; k <= colVar; k++) GlobalVariables.DataValues[1, k] = "right";
        }

        /// <summary>
        /// Drill-down from the account list: clicking a cell in an account row shows that account's
        /// bill lines in the date range, where the code matches either custcode or toacNo. Totals
        /// and a balance row follow.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row.
            if (e.RowIndex == -1) return;
            if (ClickVar == 0) return;
            int acId;

 
            // Column 1 of the account list holds CustCode, which must parse as an integer.
            acId = int.Parse(dataGridView1.Rows[e.RowIndex].Cells[1].Value.ToString());



            // Replaces the account list, which is why the account code is read beforehand.
            DataGridInitD1();

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);

            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);

            d1tAmt = 0;
            d2tAmt = 0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Unlike the all-transactions report, rows are not grouped, so each bill line appears
            // separately, ordered by date and then RowNo.
            OleDbCommand MyCommand2 = new OleDbCommand("Select BillNo as TranNo," +
                GlobalVariables.DateSqlVar + " as TranDate,FromAcName as FromAc, ToAcName as ToAc," + 
                "inTotAmt as DbAmt, OutTotAmt as CrAmt from BillDetailTab where " +
            "(billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " +
            ToDateValueVar.ToString() + " ) and (custcode=" + acId.ToString() + " or toacNo=" + acId.ToString() + ")  order by billdate,RowNo", Conn);
            OleDbDataReader MyReader2 = MyCommand2.ExecuteReader();
            while (MyReader2.Read())
            {
                dataGridView1.RowCount += 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = MyReader2["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = MyReader2["TranDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = MyReader2["FromAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[3].Value = MyReader2["ToAc"].ToString();
                dataGridView1.Rows[PresentRow].Cells[4].Value = MyReader2["DbAmt"].ToString();
                d1Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[4].Value.ToString());
                d1tAmt += d1Amt;
                if (d1Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[4].Value = "";
                else dataGridView1.Rows[PresentRow].Cells[4].Value = d1Amt.ToString("#,0.00",
                    System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
                
                dataGridView1.Rows[PresentRow].Cells[5].Value = MyReader2["CrAmt"].ToString();
                d2Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[5].Value.ToString());
                d2tAmt += d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[5].Value = "";
                else dataGridView1.Rows[PresentRow].Cells[5].Value = d2Amt.ToString("#,0.00",
                    System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            }
            Conn.Close();
            dataGridView1.RowCount += 1;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[3].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[4].Value = d1tAmt.ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[5].Value = d2tAmt.ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;

            // Balance is credits minus debits: a DbAmt total of 500 and a CrAmt total of 800 give
            // 300.00 under CrAmt, and a negative result shows with a minus sign.
            dataGridView1.RowCount += 1;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[3].Value = "Balance Amount";
            dataGridView1.Rows[PresentRow].Cells[4].Value = "";
            dataGridView1.Rows[PresentRow].Cells[5].Value = (d2tAmt-d1tAmt).ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;
            // Clearing the flag stops later clicks on ledger rows from being read as account
            // codes.
            ClickVar = 0;
            DataGridInitD2();
        }

        /// <summary>
        /// Sales profit per bill over bill type 2 lines only: cost sQty*pPrice, sales sQty*sPrice
        /// and their difference, summed per bill. A line with sQty 3, pPrice 40 and sPrice 50 adds
        /// 120, 150 and 30.
        /// </summary>
        private void buttonSalesProfit_Click(object sender, EventArgs e)
        {
            ClickVar = 0;
            GlobalVariables.PrintHeadingVar = "";
            dataGridView1.DataSource = null;
            // RowCount 1 leaves only the new-row placeholder, and rows are added before it as the
            // reader advances.
            dataGridView1.ColumnCount = 5;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "TranNo";
            dataGridView1.Columns[1].HeaderText = "TranDate";
            dataGridView1.Columns[2].HeaderText = "Purchase";
            dataGridView1.Columns[3].HeaderText = "Sales";
            dataGridView1.Columns[4].HeaderText = "Profit";

            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 220;
            dataGridView1.Columns[2].Width = 220;
            dataGridView1.Columns[3].Width = 220;
            dataGridView1.Columns[4].Width = 220;

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);

            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);

            d1tAmt = 0;
            d2tAmt = 0;
            double d3tAmt = 0;
            byte j = 0;

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand MyCommand2 = new OleDbCommand("Select BillNo as TranNo," +
                GlobalVariables.DateSqlVar + " as TranDate, sum(sQty*pPrice) as Purchase, " +
                "sum(sQty*sPrice) as Sales, sum((sQty*sPrice)-(sQty*pPrice)) as Profit from BillDetailTab where " +
                "(billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " +
                ToDateValueVar.ToString() + " ) and billtrantype=2 group by billdate,billNo order by billdate,billNo", Conn);
            OleDbDataReader MyReader2 = MyCommand2.ExecuteReader();
            while (MyReader2.Read())
            {
                dataGridView1.RowCount += 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = MyReader2["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = MyReader2["TranDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = MyReader2["Purchase"].ToString();
                d1Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[2].Value.ToString());
                d1tAmt += d1Amt;
                if (d1Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[2].Value = "";
                else dataGridView1.Rows[PresentRow].Cells[2].Value = d1Amt.ToString("#,0.00",
                    System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

                dataGridView1.Rows[PresentRow].Cells[3].Value = MyReader2["Sales"].ToString();
                d2Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[3].Value.ToString());
                d2tAmt += d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[3].Value = "";
                else dataGridView1.Rows[PresentRow].Cells[3].Value = d2Amt.ToString("#,0.00",
                    System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

                dataGridView1.Rows[PresentRow].Cells[4].Value = MyReader2["Profit"].ToString();
                // d2Amt is reused for profit only after the sales amount has been added to d2tAmt,
                // so profit goes into d3tAmt alone.
                d2Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[4].Value.ToString());
                d3tAmt += d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[4].Value = "";
                else dataGridView1.Rows[PresentRow].Cells[4].Value = d2Amt.ToString("#,0.00",
                    System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            }
            Conn.Close();
            dataGridView1.RowCount += 1;
            PresentRow = dataGridView1.RowCount - 2;
            // The total label sits under TranDate because this layout has no account columns.
            dataGridView1.Rows[PresentRow].Cells[1].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[2].Value = d1tAmt.ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[3].Value = d2tAmt.ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[4].Value = d3tAmt.ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Line-level version of the sales profit report: one ungrouped row per bill type 2 line,
        /// with product name, cost, sales and profit.
        /// </summary>
        private void buttonProfitdetails_Click(object sender, EventArgs e)
        {
            ClickVar = 0;
            GlobalVariables.PrintHeadingVar = "";
            dataGridView1.DataSource = null;
            dataGridView1.ColumnCount = 6;
            dataGridView1.RowCount = 1;
            dataGridView1.Columns[0].HeaderText = "TranNo";
            dataGridView1.Columns[1].HeaderText = "TranDate";
            dataGridView1.Columns[2].HeaderText = "Product";
            dataGridView1.Columns[3].HeaderText = "Purchase";
            dataGridView1.Columns[4].HeaderText = "Sales";
            dataGridView1.Columns[5].HeaderText = "Profit";

            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 120;
            dataGridView1.Columns[2].Width = 320;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 120;

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);

            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);

            d1tAmt = 0;
            d2tAmt = 0;
            double d3tAmt = 0;
            byte j = 0;

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand MyCommand2 = new OleDbCommand("Select BillNo as TranNo," +
                GlobalVariables.DateSqlVar + " as TranDate,ProdName, sQty*pPrice as Purchase, " +
                "sQty*sPrice as Sales, ((sQty*sPrice)-(sQty*pPrice)) as Profit from BillDetailTab where " +
                "(billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " +
                ToDateValueVar.ToString() + " ) and billtrantype=2  order by billdate,billNo", Conn);
            OleDbDataReader MyReader2 = MyCommand2.ExecuteReader();
            while (MyReader2.Read())
            {
                dataGridView1.RowCount += 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = MyReader2["TranNo"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = MyReader2["TranDate"].ToString();
                dataGridView1.Rows[PresentRow].Cells[2].Value = MyReader2["ProdName"].ToString();
                j = 3;
                dataGridView1.Rows[PresentRow].Cells[j].Value = MyReader2["Purchase"].ToString();
                // d2Amt carries each amount in turn: purchase feeds d1tAmt, sales d2tAmt and
                // profit d3tAmt.
                d2Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[j].Value.ToString());
                d1tAmt += d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[j].Value = "";
                else dataGridView1.Rows[PresentRow].Cells[j].Value = d2Amt.ToString("#,0.00",
                    System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

                j = 4;
                dataGridView1.Rows[PresentRow].Cells[j].Value = MyReader2["Sales"].ToString();
                d2Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[j].Value.ToString());
                d2tAmt += d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[j].Value = "";
                else dataGridView1.Rows[PresentRow].Cells[j].Value = d2Amt.ToString("#,0.00",
                    System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));

                j = 5;
                dataGridView1.Rows[PresentRow].Cells[j].Value = MyReader2["Profit"].ToString();
                d2Amt = double.Parse(dataGridView1.Rows[PresentRow].Cells[j].Value.ToString());
                d3tAmt += d2Amt;
                if (d2Amt.Equals(0)) dataGridView1.Rows[PresentRow].Cells[j].Value = "";
                else dataGridView1.Rows[PresentRow].Cells[j].Value = d2Amt.ToString("#,0.00",
                    System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            }
            Conn.Close();
            dataGridView1.RowCount += 1;
            PresentRow = dataGridView1.RowCount - 2;
            dataGridView1.Rows[PresentRow].Cells[1].Value = "Total";
            dataGridView1.Rows[PresentRow].Cells[3].Value = d1tAmt.ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[4].Value = d2tAmt.ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].Cells[5].Value = d3tAmt.ToString("#,0.00",
                System.Globalization.CultureInfo.CreateSpecificCulture("hi-IN"));
            dataGridView1.Rows[PresentRow].DefaultCellStyle.BackColor = Color.LightCyan;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lists all accounts by name and turns on drill-down; with ClickVar set to 1, a cell click
        /// opens that account's ledger.
        /// </summary>
        private void buttonAcwiseReport_Click(object sender, EventArgs e)
        {
            ClickVar = 1;
            GlobalVariables.PrintHeadingVar = "";
            dataGridView1.DataSource = null;
            dataGridView1.ColumnCount = 2;
            dataGridView1.RowCount = 1;
            // Column 0 receives CustName and column 1 CustCode, and the drill-down reads column 1.
            dataGridView1.Columns[0].HeaderText = "AcNo";
            dataGridView1.Columns[1].HeaderText = "AcName";
            dataGridView1.Columns[0].Width = 400;
            dataGridView1.Columns[1].Width = 120;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();

            OleDbCommand MyCommand1 = new OleDbCommand("Select CustName,CustCode from AccountTab " +
                "  Order by CustName", Conn);
            OleDbDataReader reader1 = MyCommand1.ExecuteReader();

            while (reader1.Read())
            {
                dataGridView1.RowCount += 1;
                PresentRow = dataGridView1.RowCount - 2;
                dataGridView1.Rows[PresentRow].Cells[0].Value = reader1["CustName"].ToString();
                dataGridView1.Rows[PresentRow].Cells[1].Value = reader1["CustCode"].ToString();
            }
            Conn.Close();
        }

        private void Admin1Report_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Five-column widths with right alignment on columns 2 to 4, the same layout the stock
        /// value report sets.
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
        /// Common reset for the six-column transaction layout used by the all-transactions report
        /// and the drill-down. It also clears ClickVar and the print heading.
        /// </summary>
        private void DataGridInitD1()
        {
            ClickVar = 0;
            GlobalVariables.PrintHeadingVar = "";
            // Must come before the count changes, which a bound grid rejects.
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

            dataGridView1.RowHeadersVisible = false;

        }
        /// <summary>
        /// Sets the numeric format and right alignment of the DbAmt and CrAmt columns.
        /// </summary>
        private void DataGridInitD2()
        {
            dataGridView1.Columns[4].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[5].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Disposes the component container on an explicit dispose, then the base form.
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
        /// Creates and places the controls and wires each button and the grid's CellContentClick to
        /// the handlers above. The grid is read-only, the form opens maximized without a control
        /// box, and both date pickers share the same MinDate and MaxDate.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.buttonAcwiseReport = new Button();
            this.buttonClose = new Button();
            this.buttonPrint = new Button();
            this.buttonC1 = new Button();
            this.buttonMp = new Button();
            this.buttonMm = new Button();
            this.buttonB1 = new Button();
            this.buttonStockRepD1 = new Button();
            this.dateTimePicker2 = new DateTimePicker();
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.label2 = new Label();
            this.buttonExcel = new Button();
            this.buttonAllTran = new Button();
            this.button1 = new Button();
            this.buttonSalesProfit = new Button();
            this.buttonProfitdetails = new Button();
            this.comboBoxLines = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(13, 13);
            this.dataGridView1.Margin = new Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ScrollBars = ScrollBars.Vertical;
            this.dataGridView1.Size = new Size(1182, 529);
            this.dataGridView1.TabIndex = 64;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // buttonAcwiseReport
            // 
            this.buttonAcwiseReport.Location = new Point(1203, 343);
            this.buttonAcwiseReport.Margin = new Padding(4);
            this.buttonAcwiseReport.Name = "buttonAcwiseReport";
            this.buttonAcwiseReport.Size = new Size(155, 39);
            this.buttonAcwiseReport.TabIndex = 69;
            this.buttonAcwiseReport.Text = "A/c wise Report";
            this.buttonAcwiseReport.UseVisualStyleBackColor = true;
            this.buttonAcwiseReport.Click += new EventHandler(this.buttonAcwiseReport_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new Point(1203, 503);
            this.buttonClose.Margin = new Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(154, 39);
            this.buttonClose.TabIndex = 70;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.ButtonClose_Click);
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new Point(1242, 399);
            this.buttonPrint.Margin = new Padding(4);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new Size(115, 30);
            this.buttonPrint.TabIndex = 71;
            this.buttonPrint.Text = "Print";
            this.buttonPrint.UseVisualStyleBackColor = true;
            this.buttonPrint.Click += new EventHandler(this.ButtonPrint_Click);
            // 
            // buttonC1
            // 
            this.buttonC1.Location = new Point(1326, 43);
            this.buttonC1.Name = "buttonC1";
            this.buttonC1.Size = new Size(32, 27);
            this.buttonC1.TabIndex = 95;
            this.buttonC1.Text = "C";
            this.buttonC1.UseVisualStyleBackColor = true;
            this.buttonC1.Click += new EventHandler(this.ButtonC1_Click);
            // 
            // buttonMp
            // 
            this.buttonMp.Location = new Point(1299, 43);
            this.buttonMp.Name = "buttonMp";
            this.buttonMp.Size = new Size(32, 27);
            this.buttonMp.TabIndex = 94;
            this.buttonMp.Text = "+";
            this.buttonMp.UseVisualStyleBackColor = true;
            this.buttonMp.Click += new EventHandler(this.ButtonMp_Click);
            // 
            // buttonMm
            // 
            this.buttonMm.Location = new Point(1270, 43);
            this.buttonMm.Name = "buttonMm";
            this.buttonMm.Size = new Size(32, 27);
            this.buttonMm.TabIndex = 93;
            this.buttonMm.Text = "-";
            this.buttonMm.UseVisualStyleBackColor = true;
            this.buttonMm.Click += new EventHandler(this.ButtonMm_Click);
            // 
            // buttonB1
            // 
            this.buttonB1.Location = new Point(1242, 43);
            this.buttonB1.Name = "buttonB1";
            this.buttonB1.Size = new Size(32, 27);
            this.buttonB1.TabIndex = 92;
            this.buttonB1.Text = "B";
            this.buttonB1.UseVisualStyleBackColor = true;
            this.buttonB1.Click += new EventHandler(this.ButtonB1_Click);
            // 
            // buttonStockRepD1
            // 
            this.buttonStockRepD1.Location = new Point(1202, 220);
            this.buttonStockRepD1.Name = "buttonStockRepD1";
            this.buttonStockRepD1.Size = new Size(155, 33);
            this.buttonStockRepD1.TabIndex = 91;
            this.buttonStockRepD1.Text = "Stock Value";
            this.buttonStockRepD1.UseVisualStyleBackColor = true;
            this.buttonStockRepD1.Click += new EventHandler(this.ButtonStockRepD1_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd/MMM/yyyy";
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(1203, 87);
            this.dateTimePicker2.MaxDate = new DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker2.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new Size(154, 26);
            this.dateTimePicker2.TabIndex = 90;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(1200, 68);
            this.label1.Margin = new Padding(5, 0, 5, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 16);
            this.label1.TabIndex = 89;
            this.label1.Text = "To Date";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd/MMM/yyyy";
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(1203, 20);
            this.dateTimePicker1.MaxDate = new DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker1.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(154, 26);
            this.dateTimePicker1.TabIndex = 88;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(1200, 1);
            this.label2.Margin = new Padding(5, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 16);
            this.label2.TabIndex = 87;
            this.label2.Text = "From Date";
            // 
            // buttonExcel
            // 
            this.buttonExcel.Location = new Point(1204, 436);
            this.buttonExcel.Name = "buttonExcel";
            this.buttonExcel.Size = new Size(154, 33);
            this.buttonExcel.TabIndex = 96;
            this.buttonExcel.Text = "to Excel";
            this.buttonExcel.UseVisualStyleBackColor = true;
            this.buttonExcel.Click += new EventHandler(this.ButtonExcel_Click);
            // 
            // buttonAllTran
            // 
            this.buttonAllTran.Location = new Point(1204, 119);
            this.buttonAllTran.Name = "buttonAllTran";
            this.buttonAllTran.Size = new Size(155, 33);
            this.buttonAllTran.TabIndex = 97;
            this.buttonAllTran.Text = "All Transactions";
            this.buttonAllTran.UseVisualStyleBackColor = true;
            this.buttonAllTran.Click += new EventHandler(this.buttonAllTran_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(1204, 183);
            this.button1.Name = "button1";
            this.button1.Size = new Size(64, 31);
            this.button1.TabIndex = 98;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click_1);
            // 
            // buttonSalesProfit
            // 
            this.buttonSalesProfit.Location = new Point(1202, 259);
            this.buttonSalesProfit.Name = "buttonSalesProfit";
            this.buttonSalesProfit.Size = new Size(155, 33);
            this.buttonSalesProfit.TabIndex = 99;
            this.buttonSalesProfit.Text = "Sales Profit";
            this.buttonSalesProfit.UseVisualStyleBackColor = true;
            this.buttonSalesProfit.Click += new EventHandler(this.buttonSalesProfit_Click);
            // 
            // buttonProfitdetails
            // 
            this.buttonProfitdetails.Location = new Point(1202, 298);
            this.buttonProfitdetails.Name = "buttonProfitdetails";
            this.buttonProfitdetails.Size = new Size(155, 33);
            this.buttonProfitdetails.TabIndex = 100;
            this.buttonProfitdetails.Text = "Sales Profit Detail";
            this.buttonProfitdetails.UseVisualStyleBackColor = true;
            this.buttonProfitdetails.Click += new EventHandler(this.buttonProfitdetails_Click);
            // 
            // comboBoxLines
            // 
            this.comboBoxLines.FormattingEnabled = true;
            this.comboBoxLines.Items.AddRange(new object[] {
            "20",
            "25",
            "30",
            "35"});
            this.comboBoxLines.Location = new Point(1203, 403);
            this.comboBoxLines.Name = "comboBoxLines";
            this.comboBoxLines.Size = new Size(43, 26);
            this.comboBoxLines.Sorted = true;
            this.comboBoxLines.TabIndex = 101;
            this.comboBoxLines.Text = "25";
            // 
            // Admin1Report
            // 
            this.AutoScaleDimensions = new SizeF(9F, 18F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(255, 192, 192);
            this.ClientSize = new Size(1370, 749);
            this.ControlBox = false;
            this.Controls.Add(this.comboBoxLines);
            this.Controls.Add(this.buttonProfitdetails);
            this.Controls.Add(this.buttonSalesProfit);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonAllTran);
            this.Controls.Add(this.buttonExcel);
            this.Controls.Add(this.buttonC1);
            this.Controls.Add(this.buttonMp);
            this.Controls.Add(this.buttonMm);
            this.Controls.Add(this.buttonB1);
            this.Controls.Add(this.buttonStockRepD1);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonPrint);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonAcwiseReport);
            this.Controls.Add(this.dataGridView1);
            this.Font = new Font("Verdana", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(4);
            this.Name = "Admin1Report";
            this.Text = "Admin Report";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Admin1Report_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
