/*
 * Builds sales reports for a chosen date range from BillDetailTab rows with BillTranType=2, shows
 * each in dataGridView1, and prepares GlobalVariables.DataValues so Print can turn the grid into
 * an HTML file through ClassHTMLFile. Each report handler follows the same steps: it turns both
 * pickers into yyyymmdd integers, rejects a reversed range, runs a SUM query for the total, fills
 * a DataTable (usually adding a total row), sizes the columns, then sets colVar, rowVar and
 * PrintHeadingVar. It also writes print widths into row 0 and alignments into row 1 of DataValues.
 * Print only works after a report has set PrintHeadingVar. ClickVar decides whether clicking a
 * grid row opens the sales of that product.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;

namespace GeneralInventoryGSTBilling
{
    public partial class TranReportForm : Form
    {

        /// <summary>
        /// Grand total from the most recent SUM query. Each handler sets it to 0 before its query,
        /// so an empty or failed result leaves 0 rather than the previous report's figure.
        /// </summary>
        double gtotalVar = 0;
        /// <summary>
        /// Set to 1 only by ButtonProdList_Click and to 0 by every report handler.
        /// DataGridView1_CellContentClick acts only while it is 1, so clicks open a product report
        /// only while the product list is showing.
        /// </summary>
        byte ClickVar = 0;
        /// <summary>
        /// Filled by the grouped count queries from the first row they return. Because those
        /// queries group by BillNo, that row holds the line count of one bill.
        /// </summary>
        int gCountVar = 1001;
        /// <summary>
        /// Index of the last column to print, so colVar + 1 columns go into DataValues. Each report
        /// handler sets it to match the query it just ran.
        /// </summary>
        int colVar = 0;
        /// <summary>
        /// Index of the last grid row Print copies, set to RowCount - 2 by each report. For
        /// example, with 12 grid rows Print copies rows 0 to 10.
        /// </summary>
        int rowVar = 0;
        /// <summary>
        /// One connection shared by every handler. Each query closes it and opens it again, so no
        /// reader from an earlier query is still open on it.
        /// </summary>
        OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);
        String d1 = "";
        String d2 = "";
        /// <summary>
        /// Integer forms of d1 and d2. The queries compare the billdate column directly against
        /// them, and for a yyyymmdd integer numeric order matches date order.
        /// </summary>
        int FromDateValueVar = 0;
        int ToDateValueVar = 0;

        public TranReportForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clears the report name and print heading, so Print does nothing until a report has run.
        /// It then fills the customer combo from AccountTab rows with AcType 2 and the product
        /// combo from ProductTab, each with its own query.
        /// </summary>
        private void TranReportForm_Load(object sender, EventArgs e)
        {
            GlobalVariables.RepTypeNameVar = "";
            GlobalVariables.PrintHeadingVar = "";
            // Open throws if the connection is already open, so it is closed first. Every later
            // query repeats this guard.
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select custName,custCode from AccountTab where AcType=2  order by custName", Conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Each entry is the name, five spaces, then the code, for example "Name     1023".
                // ButtonCustDis_Click reads the last four characters back as the customer code, so
                // it depends on this format.
                comboBoxCust.Items.Add(reader[0].ToString() + "     " + reader[1].ToString());
            }
            Conn.Close();

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd1 = new OleDbCommand("Select ProdCode,prodname from ProductTab Order by prodcode", Conn);
            OleDbDataReader reader1 = cmd1.ExecuteReader();
            while (reader1.Read())
            {
                // Only the product code is added. The combo is sorted, so entries show in code
                // order whatever order the reader gives.
                comboBoxProd.Items.Add(reader1[0].ToString());
            }
            Conn.Close();
        }
        /// <summary>
        /// Bill-wise report: one grid row per bill with its date, customer and rounded amount, and
        /// a caption-and-total row at the end.
        /// </summary>
        private void buttonBillReport_Click(object sender, EventArgs e)
        {
            GlobalVariables.RepTypeNameVar = "BillNoWise Report";
            ClickVar = 0;
            // Builds yyyymmdd from the year, month and day, each zero-padded. For example, 5 Mar
            // 2024 gives "20240305", which parses to 20240305.
            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);

            // Only the date part is compared, so equal From and To dates pass and give a one-day
            // report.
            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }

            gtotalVar = 0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();

            OleDbCommand cmd;
            // With no matching rows SUM gives NULL. Its ToString is empty, so double.Parse throws;
            // the catch keeps the exception text in GlobalVariables.StrVar and gtotalVar stays 0.
            cmd = new OleDbCommand("Select sum(OutTotAmt) as gTotal from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and BillTranType=2", Conn);
            OleDbDataReader reader;
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                try
                {
                    gtotalVar = double.Parse(reader["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbDataAdapter adapter;
            DataTable dataTable;
            // GlobalVariables.DateSqlVar is spliced in as the SQL expression for the BilledDate
            // column. Detail lines are grouped per bill number, date and customer name, and each
            // bill's total is rounded to whole units.
            adapter = new OleDbDataAdapter("Select BillNo, " + GlobalVariables.DateSqlVar + " as BilledDate, FromAcName As Customer,  Round(sum(OutTotAmt),0) as BillAmt from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and BillTranType=2 group by billno,billdate,FromAcName order by billNo", Conn);
            dataTable = new DataTable();
            adapter.Fill(dataTable);
            // Display Total at the last row of Grid
            DataRow tr1 = dataTable.NewRow();
            // The appended row fills only the customer and amount columns. Its other cells stay
            // DBNull, and Print copies them as empty text.
            tr1[2] = "Total Amount: ";
            tr1[3] = Math.Round(gtotalVar, 0);
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            dataTable.Rows.Add(tr1);
            dataGridView1.DataSource = dataTable;
            adapter.Dispose();
            Conn.Close();

            // The grid creates its columns when DataSource is set, so the widths and formats can
            // only be applied after that.
            DataGridInit();

            // Print Heading such as From and To Dates
            // Print the Data Grid
            colVar = 3; // for the Print Routine
            // A non-empty heading is what lets buttonPrint_Click continue. The To date uses a
            // spaced pattern, so it prints as "05 / Mar / 2024" while the From date prints as
            // "05/Mar/2024".
            GlobalVariables.PrintHeadingVar = "Sales Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount - 2; // for the Print Routine
            // Rows 0, 1 and 2 of DataValues hold widths, alignments and headers, and data starts
            // at row 3. For example, with 12 grid rows the array has 15 rows and Print fills rows
            // 3 to 13.
            int dimVar = dataGridView1.RowCount + 3; // 2rows extra for Total caption and Amt
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            // Row 0 gives each printed column a share of the page width and row 1 its alignment.
            // Print reformats numbers only in columns marked "right".
            GlobalVariables.DataValues[0, 0] = "20%";
            GlobalVariables.DataValues[0, 1] = "20%";
            GlobalVariables.DataValues[0, 2] = "40%";
            GlobalVariables.DataValues[0, 3] = "20%";
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "left";
            GlobalVariables.DataValues[1, 3] = "right";
        }
        /// <summary>
        /// Column layout for the four-column bill report. string.Format returns the pattern
        /// unchanged because it has no placeholders. In a .NET custom pattern the group sizes come
        /// from the current culture, not from where the commas sit. With only # digits, 0 shows
        /// blank and 1234.6 shows as 1,235.
        /// </summary>
        private void DataGridInit() // Bill and Customer List
        {
            dataGridView1.Columns[0].Width = 100;
            dataGridView1.Columns[1].Width = 180;
            dataGridView1.Columns[2].Width = 260;
            dataGridView1.Columns[3].Width = 140;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[3].DefaultCellStyle.Format = string.Format("##,##,###", 1);
        }

        private void buttonDetailReport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Layout for the nine-column detail query (BillNo, ProdCode, ProdName, sPrice, sQty,
        /// TotalAmt, SGSTAmt, CGSTAmt, BillAmt). buttonSummary_Click and ButtonCustDis_Click both
        /// use it, and all money columns show two decimals.
        /// </summary>
        private void DataGridInit1()
        {
            dataGridView1.Columns[0].Width = 60; // Billno
            dataGridView1.Columns[1].Width = 120; // ProdCode
            dataGridView1.Columns[2].Width = 120; //Prodname
            dataGridView1.Columns[3].Width = 120; // sPrice
            dataGridView1.Columns[4].Width = 120; // sQty
            dataGridView1.Columns[5].Width = 110;
            dataGridView1.Columns[6].Width = 100;
            dataGridView1.Columns[7].Width = 100; 
            dataGridView1.Columns[8].Width = 120; 
            dataGridView1.Columns[3].DefaultCellStyle.Format = string.Format("##,##,##0.00", 1);
            dataGridView1.Columns[5].DefaultCellStyle.Format = string.Format("##,##,##0.00", 1);
            dataGridView1.Columns[6].DefaultCellStyle.Format = string.Format("##,##,##0.00", 1);
            dataGridView1.Columns[7].DefaultCellStyle.Format = string.Format("##,##,##0.00", 1);
            dataGridView1.Columns[8].DefaultCellStyle.Format = string.Format("##,##,##0.00", 1);
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Copies the current grid into DataValues under the layout the last report set, then hands
        /// colVar and rowVar to ClassHTMLFile. The report must be run first, because widths,
        /// alignments, array size and rowVar all come from it.
        /// </summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            if (GlobalVariables.PrintHeadingVar.Equals("")) return;
            // Takes the lines-per-page choice, one of 20, 25, 30 or 35. The combo accepts typed
            // text, and int.Parse throws FormatException on anything that is not a number.
            GlobalVariables.NoLinesVar = int.Parse(comboBoxLines.Text);

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            double datavar;
            
            // Column headers from the DataGrid
            for (int j = 0; j <= colVar; j++)
            {
                // Row 2 of DataValues gets the grid's column headers, which come from the query's
                // column aliases.
                GlobalVariables.DataValues[2, j] = dataGridView1.Columns[j].HeaderText.ToString();
            }
            // For Data Section - from the datagridview
            for (int i = 0; i <= rowVar; i++)
            {
                // Print reads only columns 0 to colVar, so extra grid columns are never printed.
                for (int j = 0; j <= colVar; j++)
                {
                    // Cells from DBNull database values are not null here. They pass this check
                    // and are copied as empty text, while truly null cells leave the array entry
                    // null.
                    if (dataGridView1.Rows[i].Cells[j].Value != null)
                    {
                        // Only cells in right-aligned columns are tried as numbers. Text in those
                        // columns, such as an empty total-row cell, is copied unchanged.
                        if (GlobalVariables.DataValues[1, j] == "right")
                        {
                            //Giving commas for numeric values
                            if (Double.TryParse(dataGridView1.Rows[i].Cells[j].Value.ToString(), out datavar))
                            {
                                // Numbers get two decimals and culture grouping, so 1234.5 becomes
                                // "1,234.50" under en-US. The i + 3 offset skips the width,
                                // alignment and header rows.
                                GlobalVariables.DataValues[i + 3, j] = datavar.ToString("##,##,##0.00");
                            }
                            else
                                GlobalVariables.DataValues[i + 3, j] = dataGridView1.Rows[i].Cells[j].Value.ToString();
                        }
                        else
                        {
                            GlobalVariables.DataValues[i + 3, j] = dataGridView1.Rows[i].Cells[j].Value.ToString();
                        }
                    }
                }
            }
            ClassHTMLFile hfObj;
            // Open HTML File and Insert the Data and Save the File for Printing
            hfObj = new ClassHTMLFile();
            // The HTML writer takes its column and row limits from these arguments and everything
            // else from GlobalVariables.
            hfObj.HTMLFile(colVar,rowVar); // routine
        }
        private void printDocument1_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Product-level report: every detail line in the range with price, quantity, line amount,
        /// tax and bill amount. A final row holds only the rounded grand total in the BillAmt
        /// column.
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

            // Unbinds the grid first, so the previous report's columns are gone before the new
            // table is bound.
            dataGridView1.DataSource = null;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();

            OleDbCommand cmd;
            // Grouping by BillNo returns one count per bill, and only the first row returned is
            // read into gCountVar.
            cmd = new OleDbCommand("Select count(*) as gCount from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and BillTranType=2 group by BillNo", Conn);
            OleDbDataReader reader;
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                try
                {
                    gCountVar = int.Parse(reader["gCount"].ToString());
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
            OleDbCommand cmd1;
            cmd1 = new OleDbCommand("Select sum(OutTotAmt) as gTotal from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and BillTranType=2 ", Conn);
            OleDbDataReader reader1;
            reader1 = cmd1.ExecuteReader();
            if (reader1.Read())
            {
                try
                {
                    gtotalVar = double.Parse(reader1["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbDataAdapter adapter;
            DataTable dataTable;
            // TotalAmt is price times quantity rounded to two decimals. BillAmt is the stored
            // OutTotAmt of each line.
            adapter = new OleDbDataAdapter("Select BillNo,ProdCode,ProdName,sPrice,sQty, Round((sPrice * sQty),2) as TotalAmt,SGST as SGSTAmt, CGST as CGSTAmt, OutTotAmt as BillAmt from BillDetailTab  where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and BillTranType=2 order by billNo", Conn);
            dataTable = new DataTable();
            adapter.Fill(dataTable);
            DataRow tr1 = dataTable.NewRow();
            // Only column 8 is set, so the total sits under BillAmt and the caption cells stay
            // empty.
            tr1[8] = Math.Round(gtotalVar, 0);
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            dataTable.Rows.Add(tr1);
            dataGridView1.DataSource = dataTable;
            adapter.Dispose();
            Conn.Close();

            DataGridInit1();

            // Print Heading such as From and To Dates
            // Print the Data Grid
            colVar = 8; // for the Print Routine
            GlobalVariables.PrintHeadingVar = "Sales Productwise Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount - 2; // for the Print Routine
            int dimVar = dataGridView1.RowCount + 3; // 2rows extra for Total caption and Amt
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "20%";
            GlobalVariables.DataValues[0, 3] = "10%";
            GlobalVariables.DataValues[0, 4] = "10%";
            GlobalVariables.DataValues[0, 5] = "10%";
            GlobalVariables.DataValues[0, 6] = "10%";
            GlobalVariables.DataValues[0, 7] = "10%";
            GlobalVariables.DataValues[0, 8] = "10%";
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "left";
            for (int j = 3; j <= colVar; j++) // for the Print Routine
            {
                GlobalVariables.DataValues[1, j] = "right";
            }
        }
        /// <summary>
        /// Customer-wise report: sums OutTotAmt per CustCode and FromAcName over the range. The
        /// total row carries the unrounded grand total under BillAmt with no caption.
        /// </summary>
        private void ButtonCustomerwise_Click(object sender, EventArgs e)
        {
            GlobalVariables.RepTypeNameVar = "CustWise Report";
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

            OleDbCommand cmd;
            cmd = new OleDbCommand("Select sum(OutTotAmt) as gTotal from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and BillTranType=2", Conn);
            OleDbDataReader reader;
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                try
                {
                    gtotalVar = double.Parse(reader["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbDataAdapter adapter;
            DataTable dataTable;
            adapter = new OleDbDataAdapter("Select CustCode,FromAcName,   sum(OutTotAmt) as BillAmt from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and BillTranType=2 group by CustCode,FromAcName order by CustCode", Conn);
            dataTable = new DataTable();
            adapter.Fill(dataTable);
            // Display Total at the last row of Grid
            DataRow tr1 = dataTable.NewRow();
            // This total is not rounded, unlike the bill and daywise reports, so it keeps any
            // fraction the SUM returns.
            tr1[2] = gtotalVar;
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            dataTable.Rows.Add(tr1);
            dataGridView1.DataSource = dataTable;
            adapter.Dispose();
            Conn.Close();

            // Widths are set here directly because this three-column layout matches none of the
            // DataGridInit helpers.
            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 330;
            dataGridView1.Columns[2].Width = 130;
            // With ".00" the value always shows two decimals, so 0 appears as ".00" and 1234.5 as
            // "1,234.50" under en-US.
            dataGridView1.Columns[2].DefaultCellStyle.Format = string.Format("##,##,###.00", 1);
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Print Heading such as From and To Dates
            // Print the Data Grid
            colVar = 2; // for the Print Routine
            GlobalVariables.PrintHeadingVar = "Customerwise Sales Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount - 2; // for the Print Routine
            int dimVar = dataGridView1.RowCount + 3; // 2rows extra for Total caption and Amt
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "30%";
            GlobalVariables.DataValues[0, 1] = "40%";
            GlobalVariables.DataValues[0, 2] = "30%";
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "right";
        }

        /// <summary>
        /// Detail lines for one customer. The code is read from the combo text, which must end in
        /// the four-digit code added by TranReportForm_Load.
        /// </summary>
        private void ButtonCustDis_Click(object sender, EventArgs e)
        {
            if (comboBoxCust.Text.Equals("")) return;
            GlobalVariables.RepTypeNameVar = "Detail Productwise Bill Report";
            ClickVar = 0;
            int custVar = 0;
            // For example, "Name     1023" gives 1023. Text shorter than four characters throws
            // ArgumentOutOfRangeException, and non-digit endings throw FormatException.
            custVar = int.Parse((comboBoxCust.Text.Substring(comboBoxCust.Text.Length - 4, 4)));

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);

            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }

            // Total no.of Records for Row Setup
            dataGridView1.DataSource = null;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();

            OleDbCommand cmd;
            // custVar is an int here, so only digits reach the SQL text even though the value is
            // concatenated.
            cmd = new OleDbCommand("Select count(*) as gCount from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and custcode=" + custVar.ToString() + " and BillTranType=2 group by BillNo", Conn);
            OleDbDataReader reader;
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                try
                {
                    gCountVar = int.Parse(reader["gCount"].ToString());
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
            OleDbCommand cmd1;
            cmd1 = new OleDbCommand("Select sum(OutTotAmt) as gTotal from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and  custcode=" + custVar.ToString() + " and BillTranType=2 ", Conn);
            OleDbDataReader reader1;
            reader1 = cmd1.ExecuteReader();
            if (reader1.Read())
            {
                try
                {
                    gtotalVar = double.Parse(reader1["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbDataAdapter adapter;
            DataTable dataTable;
            // Unlike buttonSummary_Click, TotalAmt is not rounded in this query.
            adapter = new OleDbDataAdapter("Select BillNo,ProdCode,ProdName,sPrice,sQty,(sPrice * sQty) as TotalAmt,SGST as SGSTAmt, CGST as CGSTAmt, OutTotAmt as BillAmt from BillDetailTab  where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and  custcode=" + custVar.ToString() + " and BillTranType=2 order by billNo", Conn);
            dataTable = new DataTable();
            adapter.Fill(dataTable);
            // Display Total at the last row of Grid
            DataRow tr1 = dataTable.NewRow();
            tr1[8] = gtotalVar;
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            dataTable.Rows.Add(tr1);
            dataGridView1.DataSource = dataTable;
            adapter.Dispose();
            Conn.Close();

            DataGridInit1();

            // Print Heading such as From and To Dates
            // Print the Data Grid
            colVar = 8; // for the Print Routine
            // The full combo text, name and code, is added to the printed heading.
            GlobalVariables.PrintHeadingVar = "Sales Customer Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy")+"     Cust Name "+comboBoxCust.Text;
            rowVar = dataGridView1.RowCount - 2; // for the Print Routine
            int dimVar = dataGridView1.RowCount + 3; // 2rows extra for Total caption and Amt
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "20%";
            GlobalVariables.DataValues[0, 3] = "10%";
            GlobalVariables.DataValues[0, 4] = "10%";
            GlobalVariables.DataValues[0, 5] = "10%";
            GlobalVariables.DataValues[0, 6] = "10%";
            GlobalVariables.DataValues[0, 7] = "10%";
            GlobalVariables.DataValues[0, 8] = "10%";
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "left";
            for (int j = 3; j <= colVar; j++) // for the Print Routine
            {
                GlobalVariables.DataValues[1, j] = "right";
            }
        }

        /// <summary>
        /// Sets the From date to 1 April of the current financial year, which starts in April.
        /// January to March belong to the year before: in February 2025 it gives 01/Apr/2024, and
        /// in July 2025 it gives 01/Apr/2025.
        /// </summary>
        private void ButtonB1_Click(object sender, EventArgs e)
        {
            int iMonth = DateTime.Now.Month;
            int iYear = DateTime.Now.Year;
            switch (iMonth)
            {
                case 1: case 2: case 3:
                    iYear--;
                    break;
            }
            string strDate = "01/Apr/" + iYear.ToString("0000");
            dateTimePicker1.Value = DateTime.Parse(strDate);
        }

        /// <summary>
        /// Moves the From date to the first day of the previous month, and January wraps to
        /// December of the year before. For example, 15 Jan 2024 gives 1 Dec 2023. A date earlier
        /// than the picker's MinDate of 1 Jan 2018 throws ArgumentOutOfRangeException.
        /// </summary>
        private void ButtonMm_Click(object sender, EventArgs e)
        {
            if (dateTimePicker1.Value.Month == 1)
                dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year - 1, 12, 1);
            else
                dateTimePicker1.Value = new DateTime(dateTimePicker1.Value.Year, dateTimePicker1.Value.Month - 1, 1);
        }

        /// <summary>
        /// Moves the From date to the first day of the next month, and December wraps to January of
        /// the next year. A date beyond the picker's MaxDate of 31 Dec 2050 throws
        /// ArgumentOutOfRangeException.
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
            // The time of day set here has no effect, because the reports use only the year, month
            // and day.
            dateTimePicker1.Value = DateTime.Now;
        }

        /// <summary>
        /// Sales of one product: each bill line for the combo's product code in the range. The
        /// grand total appears only in labelgTotal; no total row is added to the grid.
        /// </summary>
        private void ButtonDisProd_Click(object sender, EventArgs e)
        {
            String prodcodevar = "";
            if (comboBoxProd.Text.Equals("")) return;
            GlobalVariables.RepTypeNameVar = "Detail Productwise Bill Report";
            ClickVar = 0;
            prodcodevar = comboBoxProd.Text;

            d1 = dateTimePicker1.Value.Year.ToString("0000") + dateTimePicker1.Value.Month.ToString("00") + dateTimePicker1.Value.Day.ToString("00");
            FromDateValueVar = int.Parse(d1);
            d2 = dateTimePicker2.Value.Year.ToString("0000") + dateTimePicker2.Value.Month.ToString("00") + dateTimePicker2.Value.Day.ToString("00");
            ToDateValueVar = int.Parse(d2);

            if (FromDateValueVar > ToDateValueVar)
            {
                MessageBox.Show("Select correct From Date");
                return;
            }

            // Total no.of Records for Row Setup
            dataGridView1.DataSource = null;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();

            OleDbCommand cmd;
            // OleDb binds "?" placeholders by position, so "@ProdCode" only labels the value. The
            // parameters must be added in the same order as the placeholders.
            cmd = new OleDbCommand("Select count(*) as gCount from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and ProdCode=? and BillTranType=2 group by BillNo", Conn);
            cmd.Parameters.AddWithValue("@ProdCode", prodcodevar);
            OleDbDataReader reader;
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                try
                {
                    gCountVar = int.Parse(reader["gCount"].ToString());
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
            OleDbCommand cmd1;
            cmd1 = new OleDbCommand("Select sum(OutTotAmt) as gTotal from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and  ProdCode=? and BillTranType=2 ", Conn);
            cmd1.Parameters.AddWithValue("@ProdCode", prodcodevar);
            OleDbDataReader reader1;
            reader1 = cmd1.ExecuteReader();
            if (reader1.Read())
            {
                try
                {
                    gtotalVar = double.Parse(reader1["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
            }
            Conn.Close();
            // The label gets the total before the grid query runs, so it shows even if that query
            // returns no rows.
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbDataAdapter adapter;
            DataTable dataTable;
            // Eight columns: bill number, formatted date, customer code and name, product code and
            // name, quantity and price. Each command built here needs the product code parameter
            // added again.
            adapter = new OleDbDataAdapter("Select BillNo," + GlobalVariables.DateSqlVar + " as BilledDate,CustCode,FromAcName,ProdCode,ProdName,sQty,sPrice from BillDetailTab  where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " )  and  ProdCode=? and BillTranType=2 order by billNo", Conn);
            adapter.SelectCommand.Parameters.AddWithValue("@ProdCode", prodcodevar);
            dataTable = new DataTable();
            adapter.Fill(dataTable);
            dataGridView1.DataSource = dataTable;
            adapter.Dispose();
            Conn.Close();

            dataGridView1.Columns[0].Width = 60;
            dataGridView1.Columns[1].Width = 120;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[3].Width = 220;
            dataGridView1.Columns[4].Width = 120;
            dataGridView1.Columns[5].Width = 110;
            dataGridView1.Columns[6].Width = 100;
            dataGridView1.Columns[7].Width = 100;
            dataGridView1.Columns[7].DefaultCellStyle.Format = string.Format("##,##,###.00", 1);
            dataGridView1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            // Print Heading such as From and To Dates
            // Print the Data Grid
            colVar = 7; // for the Print Routine
            // colVar is 7, so all eight columns are printed.
            GlobalVariables.PrintHeadingVar = "Productwise Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount - 2; // for the Print Routine
            int dimVar = dataGridView1.RowCount + 3; // 2rows extra for Total caption and Amt
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "10%";
            GlobalVariables.DataValues[0, 1] = "10%";
            GlobalVariables.DataValues[0, 2] = "10%";
            GlobalVariables.DataValues[0, 3] = "20%";
            GlobalVariables.DataValues[0, 4] = "10%";
            GlobalVariables.DataValues[0, 5] = "15%";
            GlobalVariables.DataValues[0, 6] = "5%";
            GlobalVariables.DataValues[0, 7] = "10%";
            // Columns 0 to 6 are left-aligned, quantity included. Only sPrice in column 7 gets
            // numeric reformatting in Print.
            for (int j = 0; j <= 6; j++) // for the Print Routine
            {
                GlobalVariables.DataValues[1, j] = "left";
            }
            GlobalVariables.DataValues[1, 7] = "right";
        }

        /// <summary>
        /// Shows the whole product table. Clearing PrintHeadingVar turns Print off for this view,
        /// and setting ClickVar to 1 lets a click on a row open that product's sales.
        /// </summary>
        private void ButtonProdList_Click(object sender, EventArgs e)
        {
            GlobalVariables.PrintHeadingVar = "";
            ClickVar = 1;

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand cmd = new OleDbCommand("Select ProdCode,ProdName,PurchasePrice,SellingPrice,GST from ProductTab order by ProdCode", Conn);
            OleDbDataReader reader = cmd.ExecuteReader();
            DataTable dataTable = new DataTable();
            // DataTable.Load reads every row from the reader, so no data adapter is needed.
            dataTable.Load(reader);
            dataGridView1.DataSource = dataTable;
            Conn.Close();

            dataGridView1.Columns[0].Width = 120;
            dataGridView1.Columns[1].Width = 320;
            dataGridView1.Columns[2].Width = 120;
            dataGridView1.Columns[3].Width = 120;
            dataGridView1.Columns[4].Width = 120;

            dataGridView1.Columns[2].DefaultCellStyle.Format = string.Format("##,##,###.00", 1);
            dataGridView1.Columns[3].DefaultCellStyle.Format = string.Format("##,##,###.00", 1);
            // Column 4 (GST) gets no format string, so its values show as the database gives them.
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void DataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks (RowIndex -1), clicks outside the product list, and rows with
            // an empty first cell.
            if (e.RowIndex < 0 || ClickVar == 0 || dataGridView1.Rows[e.RowIndex].Cells[0].Value == null) return;
            string str = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            comboBoxProd.Text = str;
            // The product report resets ClickVar to 0, so after one drill-down the grid no longer
            // reacts until the product list is shown again.
            ButtonDisProd_Click(sender, e);
        }

        /// <summary>
        /// Day-wise summary: one row per BillDate with the number of detail lines and their summed
        /// OutTotAmt. It ends with a caption row carrying the rounded grand total.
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

            // Total Amount for Display
            gtotalVar = 0;
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();

            OleDbCommand cmd;
            cmd = new OleDbCommand("Select sum(OutTotAmt) as gTotal from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + " ) and billtrantype=2", Conn);
            OleDbDataReader reader;
            reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                try
                {
                    gtotalVar = double.Parse(reader["gTotal"].ToString());
                }
                catch (Exception ex)
                {
                    GlobalVariables.StrVar = ex.ToString();
                }
                // Inside the if, the label is set only when the SUM query returns a row. It is set
                // again after the grid is filled.
                labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            }
            Conn.Close();

            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbDataAdapter adapter;
            // count(*) counts bill lines per day, not bills, because BillDetailTab holds one row
            // per line.
            adapter = new OleDbDataAdapter("Select " + GlobalVariables.DateSqlVar + " as BilledDate,count(*) as TotalItems,sum(OutTotAmt) as BillTotal from BillDetailTab where (billdate >= " + FromDateValueVar.ToString() + "  and billdate <= " + ToDateValueVar.ToString() + ") and BillTranType=2 group by BillDate order by BillDate ", Conn);
            DataTable dataTable;
            dataTable = new DataTable();
            adapter.Fill(dataTable);
            // Display Total at the last row of Grid
            DataRow tr1 = dataTable.NewRow();
            tr1[0] = "Total Amount: ";
            // The total is rounded to whole units, while the per-day totals above it show two
            // decimals.
            tr1[2] = Math.Round(gtotalVar, 0);
            labelgTotal.Text = "Total Amt : " + gtotalVar.ToString();
            dataTable.Rows.Add(tr1);
            dataGridView1.DataSource = dataTable;
            adapter.Dispose();
            Conn.Close();

            DataGridInit4();

            // Print Heading such as From and To Dates
            // Print the Data Grid
            colVar = 2;
            GlobalVariables.PrintHeadingVar = "Daywise Sales Report     From Date : " + dateTimePicker1.Value.ToString("dd/MMM/yyyy") + "  To Date: " + dateTimePicker2.Value.ToString("dd / MMM / yyyy");
            rowVar = dataGridView1.RowCount - 2; // for the Print Routine
            int dimVar = dataGridView1.RowCount + 3; // 2rows extra for Total caption and Amt
            // Three print columns: date 40%, line count 20%, total 40%. Only the total is
            // right-aligned, so only it is reformatted as a number in Print.
            GlobalVariables.DataValues = new string[dimVar, colVar + 1];
            GlobalVariables.DataValues[0, 0] = "40%"; // Bill Date
            GlobalVariables.DataValues[0, 1] = "20%"; // Total Numbers
            GlobalVariables.DataValues[0, 2] = "40%"; // Bill Total
            GlobalVariables.DataValues[1, 0] = "left";
            GlobalVariables.DataValues[1, 1] = "left";
            GlobalVariables.DataValues[1, 2] = "right";
        }


        private void ButtonExcel_Click(object sender, EventArgs e)
        {
            // ClassExcelFile receives the grid and releaseObject as a callback to free the COM
            // objects it creates.
            ClassExcelFile xfObj = new ClassExcelFile();
            xfObj.ExcelFile(dataGridView1, releaseObject);
        }

        /// <summary>
        /// Releases one COM runtime wrapper and swallows any exception, such as a non-COM argument.
        /// GC.Collect then always runs. Setting obj to null clears only this method's copy of the
        /// reference; the caller's variable is unchanged.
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
        /// Layout for the three-column day-wise grid. The date pattern applies only to numeric
        /// values, so 20240305 would show as 2024/03/05, while text values and the caption show as
        /// they are.
        /// </summary>
        private void DataGridInit4()
        {
            dataGridView1.Columns[0].Width = 120; // BillDate  
            dataGridView1.Columns[1].Width = 230; // Total Items
            dataGridView1.Columns[2].Width = 230; // BillTotal
            dataGridView1.Columns[0].DefaultCellStyle.Format = string.Format("####/##/##", 1);
            dataGridView1.Columns[2].DefaultCellStyle.Format = string.Format("##,##,###.00", 1);
            dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Layout for a seven-column grid: columns 3 and 5 show two decimals, and columns 3 to 6
        /// are right-aligned.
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
            dataGridView1.Columns[3].DefaultCellStyle.Format = string.Format("##,##,###.00", 1);
            dataGridView1.Columns[5].DefaultCellStyle.Format = string.Format("##,##,###.00", 1);
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
    }
}
