/*
 * Builds purchase reports over a From/To date range from BillDetailTab rows with BillTranType=1,
 * shows each one in the grid, and hands the shown report to HTML printing or Excel export. Each
 * report handler turns both pickers into yyyyMMdd integers and rejects a reversed range. It then
 * runs a grand-total query and a detail query on the one shared connection, may append a total
 * row, sizes the columns, and finally records colVar, rowVar, the print heading and the layout
 * rows of GlobalVariables.DataValues. buttonPrint_Click copies grid cells into that array using
 * those bounds, so a report has to run before Print. The product list sets ClickVar so that
 * clicking a row feeds its code into the product report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;

namespace GeneralInventoryGSTBilling
{
    public partial class PurchaseReportForm : Form
    {
        private DataGridView dataGridView1;
        private Label label2;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label1;
        private Button buttonBillReport;
        private Button buttonClose;
        private Label labelgCount;
        private Label labelgTotal;
        private Button buttonSummary;
        private Button buttonPrint;
        /// <summary>
        /// Grand total of InTotAmt for the current report; every sum step resets it to 0 first, so
        /// a failed parse leaves 0 rather than the previous report's total.
        /// </summary>
        private double gtotalVar = 0;
        /// <summary>
        /// 1 only while the product list is shown; DataGridView1_CellContentClick ignores clicks
        /// while it is 0, and every report handler sets it back to 0.
        /// </summary>
        private byte ClickVar = 0;
        /// <summary>
        /// Set from the first row of the per-bill count queries; starts at 1001 and keeps its last
        /// value when a query returns no row or the parse fails.
        /// </summary>
        private int gCountVar = 1001;
        /// <summary>
        /// Row counter and row bound for the supplier-name fill loop in ButtonCustomerwise_Click.
        /// </summary>
        private int r1Var = 0, n1Var = 0;
        private int monthVar = 0;
        /// <summary>
        /// One connection shared by every handler; each step closes it if open, reopens it, runs
        /// one command and closes it again, so no reader outlives its step.
        /// </summary>
        private OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);
        /// <summary>
        /// Padded yyyyMMdd strings built from the two pickers and parsed into the two int fields
        /// below.
        /// </summary>
        private string d1 = "", d2 = "";
        /// <summary>
        /// Integer form of the range bounds. With year, month and day padded to 4, 2 and 2 digits,
        /// numeric order matches date order: day 7 of month 3 ends in ...0307, which is above any
        /// day of month 2 in the same year. These values are spliced into comparisons against
        /// billdate.
        /// </summary>
        private int FromDateValueVar = 0, ToDateValueVar = 0;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private Button buttonDaywise;
        private Button buttonCustomerwise;
        private Button buttonCustDis;
        private ComboBox comboBoxCust;
        private Button buttonB1;
        private ToolTip toolTip1;
        private Button buttonMm;
        private Button buttonMp;
        private Button buttonC1;
        private Button buttonDisProd;
        private ComboBox comboBoxProd;
        private Button buttonProdList;
        /// <summary>
        /// Last column index and last grid row index that Print copies; each report sets both to
        /// match the table it has just loaded.
        /// </summary>
        private int colVar = 0, rowVar = 0;
        private Button buttonExcel;
        private ComboBox comboBoxLines;

        public PurchaseReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the supplier combo with "name", five spaces, then "code" for AccountTab rows with
        /// actype=1. ButtonCustDis_Click reads the code back from the last four characters, so this
        /// layout must stay in step with it.
        /// </summary>
        private void PurchaseReportForm_Load(object sender, EventArgs e)
        {
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select custName,custCode from AccountTab where actype=1  order by custName", Conn);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                comboBoxCust.Items.Add(dr[0].ToString() + "     " + dr[1].ToString());
            }
            Conn.Close();
        }

        /// <summary>
        /// Bill-number report: one row per purchase bill with its date, supplier name and summed
        /// amount, followed by a grand-total row.
        /// </summary>
        private void buttonBillReport_Click(object sender, EventArgs e)
        {
            GlobalVariables.RepTypeNameVar = "BillNoWise Report";
            ClickVar = 0;
            // Year, month and day are zero-padded so the concatenation is always eight digits and
            // int.Parse cannot overflow.
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            // A reversed range stops here and leaves the previous grid, bounds and DataValues
            // untouched, so Print still matches what is shown.
            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }

            gtotalVar = 0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select sum(InTotAmt) as gTotal from BillDetailTab " +
                                                " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and BillTranType=1", Conn);
            OleDbDataReader dr = cmd.ExecuteReader();
            // A sum over an empty range returns one row holding null. Its ToString is empty, so
            // double.Parse throws; the catch keeps gtotalVar at 0 and stores the exception text in
            // GlobalVariables.StrVar.
            if (dr.Read())
            {
                try
                {
                    gtotalVar = double.Parse(dr["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();


            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Groups lines by bill number, date and supplier name so each bill appears once with
            // BillAmt summed over its lines. GlobalVariables.DateSqlVar is inserted as the SQL
            // expression that produces BilledDate.
            OleDbDataAdapter adapter = new OleDbDataAdapter("Select BillNo," + GlobalVariables.DateSqlVar + " as BilledDate ,FromAcName As Supplier,  sum(InTotAmt) as BillAmt from BillDetailTab " +
                                                                     " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and BillTranType=1 group by billno,billdate,FromAcName order by billNo", Conn);

            DataTable MyTables = new DataTable();
            adapter.Fill(MyTables);
            // Appends a total row whose only filled cell is column 3 (BillAmt); its other cells
            // stay DBNull, which Print turns into empty text.
            DataRow row = MyTables.NewRow();
            row[3] = gtotalVar;
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            MyTables.Rows.Add(row);
            dataGridView1.DataSource = MyTables;
            adapter.Dispose();
            Conn.Close();

            // DataGridInit indexes columns 0–3 directly, so it has to run after DataSource is set,
            // and it fits only this four-column query.
            DataGridInit();

            colVar = 3;
            GlobalVariables.PrintHeadingVar = "Purchase Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            // Print copies rows 0 through rowVar inclusive; with a RowCount of 10, rowVar is 8 and
            // nine rows are copied.
            rowVar = dataGridView1.RowCount-2;
            // DataValues holds the width row 0, the alignment row 1 and the header row 2 that
            // Print fills, then grid row i at index i+3. RowCount+3 rows is more than the highest
            // index Print writes, which is rowVar+3.
            int dimVar = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            // Row 0 holds column widths as percentage strings and row 1 holds alignments; Print
            // reformats numbers only in columns marked "right".
            GlobalVariables.DataValues[0, 0] = "20%"; GlobalVariables.DataValues[0, 1] = "20%"; GlobalVariables.DataValues[0, 2] = "40%"; GlobalVariables.DataValues[0, 3] = "20%";
            GlobalVariables.DataValues[1, 0] = "left"; GlobalVariables.DataValues[1, 1] = "left"; GlobalVariables.DataValues[1, 2] = "left"; GlobalVariables.DataValues[1, 3] = "right";
        } //end of buttonBillReport_Click

        /// <summary>
        /// Layout for the four-column bill report. The format "##,##,###.00" has no required
        /// integer digit, so 0.5 shows as ".50" and zero as ".00".
        /// </summary>
        private void DataGridInit()
        {
            dataGridView1.Columns[0].Width = 100;
            dataGridView1.Columns[1].Width = 180;
            dataGridView1.Columns[2].Width = 260;
            dataGridView1.Columns[3].Width = 100;
            dataGridView1.Columns[3].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }//end of DataGridInit()
        private void buttonDetailReport_Click(object sender, EventArgs e)
        {
        }//end of buttonDetailReport_Click

        /// <summary>
        /// Layout for the nine-column product detail used by the summary and supplier detail
        /// reports; its indexes 0–8 must match those queries, or Columns[...] throws.
        /// </summary>
        private void DataGridInit1()
        {
            dataGridView1.Columns[0].Width = 60;
            dataGridView1.Columns[1].Width = 80;
            dataGridView1.Columns[2].Width = 230;
            dataGridView1.Columns[3].Width = 80;
            dataGridView1.Columns[4].Width = 60;
            dataGridView1.Columns[5].Width = 110;
            dataGridView1.Columns[6].Width = 100;
            dataGridView1.Columns[7].Width = 100;
            dataGridView1.Columns[8].Width = 120;
            dataGridView1.Columns[3].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[5].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[6].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[7].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[8].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }//end of DataGridInit1()
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            // The product list blanks PrintHeadingVar, so Print does nothing while the list is
            // shown. Everything below relies on colVar, rowVar and DataValues set by the last
            // report.
            if (GlobalVariables.PrintHeadingVar.Equals("")) return;
            // Lines per page come from the editable combo; typed text that is not a number makes
            // int.Parse throw.
            GlobalVariables.NoLinesVar = int.Parse(comboBoxLines.Text);
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            double C = 0;
            //-------fill the header values 
            for (int i = 0; i <= colVar; i++)
            {
                // Row 2 of DataValues receives the grid's column headers, up to colVar.
                GlobalVariables.DataValues[2, i] = dataGridView1.Columns[i].HeaderText.ToString();
            }
            for (int i = 0; i <= rowVar; i++)
            {
                for (int j = 0; j <= colVar; j++)
                {
                    // Null cells are skipped and leave null in DataValues. DBNull cells from an
                    // appended total row are not null: they convert to empty text and fail
                    // TryParse, so they are stored as "".
                    if (dataGridView1.Rows[i].Cells[j].Value != null)
                    {
                        if (GlobalVariables.DataValues[1, j] == "right")
                        {
                            bool isNumericVar = false;
                            // In right-aligned columns, text that parses as a number is rewritten
                            // with two decimals and group separators, so 1234.5 becomes "1,234.50"
                            // under an en-US culture. The 0 in the pattern keeps a leading zero,
                            // and grouping follows the culture's group sizes rather than the comma
                            // positions in the pattern. Text that is not numeric is kept as it is.
                            isNumericVar = double.TryParse(dataGridView1.Rows[i].Cells[j].Value.ToString(), out C);
                            if (isNumericVar == false) GlobalVariables.DataValues[i + 3, j] = dataGridView1.Rows[i].Cells[j].Value.ToString();
                            else GlobalVariables.DataValues[i + 3, j] = C.ToString("##,##,##0.00");
                        }
                        else
                        {
                            GlobalVariables.DataValues[i + 3, j] = dataGridView1.Rows[i].Cells[j].Value.ToString();
                        }

                    }
                }//end of cols
            }//end of rows
          
            // ClassHTMLFile receives only the column and row bounds; the table itself reaches it
            // through GlobalVariables.DataValues, PrintHeadingVar and NoLinesVar.
            ClassHTMLFile obj = new ClassHTMLFile();
            obj.HTMLFile(colVar, (rowVar));
        }//button print click

        /// <summary>
        /// printPreviewDialog1 is bound to printDocument1, but this handler draws nothing.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            
        }//printDocument1_PrintPage


        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }//end of buttonClose_Click

        /// <summary>
        /// Product summary: every bill line in the range with price, quantity, tax and line amount,
        /// followed by a grand-total row.
        /// </summary>
        private void buttonSummary_Click(object sender, EventArgs e)
        {
            GlobalVariables.RepTypeNameVar = "Detail Productwise Bill Report";
            ClickVar = 0;
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }
            dataGridView1.DataSource = null;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Grouped by BillNo, this returns one row per bill and only the first row is read, so
            // gCountVar gets the line count of the first bill returned. An empty range leaves
            // gCountVar unchanged.
            OleDbCommand cmd = new OleDbCommand("Select count(*) as gCount from BillDetailTab " +
                                                " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and BillTranType=1 group by BillNo", Conn);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                try
                {
                    gCountVar = int.Parse(dr["gCount"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();
            gtotalVar = 0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd1 = new OleDbCommand("Select sum(InTotAmt) as gTotal from BillDetailTab " +
                                                " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and BillTranType=1 ", Conn);
            OleDbDataReader dr1 = cmd1.ExecuteReader();
            if (dr1.Read())
            {
                try
                {
                    gtotalVar = double.Parse(dr1["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Nine columns, with TotalAmt computed as pPrice * pQty for each line; the column
            // order must match DataGridInit1 and row[8] below.
            OleDbDataAdapter adapter = new OleDbDataAdapter("Select BillNo,ProdCode,ProdName,pPrice,pQty,(pPrice * pQty) as TotalAmt,SGST as SGSTAmt, CGST as CGSTAmt, InTotAmt as BillAmt from BillDetailTab " +
                                                                     " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and BillTranType=1 order by billNo", Conn);

            DataTable MyTables = new DataTable();
            adapter.Fill(MyTables);
            DataRow row = MyTables.NewRow();
            // The grand total sits under BillAmt, column 8.
            row[8] = gtotalVar;
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            MyTables.Rows.Add(row);
            dataGridView1.DataSource = MyTables;
            adapter.Dispose();
            Conn.Close();
            DataGridInit1();

            colVar = 8;
            GlobalVariables.PrintHeadingVar = "Purchase Productwise Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount-2;
            int dimVar = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%"; GlobalVariables.DataValues[0, 1] = "10%"; GlobalVariables.DataValues[0, 2] = "20%";
            GlobalVariables.DataValues[0, 3] = "10%"; GlobalVariables.DataValues[0, 4] = "10%"; GlobalVariables.DataValues[0, 5] = "10%";
            GlobalVariables.DataValues[0, 6] = "10%"; GlobalVariables.DataValues[0, 7] = "10%"; GlobalVariables.DataValues[0, 8] = "10%";
            GlobalVariables.DataValues[1, 0] = "left"; GlobalVariables.DataValues[1, 1] = "left"; GlobalVariables.DataValues[1, 2] = "left";
            // Columns 3–8 are right-aligned, so Print reformats them as numbers; pQty also gets
            // two decimals there.
            for (int i = 3; i <= colVar; i++)
            {
                GlobalVariables.DataValues[1, i] = "right";
            }
        }//end of buttonSummary_Click

      

        /// <summary>
        /// Supplierwise report: amounts summed per CustCode, then each row's name is looked up in
        /// AccountTab and written into the grid.
        /// </summary>
        private void ButtonCustomerwise_Click(object sender, EventArgs e)
        {
            GlobalVariables.RepTypeNameVar = "SuppWise Report";
            ClickVar = 0;
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }

            gtotalVar = 0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select sum(InTotAmt) as gTotal from BillDetailTab " +
                                                " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and BillTranType=1", Conn);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                try
                {
                    gtotalVar = double.Parse(dr["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }

            Conn.Close();

            //-simply fetch cust code and bill amts, then fetch cust name from cust tab

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // 'some text' is a literal placeholder that gives the grid a text column 1 to
            // overwrite with the account name below; a code with no AccountTab row keeps the
            // placeholder.
            OleDbDataAdapter adapter = new OleDbDataAdapter("Select CustCode,'some text' as CustName,   sum(InTotAmt) as BillAmt from BillDetailTab " +
                                                                     " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and BillTranType=1 group by CustCode order by CustCode", Conn);

            DataTable MyTables = new DataTable();
            adapter.Fill(MyTables);
            DataRow row = MyTables.NewRow();
            // The grand total goes in column 2, BillAmt.
            row[2] = gtotalVar;
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            MyTables.Rows.Add(row);
            dataGridView1.DataSource = MyTables;
            adapter.Dispose();
            Conn.Close();
            //----------fill in the names
            r1Var = dataGridView1.RowCount - 2; n1Var = 0;
            while (r1Var > n1Var)
            {
                // Closing here also ends the reader left open by the previous iteration before the
                // next command runs.
                if (Conn.State == ConnectionState.Open) Conn.Close();
                Conn.Open();
                // OleDb binds ? markers by position, so the "@custcode" name below is ignored and
                // only the order of parameters matters.
                OleDbCommand cmd1 = new OleDbCommand("Select custname from AccountTab where custcode=?", Conn);
                cmd1.Parameters.AddWithValue("@custcode", dataGridView1.Rows[n1Var].Cells[0].Value);
                OleDbDataReader dr1 = cmd1.ExecuteReader();
                if (dr1.Read())
                {
                    // Writing through the grid cell updates the bound DataTable row, so Print
                    // later copies the looked-up name.
                    dataGridView1[1, n1Var].Value = dr1[0].ToString();
                }
                n1Var++;
            }
            if (Conn.State == ConnectionState.Open) Conn.Close();

            // This three-column report sets its widths inline instead of through a DataGridInit
            // helper.
            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 330;
            dataGridView1.Columns[2].Width = 130;
            dataGridView1.Columns[2].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            colVar = 2;
            GlobalVariables.PrintHeadingVar = "Supplierwise Sales Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount-2;
            int dimVar = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "30%"; GlobalVariables.DataValues[0, 1] = "40%"; GlobalVariables.DataValues[0, 2] = "30%";
            GlobalVariables.DataValues[1, 0] = "left"; GlobalVariables.DataValues[1, 1] = "left"; GlobalVariables.DataValues[1, 2] = "right";
        }//end ButtonCustomerwise_Click

        /// <summary>
        /// Detail lines for one supplier picked in comboBoxCust, with the same nine columns and
        /// total row as the product summary.
        /// </summary>
        private void ButtonCustDis_Click(object sender, EventArgs e)
        {
            // An empty combo ends the handler before any shared state changes.
            if (comboBoxCust.Text.Equals("")) return;
            GlobalVariables.RepTypeNameVar = "Detail Productwise Bill Report";
            ClickVar = 0;
            int sCustVar = 0;
            // The code is the last four characters of the combo text, as built in
            // PurchaseReportForm_Load. int.Parse accepts leading spaces, so "  12" parses as 12,
            // while a code longer than four digits loses its leading digits. Text shorter than
            // four characters throws ArgumentOutOfRangeException and non-digit text throws
            // FormatException; neither is caught.
            sCustVar = int.Parse(comboBoxCust.Text.Substring(comboBoxCust.Text.Length - 4, 4));
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }
            dataGridView1.DataSource = null;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // sCustVar is an int, so the text concatenated into the query is always digits.
            OleDbCommand cmd = new OleDbCommand("Select count(*) as gCount from BillDetailTab " +
                                                " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and custcode=" + sCustVar.ToString() + " and BillTranType=1 group by BillNo", Conn);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                try
                {
                    gCountVar = int.Parse(dr["gCount"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();
            gtotalVar = 0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd1 = new OleDbCommand("Select sum(InTotAmt) as gTotal from BillDetailTab " +
                                                " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and  custcode=" + sCustVar.ToString() + " and BillTranType=1 ", Conn);
            OleDbDataReader dr1 = cmd1.ExecuteReader();
            if (dr1.Read())
            {
                try
                {
                    gtotalVar = double.Parse(dr1["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbDataAdapter adapter = new OleDbDataAdapter("Select BillNo,ProdCode,ProdName,pPrice,pQty,(pPrice * pQty) as TotalAmt,SGST as SGSTAmt, CGST as CGSTAmt, InTotAmt as BillAmt from BillDetailTab " +
                                                                     " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and  custcode=" + sCustVar.ToString() + " and BillTranType=1 order by billNo", Conn);

            DataTable MyTables = new DataTable();
            adapter.Fill(MyTables);
            DataRow row = MyTables.NewRow();
            // The grand total goes under BillAmt, column 8, as in the summary report.
            row[8] = gtotalVar;
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            MyTables.Rows.Add(row);
            dataGridView1.DataSource = MyTables;
            adapter.Dispose();
            Conn.Close();
            DataGridInit1();

            colVar = 8;
            // The heading carries the full combo text, name and code, of the chosen supplier.
            GlobalVariables.PrintHeadingVar = "Purchase Supplierwise Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy") + "     Cust Name " + comboBoxCust.Text;
            rowVar = dataGridView1.RowCount-2;
            int dimVar = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%"; GlobalVariables.DataValues[0, 1] = "10%"; GlobalVariables.DataValues[0, 2] = "20%"; GlobalVariables.DataValues[0, 3] = "10%";
            GlobalVariables.DataValues[0, 4] = "10%"; GlobalVariables.DataValues[0, 5] = "10%"; GlobalVariables.DataValues[0, 6] = "10%"; GlobalVariables.DataValues[0, 7] = "10%"; GlobalVariables.DataValues[0, 8] = "10%";
            GlobalVariables.DataValues[1, 0] = "left"; GlobalVariables.DataValues[1, 1] = "left"; GlobalVariables.DataValues[1, 2] = "left"; ;
            for (int i = 3; i <= colVar; i++)
            {
                GlobalVariables.DataValues[1, i] = "right";
            }
        }//end of ButtonCustDis_Click

        /// <summary>
        /// Sets the From picker to the start of the April-based year. In months 1–3 of year Y that
        /// is 1 April of Y-1; from month 4 on it is 1 April of Y. The To picker is left alone.
        /// </summary>
        private void ButtonB1_Click(object sender, EventArgs e)
        {
            int month1 = DateTime.Now.Month, year1 = DateTime.Now.Year;
            if (month1 == 1 || month1 == 2 || month1 == 3) year1 = year1 - 1;
            string d2 = "01/Apr/" + year1.ToString("0000");
            dateTimePicker1.Value = DateTime.Parse(d2);
        }//end of ButtonB1_Click

        /// <summary>
        /// Moves the From picker to the 1st of the previous month, wrapping month 1 to month 12 of
        /// the previous year. Setting a value outside the picker's MinDate/MaxDate throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void ButtonMm_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value.Month == 1) dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year - 1, 12, 1);
            else dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month - 1, 1);
        }//end of ButtonMm_Click

        /// <summary>
        /// Moves the From picker to the 1st of the next month, wrapping month 12 to month 1 of the
        /// next year; the same MinDate/MaxDate limit applies.
        /// </summary>
        private void ButtonMp_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value.Month == 12) dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year + 1, 1, 1);
            else dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month + 1, 1);
        }//end of ButtonMp_Click

        /// <summary>
        /// The time of day carried by Now has no effect, because reports read only Year, Month and
        /// Day.
        /// </summary>
        private void ButtonC1_Click(object sender, EventArgs e)
        {
            dateTimePicker1.Value = System.DateTime.Now;
        }//end of ButtonC1_Click

        /// <summary>
        /// Daywise summary: one row per BillDate with its line count and amount. No total row is
        /// appended; the grand total appears only in labelgTotal.
        /// </summary>
        private void buttonDaywise_Click(object sender, EventArgs e)
        {
            GlobalVariables.RepTypeNameVar = "Daywise Summary";
            ClickVar = 0;
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }
            gtotalVar = 0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd1 = new OleDbCommand("Select sum(InTotAmt) as gTotal from BillDetailTab " +
                                             " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and BillTranType=1", Conn);
            OleDbDataReader dr1 = cmd1.ExecuteReader();
            if (dr1.Read())
            {
                try
                {
                    gtotalVar = double.Parse(dr1["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
                // The label is updated only when the sum query returned a row; after a failed
                // parse it shows 0.
                labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            }
            Conn.Close();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // count(*) counts bill lines per day, not distinct bills.
            OleDbDataAdapter adapter = new OleDbDataAdapter("Select " + GlobalVariables.DateSqlVar + " as BilledDate ,count(*) as TotalItems,sum(InTotAmt) as gTotal from BillDetailTab " +
                                                                     " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + ") and BillTranType=1 group by BillDate order by BillDate ", Conn);

            DataTable MyTables = new DataTable();
            adapter.Fill(MyTables);
            dataGridView1.DataSource = MyTables;
            adapter.Dispose();
            Conn.Close();
            // DataGridInit4 expects exactly these three columns: BilledDate, TotalItems and
            // gTotal.
            DataGridInit4();
            colVar = 2;
            GlobalVariables.PrintHeadingVar = "Daywise Purchase Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount-2;
            int dimVar = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "40%"; GlobalVariables.DataValues[0, 1] = "20%"; GlobalVariables.DataValues[0, 2] = "40%";
            GlobalVariables.DataValues[1, 0] = "left"; GlobalVariables.DataValues[1, 1] = "left"; GlobalVariables.DataValues[1, 2] = "right";
        }//end of buttonDaywise_Click
      
        /// <summary>
        /// Every purchase line in the range for the product code in comboBoxProd. It is also
        /// reached by clicking a row of the product list.
        /// </summary>
        private void ButtonDisProd_Click(object sender, EventArgs e)
        {
            string productVar = "";
            if (comboBoxProd.Text.Equals("")) return;
            GlobalVariables.RepTypeNameVar = "Detail Productwise Bill Report";
            ClickVar = 0;
            // The combo text goes unchanged into all three queries as a positional ? parameter.
            productVar = comboBoxProd.Text;
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);
            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }
            dataGridView1.DataSource = null;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // As in the other count queries, only the first per-bill group is read into gCountVar.
            OleDbCommand cmd = new OleDbCommand("Select count(*) as gCount from BillDetailTab " +
                                                " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and ProdCode=? and BillTranType=1 group by BillNo", Conn);
            cmd.Parameters.AddWithValue("@ProdCode", productVar);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                try
                {
                    gCountVar = int.Parse(dr["gCount"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();
            gtotalVar = 0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd1 = new OleDbCommand("Select sum(InTotAmt) as gTotal from BillDetailTab " +
                                                " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and  ProdCode=? and BillTranType=1 ", Conn);
            cmd1.Parameters.AddWithValue("@ProdCode", productVar);
            OleDbDataReader dr1 = cmd1.ExecuteReader();
            if (dr1.Read())
            {
                try
                {
                    gtotalVar = double.Parse(dr1["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            // Eight columns with no appended total row; the grand total is shown only in
            // labelgTotal.
            OleDbDataAdapter adapter = new OleDbDataAdapter("Select BillNo," + GlobalVariables.DateSqlVar + " as BilledDate,CustCode,FromAcName,ProdCode,ProdName,pPrice,pQty from BillDetailTab " +
                                                                     " where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and  ProdCode=? and BillTranType=1 order by billNo", Conn);
            adapter.SelectCommand.Parameters.AddWithValue("@ProdCode", productVar);

            DataTable MyTables = new DataTable();
            adapter.Fill(MyTables);
            dataGridView1.DataSource = MyTables;
            adapter.Dispose();
            Conn.Close();
            DataGridInit5();

            colVar = 7;
            GlobalVariables.PrintHeadingVar = "Productwise Purchase Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount-2;
            int dimVar = dataGridView1.RowCount + 3;
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%"; GlobalVariables.DataValues[0, 1] = "10%"; GlobalVariables.DataValues[0, 2] = "10%";
            GlobalVariables.DataValues[0, 3] = "20%"; GlobalVariables.DataValues[0, 4] = "10%"; GlobalVariables.DataValues[0, 5] = "15%";
            GlobalVariables.DataValues[0, 6] = "5%"; GlobalVariables.DataValues[0, 7] = "10%";
            // Columns 0–6 are left-aligned, so Print copies pPrice (column 6) as raw text and
            // reformats only pQty (column 7) as a number.
            for (int i = 0; i <= 6; i++)
            {
                GlobalVariables.DataValues[1, i] = "left";
            }
            GlobalVariables.DataValues[1, 7] = "right";
        }//end of ButtonDisProd_Click

        /// <summary>
        /// Shows ProductTab in the grid, sets ClickVar to 1 so a row click opens that product's
        /// report, and blanks PrintHeadingVar so Print stays inactive until a report runs.
        /// </summary>
        private void ButtonProdList_Click(object sender, EventArgs e)
        {
            GlobalVariables.PrintHeadingVar = "";
            ClickVar = 1;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select ProdCode,ProdName,PurchasePrice,SellingPrice,GST from ProductTab order by ProdCode", Conn);
            OleDbDataReader dr = cmd.ExecuteReader();
            DataTable dt = new DataTable();
            // DataTable.Load reads the whole reader before Conn.Close, so the grid keeps its rows
            // after the connection closes.
            dt.Load(dr);
            dataGridView1.DataSource = dt;
            Conn.Close();
            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 320;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[2].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[3].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }//end ButtonProdList_Click

        /// <summary>
        /// Clicking a header (RowIndex -1), clicking while a report is shown, or clicking a row
        /// whose first cell is null does nothing. Otherwise column 0, ProdCode, goes into
        /// comboBoxProd and the product report runs with the dates currently in the pickers. That
        /// handler resets ClickVar to 0, so its own rows do not respond to clicks.
        /// </summary>
        private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || ClickVar == 0 || dataGridView1.Rows[e.RowIndex].Cells[0].Value == null) return;
            string productVar = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            comboBoxProd.Text = productVar;
            ButtonDisProd_Click(sender, e);
        }//end of DataGridView1_CellContentClick

        /// <summary>
        /// ClassExcelFile reads straight from the grid, so it exports whatever is shown, the
        /// product list included; releaseObject is passed in for it to call on COM objects.
        /// </summary>
        private void ButtonExcel_Click(object sender, EventArgs e)
        {
            ClassExcelFile xfObj = new ClassExcelFile();
            xfObj.ExcelFile(dataGridView1, releaseObject);
        }

        /// <summary>
        /// Calls Marshal.ReleaseComObject on the given object, swallows any exception it throws,
        /// and runs GC.Collect in the finally block either way.
        /// </summary>
        public void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }
        /// <summary>
        /// Layout for the three-column daywise report. If BilledDate holds a number, "####/##/##"
        /// inserts the slashes by digit position, so 12345678 shows as 1234/56/78; text values are
        /// not affected.
        /// </summary>
        private void DataGridInit4()
        {
            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 230;
            dataGridView1.Columns[2].Width = 230;
            dataGridView1.Columns[0].DefaultCellStyle.Format = string.Format("####/##/##");
            dataGridView1.Columns[2].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }//end of DataGridInit4()

        /// <summary>
        /// Layout for the eight-column product report: widths are set for columns 0–6, while column
        /// 7 (pQty) keeps its default width.
        /// </summary>
        private void DataGridInit5()
        {
            dataGridView1.Columns[0].Width = 60;
            dataGridView1.Columns[1].Width = 120;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 110;
            dataGridView1.Columns[6].Width = 100;
            dataGridView1.Columns[3].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[5].DefaultCellStyle.Format = string.Format("##,##,###.00");
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }//end of DataGridInit5()
    }//end of class
}//end of NameSpace
