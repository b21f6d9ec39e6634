/*
 * Renders three printouts with System.Drawing.Printing: an A4 tax invoice, a narrow single-page
 * report, and an A4 stock list that runs over several pages. Each public entry point first
 * measures header text. It then builds a PrintDocument with a custom paper size, attaches a page
 * handler, and either previews or prints. The framework calls that handler once per page until
 * HasMorePages is left false. Data comes from GlobalVariables (company strings, the customer
 * array, the DataValues grid and totals), from the first CompanyTab row, and from the clock. The
 * handlers share instance fields for the y cursor, column positions and the next row to draw, so
 * the multi-page jobs reset that row in their BeginPrint handler.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GeneralInventoryGSTBilling
{
    /// <summary>
    /// One instance holds one set of layout state. Handlers write to xPaperWidth, c1SgstR and
    /// c1CgstR, and the entry points read xPaperWidth when they create the paper size. If an
    /// instance is reused, a later job therefore sees the values an earlier job left behind.
    /// </summary>
    class BillPrintClassA4
    {
        int totAmt = 0;
        /// <summary>
        /// Column x positions in page units (hundredths of an inch). Fields ending in R are passed
        /// with drawFormat, so their x is where the text ends rather than where it starts.
        /// </summary>
        int c1a = 70;
        int c1bProdname = 100;
        int c1hsn = 220;
        int c1bProdRateR = 360;
        int c1bProdQtyR = 400;
        int c1bTotAmt1R = 460;
        int c1Gstper = 520;
        /// <summary>
        /// StockReportPrintPage sets these two to 620 and 700. Nothing in this class sets them
        /// back, so an invoice printed afterwards on the same instance uses the shifted positions.
        /// </summary>
        int c1SgstR = 580;
        int c1CgstR = 640;
        int c1IgstR = 700;
        int c1bTotAmtR = 780;
        /// <summary>
        /// h1a is the x of the right-hand invoice block (title, bill number, date) and of the stock
        /// report date.
        /// </summary>
        int h1a = 600;
        int h1b = 680;

        /// <summary>
        /// Pixel widths of the company name and state, measured by the entry points.
        /// GenReportPrintPage uses them to centre those two lines.
        /// </summary>
        private int tw1 = 0, tw2 = 0;
        /// <summary>
        /// LoopVar carries the next DataValues row from one page call to the next. NoPagesVar is
        /// the page number printed on the stock report. TotalLinesVar is the number of stock rows
        /// to print.
        /// </summary>
        private int NoPagesVar = 1, TotalLinesVar = 0, LoopVar = 1;

        /// <summary>
        /// Vertical and horizontal drawing cursor. Every page handler reassigns both before
        /// drawing.
        /// </summary>
        int yVal = 10, xVal = 40;
        string tVar = "";
        /// <summary>
        /// Also supplies the paper width in BillPrint and StockReportPrint. It is 828 until
        /// GenReportPrintPage runs, which sets it to 210.
        /// </summary>
        int xPaperWidth = 828;
        /// <summary>
        /// Right end of every horizontal rule on the A4 layouts.
        /// </summary>
        int xPaperWidth01 = 780;
        /// <summary>
        /// Running sum of item column 5 on the invoice. It persists across pages and is printed in
        /// the totals row on the last page.
        /// </summary>
        double t1Var = 0;

        /// <summary>
        /// Created once per instance; PrintPage opens and closes it on every page.
        /// </summary>
        OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);
        string strVar = "";

        /// <summary>
        /// These field fonts are used only for measuring in the entry points. Each page handler
        /// creates local fonts with the same names and disposes them itself.
        /// </summary>
        private Font regularsmall = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
        private Font regular = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
        private Font bold = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
        private Font bold2 = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);

        /// <summary>
        /// Measures the header strings, wires ReportBeginPrint and PrintPage, and sets a page of
        /// 828 by 1171 hundredths of an inch (8.28 by 11.71 inches). It then shows a modal preview
        /// or prints according to PrintPriviewVar. Both calls block until the job ends, so the
        /// disposals that follow run after the last page.
        /// </summary>
        public void BillPrint()
        {
            PrintDocument pd = new PrintDocument();
            // The measurement graphics come from the printer settings, so the widths match the
            // printer's resolution. The object is disposed as soon as both strings are measured.
            Graphics g = pd.PrinterSettings.CreateMeasurementGraphics();
            SizeF s1 = g.MeasureString(GlobalVariables.CompNameVar, bold);

            tw1 = (int)Math.Ceiling(s1.Width);

            s1 = g.MeasureString(GlobalVariables.CompStateVar, regularsmall);

            tw2 = (int)Math.Ceiling(s1.Width);
            g.Dispose();

            // BeginPrint fires at the start of each run of the document. This includes printing
            // from the preview window after previewing, so every run starts again from row 0.
            pd.BeginPrint += new PrintEventHandler(ReportBeginPrint);
            pd.PrintPage += new PrintPageEventHandler(PrintPage);
            PaperSize ppsize = new PaperSize("A4 (210 x 297 mm)", xPaperWidth, 1171);
            pd.DefaultPageSettings.PaperSize = ppsize;

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            pd.DefaultPageSettings.PaperSize = ppsize;
            ppd.Document = pd;
            if (GlobalVariables.PrintPriviewVar == true)
            {
                ppd.ShowDialog();
            }
            else
            {
                pd.Print();
            }
            ppd.Dispose();
            pd.Dispose();

        }


        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // These are reset on every page because the fields still hold where the previous page
            // stopped.
            yVal = 40;
            xVal = 40;
            xPaperWidth = 828;

            Graphics g = e.Graphics;

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Far;

            RectangleF upRect = new RectangleF(xVal, yVal, 52, 16);
            StringFormat drawFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);
            // These locals hide the field fonts and are disposed on both exits, the page break and
            // the final page.
            Font regularsmall = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            Font regular = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            Font bold = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            Font bold2 = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
            int s1Left = (xPaperWidth - tw1) / 2;
            double m1Var = 0;

            // Closing first avoids the exception that Open throws on an already open connection.
            if (Conn.State == ConnectionState.Open) Conn.Close();
            Conn.Open();
            OleDbCommand dscmd = new OleDbCommand("Select * from CompanyTab", Conn);
            OleDbDataReader myReader11;
            myReader11 = dscmd.ExecuteReader();
            // Only the first CompanyTab row is used. If the table is empty, the three header lines
            // are skipped and yVal stays at 40.
            if (myReader11.Read())
            {
                strVar = myReader11[0].ToString();
                // Rough centring estimates half the text width as 3.5 units per character and
                // subtracts it from 414. For example, 20 characters give 70, so x is 344.
                // Math.Round rounds halves to even, so 3 characters give 10.5, which becomes 10.
                // Text longer than 118 characters gets a negative x.
                m1Var = Math.Round(strVar.Length * 3.5, 0);
                xVal = 414 - int.Parse(m1Var.ToString());
                g.DrawString(strVar, bold, Brushes.Black, xVal, yVal);
                yVal += 20;

                strVar = myReader11["CompAdd1"].ToString();
                m1Var = Math.Round(strVar.Length * 3.5, 0);
                xVal = 414 - int.Parse(m1Var.ToString());
                g.DrawString(strVar, regular, Brushes.Black, xVal, yVal);
                yVal += 20;

                // The GST number joins the second address line, and the combined string is centred
                // as one.
                strVar = myReader11["CompAdd2"].ToString() + "  GST No : " + myReader11["GSTNo"].ToString() ;
                m1Var = Math.Round(strVar.Length * 3.5, 0);
                xVal = 414 - int.Parse(m1Var.ToString());
                g.DrawString(strVar, regular, Brushes.Black, xVal, yVal);
            }

            Conn.Close();

            // The third header line does not move yVal, so this 25 covers that line's height
            // before the rule.
            yVal += 25;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth01, yVal);
            yVal += 5;

            // Customer details run down the left margin while invoice details run down h1a on the
            // same rows.
            tVar = GlobalVariables.CustAddAr[1].ToString();
            // Element 10 is appended after a dash only when its text is not empty.
            if (!GlobalVariables.CustAddAr[10].ToString().Equals(""))
            {
                tVar = tVar + " - " + GlobalVariables.CustAddAr[10].ToString();
            }
            g.DrawString(tVar, regular, Brushes.Black, c1a, yVal);
            g.DrawString("Tax Invoice", bold2, Brushes.Black, h1a, yVal);
            yVal += 25;
            g.DrawString(GlobalVariables.CustAddAr[2].ToString() + " " + GlobalVariables.CustAddAr[3].ToString(), regular, Brushes.Black, c1a, yVal);
            g.DrawString("Bill No : " + GlobalVariables.BillNoVar.ToString(), bold2, Brushes.Black, h1a, yVal);
            yVal += 25;
            g.DrawString(GlobalVariables.CustAddAr[4].ToString() + " " + GlobalVariables.CustAddAr[5].ToString(), regular, Brushes.Black, c1a, yVal);
            g.DrawString("Date : " + GlobalVariables.BillDateVar, regular, Brushes.Black, h1a, yVal);
            yVal += 25;

            tVar = GlobalVariables.CustAddAr[6].ToString();
            // The customer GST number is added only when element 9 has text.
            if (!GlobalVariables.CustAddAr[9].ToString().Equals(""))
            {
                tVar = tVar + "   Cust GSTNo : " + GlobalVariables.CustAddAr[9].ToString();
            }
            g.DrawString(tVar, regular, Brushes.Black, c1a, yVal);
            g.DrawString(GlobalVariables.CustAddAr[11].ToString(), regular, Brushes.Black, h1a, yVal);
            // Element 12 is drawn only inside this branch, so it stays off the page whenever
            // element 7 is empty, even if element 12 has text.
            if (!GlobalVariables.CustAddAr[7].ToString().Equals(""))
            {
                yVal += 25;
                g.DrawString("Mobile No : " + GlobalVariables.CustAddAr[7].ToString(), regular, Brushes.Black, c1a, yVal);
                g.DrawString(GlobalVariables.CustAddAr[12].ToString(), regular, Brushes.Black, h1a, yVal);
            }


            yVal += 25;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth01, yVal);
            yVal += 5;


            // Headings for numeric columns use drawFormat, so each one ends at its column x like
            // the values below it.
            g.DrawString("No", regularsmall, Brushes.Black, c1a, yVal);
            g.DrawString("Product Code", regularsmall, Brushes.Black, c1bProdname, yVal);
            g.DrawString("HSNCode", regularsmall, Brushes.Black, c1hsn, yVal);
            g.DrawString("Rate", regularsmall, Brushes.Black, c1bProdRateR, yVal, drawFormat);
            g.DrawString("Qty", regularsmall, Brushes.Black, c1bProdQtyR, yVal, drawFormat);
            g.DrawString("Total", regularsmall, Brushes.Black, c1bTotAmt1R, yVal, drawFormat);
            g.DrawString("GSTPer", regularsmall, Brushes.Black, c1Gstper, yVal, drawFormat);
            g.DrawString("SGST", regularsmall, Brushes.Black, c1SgstR, yVal, drawFormat);
            g.DrawString("CGST", regularsmall, Brushes.Black, c1CgstR, yVal, drawFormat);
            g.DrawString("IGST", regularsmall, Brushes.Black, c1IgstR, yVal, drawFormat);
            g.DrawString("TotalAmt", regularsmall, Brushes.Black, c1bTotAmtR, yVal, drawFormat);

            yVal += 25;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth01, yVal);
            yVal += 5;

            // The loop stops one short of the row count, so the last DataValues row is never
            // printed. The loop starts at LoopVar, which ReportBeginPrint sets to 0.
            int linecount = GlobalVariables.DataValues.GetLength(0) - 1;
            // The sum is cleared only on the first page, so later pages keep adding to it.
            if (LoopVar == 0) t1Var = 0;
            for (int j = LoopVar; j < linecount; j++)
            {
                // Each item takes 20 + 25 + 5 = 50 units. With a company row and no mobile line,
                // the first item sits at y 245, and items at 245 through 795 fit, twelve in all.
                // At 845, 845 + 50 exceeds 860, so the page breaks.
                if (yVal + 50 > 860)    // the next item would reach the totals: go on on a new page
                {
                    // Row j has not been drawn yet, so the next page begins with it. Returning
                    // here skips the totals block, which therefore appears only on the last page.
                    LoopVar = j;
                    e.HasMorePages = true;
                    regularsmall.Dispose();
                    regular.Dispose();
                    bold.Dispose();
                    bold2.Dispose();
                    return;
                }
                g.DrawString(GlobalVariables.DataValues.GetValue(j, 0).ToString(), regular, Brushes.Black, c1a, yVal);
                g.DrawString(GlobalVariables.DataValues.GetValue(j, 1).ToString(), regular, Brushes.Black, c1bProdname, yVal);
                // HSN comes from column 12, and rate, quantity and total come from columns 3 to 5.
                // The grid order differs from the on-page order.
                g.DrawString(GlobalVariables.DataValues.GetValue(j, 12).ToString(), regularsmall, Brushes.Black, c1hsn, yVal);
                g.DrawString(GlobalVariables.DataValues.GetValue(j, 3).ToString(), regular, Brushes.Black, c1bProdRateR, yVal, drawFormat);
                g.DrawString(GlobalVariables.DataValues.GetValue(j, 4).ToString(), regular, Brushes.Black, c1bProdQtyR, yVal, drawFormat);
                g.DrawString(GlobalVariables.DataValues.GetValue(j, 5).ToString(), regularsmall, Brushes.Black, c1bTotAmt1R, yVal, drawFormat);
                // The sum reparses the text just drawn in the current culture. A value that does
                // not parse throws FormatException and stops the page.
                t1Var = t1Var + double.Parse(GlobalVariables.DataValues.GetValue(j, 5).ToString());
                g.DrawString(GlobalVariables.DataValues.GetValue(j, 6).ToString(), regularsmall, Brushes.Black, c1Gstper, yVal, drawFormat);
                g.DrawString(GlobalVariables.DataValues.GetValue(j, 7).ToString(), regularsmall, Brushes.Black, c1SgstR, yVal, drawFormat);
                g.DrawString(GlobalVariables.DataValues.GetValue(j, 8).ToString(), regularsmall, Brushes.Black, c1CgstR, yVal, drawFormat);
                g.DrawString(GlobalVariables.DataValues.GetValue(j, 11).ToString(), regular, Brushes.Black, c1bTotAmtR, yVal, drawFormat);
                yVal += 20;
                // The second line of each item carries column 2. Bill type 1 adds columns 14 and
                // 15 to it.
                strVar = "Product Details : " + GlobalVariables.DataValues.GetValue(j, 2).ToString();
                if (GlobalVariables.BillTypeVar == 1)
                {
                    strVar = strVar + "    OPrice : " + GlobalVariables.DataValues.GetValue(j, 14).ToString();
                    strVar = strVar + "  DisAmt : " + GlobalVariables.DataValues.GetValue(j, 15).ToString();
                }
                g.DrawString(strVar, regularsmall, Brushes.Black, c1a, yVal);
                yVal += 25;
                g.DrawLine(Pens.Gray, c1a, yVal, xPaperWidth01, yVal);
                yVal += 5;
            }
            // The totals block always starts at y 860, whatever height the last item reached.
            yVal = 860;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth01, yVal);
            yVal += 5;
            g.DrawString("Total : ", bold, Brushes.Black, c1bProdname, yVal);
            // With only # placeholders before the point, values under 1 print without a leading
            // digit, so 0.5 prints as .50.
            g.DrawString(t1Var.ToString("##,##,##,###.00"), bold, Brushes.Black, c1bTotAmt1R, yVal, drawFormat);
            // Every placeholder here is #, so a zero total prints as an empty string rather than
            // 0.
            g.DrawString(GlobalVariables.TotalSgstVar.ToString("##,##,##,###"), bold, Brushes.Black, c1SgstR, yVal, drawFormat);
            g.DrawString(GlobalVariables.TotalCgstVar.ToString("##,##,##,###"), bold, Brushes.Black, c1CgstR, yVal, drawFormat);
            g.DrawString(GlobalVariables.TotalAmtVar.ToString("##,##,##,###.00"), bold, Brushes.Black, c1bTotAmtR, yVal, drawFormat);
            yVal += 20;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth01, yVal);
            yVal += 5;
            g.DrawString("Amt in Words : " + GlobalVariables.TotalAmtWordsVar.ToString(), bold, Brushes.Black, c1a, yVal);
            yVal += 25;
            g.DrawString("Declaration : ", bold, Brushes.Black, c1a, yVal);
            yVal += 20;
            g.DrawString("We declare that all products and price shown in the invoice are true and correct.", regular, Brushes.Black, c1a, yVal);

            // The cash discount block appears only for bill type 1 and pushes everything below it
            // down by 45 units.
            if (GlobalVariables.BillTypeVar == 1)
            {
                yVal += 25;
                g.DrawString("Cash Discount : ", bold, Brushes.Black, c1a, yVal);
                yVal += 20;
                g.DrawString("Total Cash Discount Amount : Rs. " + GlobalVariables.CashDisVar.ToString(), regular, Brushes.Black, c1a, yVal);
            }

            yVal += 30;
            g.DrawString("Bank Details : ", bold, Brushes.Black, c1a, yVal);
            yVal += 20;
            g.DrawString("Ac No : 00000000000   IFSC Code : XXXX0000000   Bank : SBI  ", regular, Brushes.Black, c1a, yVal);
            yVal += 20;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth01, yVal);
            yVal += 5;
            g.DrawString("Customer Seal and Signature " , regular, Brushes.Black, c1a, yVal);
            g.DrawString("for NORTHGATE SUPPLY CO", regular, Brushes.Black, c1bTotAmtR, yVal, drawFormat);

            yVal += 40;
            g.DrawString("Authorised Signatory", regular, Brushes.Black, c1bTotAmtR, yVal, drawFormat);
            regularsmall.Dispose();
            regular.Dispose();
            bold.Dispose();
            bold2.Dispose();

        }


        /// <summary>
        /// Sizes the page to fit the data: 20 units per DataValues row plus 120, on a page 220
        /// units (2.2 inches) wide. For example, 10 rows give a height of 320. This job always
        /// opens the preview and has no BeginPrint handler, because its page handler draws
        /// everything on a single page.
        /// </summary>
        public void GenReportPrint()
        {
            int p1Var = 0;
            p1Var = GlobalVariables.DataValues.GetLength(0) * 20 + 120;
            PrintDocument pd = new PrintDocument();
            Graphics g = pd.PrinterSettings.CreateMeasurementGraphics();
            SizeF s1 = g.MeasureString(GlobalVariables.CompNameVar, bold);

            tw1 = (int)Math.Ceiling(s1.Width);

            s1 = g.MeasureString(GlobalVariables.CompStateVar, regular);

            tw2 = (int)Math.Ceiling(s1.Width);
            g.Dispose();

            pd.PrintPage += new PrintPageEventHandler(GenReportPrintPage);
            PaperSize ppsize = new PaperSize("Bill Print Paper Size", 220, p1Var);
            pd.DefaultPageSettings.PaperSize = ppsize;

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = pd;
            pd.DefaultPageSettings.PaperSize = ppsize;
            ppd.ShowDialog();
            ppd.Dispose();
            pd.Dispose();
        }


        /// <summary>
        /// Draws the whole report on one page and never sets HasMorePages. Column layout and row
        /// count depend on an exact match of RepTypeNameVar. Any other name gets the title, rules
        /// and total, with no column headings and no rows.
        /// </summary>
        private void GenReportPrintPage(object sender, PrintPageEventArgs e)
        {
            yVal = 10;
            xVal = 10;
            xPaperWidth = 210;

            Graphics g = e.Graphics;

            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Far;

            RectangleF upRect = new RectangleF(xVal, yVal, 52, 16);

            Font regularsmall = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            Font regular = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            Font bold = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            Font bold2 = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
            // Centres using the measured width. For example, tw1 of 150 gives (210 − 150) / 2 =
            // 30. A name wider than 210 starts left of zero.
            int s1Left = (xPaperWidth - tw1) / 2;
            g.DrawString(GlobalVariables.CompNameVar, bold, Brushes.Black, s1Left, yVal);
            yVal = 30;
            s1Left = (xPaperWidth - tw2) / 2;
            g.DrawString(GlobalVariables.CompStateVar, regular, Brushes.Black, s1Left, yVal);
            yVal = 50;
            g.DrawLine(Pens.Black, 10, yVal, xPaperWidth, yVal);
            // The report name is drawn at the same y as the rule above it.
            g.DrawString(GlobalVariables.RepTypeNameVar, regular, Brushes.Black, 10, yVal);
            yVal = 70;
            g.DrawString("From : " + GlobalVariables.gFromDateVar.ToString("#### ## ##"), regularsmall, Brushes.Black, 10, yVal);
            g.DrawString("To : " + GlobalVariables.gToDateVar.ToString("#### ## ##"), regularsmall, Brushes.Black, 110, yVal);
            yVal = 90;
            g.DrawLine(Pens.Black, 10, yVal, xPaperWidth, yVal);
            yVal = 95;

            // The two bill reports skip the last two grid rows, and the two summary reports skip
            // only the last row.
            int linecount = GlobalVariables.DataValues.GetLength(0) - 2;
            if (GlobalVariables.RepTypeNameVar == "Bill List Report")
            {
                xVal = 160;
                upRect = new RectangleF(xVal, yVal, 52, 16);
                g.DrawString("BillNo", regular, Brushes.Black, 10, yVal);
                g.DrawString("Date", regular, Brushes.Black, 50, yVal);
                g.DrawString("Time", regular, Brushes.Black, 130, yVal);
                // A 52-unit rectangle at x 160 with Far alignment right-aligns the amount so that
                // it ends at 212.
                g.DrawString("Amt", regular, Brushes.Black, upRect, stringFormat);
            }
            else if (GlobalVariables.RepTypeNameVar == "Detail Bill Report")
            {
                xVal = 160;
                upRect = new RectangleF(xVal, yVal, 52, 16);
                g.DrawString("BillNo", regular, Brushes.Black, 10, yVal);
                g.DrawString("ProdName", regular, Brushes.Black, 50, yVal);
                g.DrawString("Price", regular, Brushes.Black, 120, yVal);
                g.DrawString("Qty", regular, Brushes.Black, 150, yVal);
                g.DrawString("Amt", regular, Brushes.Black, upRect, stringFormat);
            }
            else if (GlobalVariables.RepTypeNameVar == "Summary Report")
            {
                linecount = GlobalVariables.DataValues.GetLength(0)-1;
                xVal = 160;
                upRect = new RectangleF(xVal, yVal, 52, 16);
                g.DrawString("PC", regular, Brushes.Black, 10, yVal);
                g.DrawString("Name", regular, Brushes.Black, 30, yVal);
                g.DrawString("Price", regular, Brushes.Black, 110, yVal);
                g.DrawString("Qty", regular, Brushes.Black, 140, yVal);
                g.DrawString("Amt", regular, Brushes.Black, upRect, stringFormat);
            }
            else if (GlobalVariables.RepTypeNameVar == "Daywise Summary")
            {
                linecount = GlobalVariables.DataValues.GetLength(0) - 1;
                xVal = 160;
                upRect = new RectangleF(xVal, yVal, 52, 16);
                g.DrawString("Date", regular, Brushes.Black, 10, yVal);
                g.DrawString("Bills", regular, Brushes.Black, 120, yVal);
                g.DrawString("Amt", regular, Brushes.Black, upRect, stringFormat);
            }

            yVal = 110;
            g.DrawLine(Pens.Black, 10, yVal, xPaperWidth, yVal);
            // The cursor drops back to 90 and each row adds 20 before drawing, so the first row
            // lands at 110, on the heading rule.
            yVal = 90;
            upRect = new RectangleF(xVal, yVal, 180, 16);
            xVal = 160;
            for (int i = 0; i < linecount; i++)
            {
                yVal += 20;
                if (GlobalVariables.RepTypeNameVar == "Bill List Report")
                {
                    upRect = new RectangleF(xVal, yVal, 52, 16);
                    // Keeps only the first five characters of column 2. A value shorter than five
                    // characters throws ArgumentOutOfRangeException.
                    strVar = GlobalVariables.DataValues.GetValue(i, 2).ToString().Substring(0, 5);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 1).ToString(), regular, Brushes.Black, 50, yVal);
                    g.DrawString(strVar, regular, Brushes.Black, 130, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 3).ToString(), regular, Brushes.Black, upRect, stringFormat);
                }
                else if (GlobalVariables.RepTypeNameVar == "Detail Bill Report")
                {
                    upRect = new RectangleF(xVal, yVal, 52, 16);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 2).ToString(), regular, Brushes.Black, 50, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 3).ToString(), regular, Brushes.Black, 120, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 4).ToString(), regular, Brushes.Black, 150, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 5).ToString(), regular, Brushes.Black, upRect, stringFormat);
                }
                else if (GlobalVariables.RepTypeNameVar == "Summary Report")
                {
                    upRect = new RectangleF(xVal, yVal, 52, 16);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 1).ToString(), regular, Brushes.Black, 30, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 2).ToString(), regular, Brushes.Black, 110, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 3).ToString(), regular, Brushes.Black, 140, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 4).ToString(), regular, Brushes.Black, upRect, stringFormat);
                }
                else if (GlobalVariables.RepTypeNameVar == "Daywise Summary")
                {
                    upRect = new RectangleF(xVal, yVal, 52, 16);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 1).ToString(), regular, Brushes.Black, 120, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(i, 2).ToString(), regular, Brushes.Black, upRect, stringFormat);
                }
            }

            // The total sits 20 units below the last row, so it follows however many rows were
            // drawn.
            yVal += 20;
            g.DrawLine(Pens.Black, 10, yVal, xPaperWidth, yVal);
            yVal += 5;
            g.DrawString("Total : ", regular, Brushes.Black, 10, yVal);
            
            xVal = 160;
            upRect = new RectangleF(xVal, yVal, 52, 16);
            // The total is printed with default formatting, unlike the grouped formats used on the
            // invoice.
            g.DrawString(GlobalVariables.TotalAmtVar.ToString(), bold, Brushes.Black, upRect, stringFormat);

            yVal += 20;
            g.DrawLine(Pens.Black, 10, yVal, xPaperWidth, yVal);
            regularsmall.Dispose();
            regular.Dispose();
            bold.Dispose();
            bold2.Dispose();
        }

        /// <summary>
        /// Follows the same steps as BillPrint but prints the stock grid. The paper width comes
        /// from the xPaperWidth field: 828 on a fresh instance, or 210 if GenReportPrintPage has
        /// already run on it.
        /// </summary>
        public void StockReportPrint()
        {
            PrintDocument pd = new PrintDocument();
            Graphics g = pd.PrinterSettings.CreateMeasurementGraphics();
            SizeF s1 = g.MeasureString(GlobalVariables.CompNameVar, bold);

            tw1 = (int)Math.Ceiling(s1.Width);

            s1 = g.MeasureString(GlobalVariables.CompStateVar, regularsmall);

            tw2 = (int)Math.Ceiling(s1.Width);
            g.Dispose();
            // TotalLinesVar is computed again on every page in the handler. The grid's last two
            // rows are excluded.
            TotalLinesVar = GlobalVariables.DataValues.GetLength(0) - 2;
            LoopVar = 0;

            pd.BeginPrint += new PrintEventHandler(ReportBeginPrint);
            pd.PrintPage += new PrintPageEventHandler(StockReportPrintPage);
            PaperSize ppsize = new PaperSize("A4 (210 x 297 mm)", xPaperWidth, 1171);
            pd.DefaultPageSettings.PaperSize = ppsize;

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            pd.DefaultPageSettings.PaperSize = ppsize;
            ppd.Document = pd;
            if (GlobalVariables.PrintPriviewVar == true)
            {
                ppd.ShowDialog();
            }
            else
            {
                pd.Print();
            }
            ppd.Dispose();
            pd.Dispose();
        }

        /// <summary>
        /// Runs before the first page of each run of the document, so a print started from the
        /// preview starts again at row 0 and page 1.
        /// </summary>
        private void ReportBeginPrint(object sender, PrintEventArgs e)
        {
            LoopVar = 0;
            NoPagesVar = 1;
        }

        /// <summary>
        /// Draws the heading with today's date, the column titles, and up to 30 stock rows, then
        /// the page number. The last page also gets a signature line. The heading ends at y 120,
        /// and 30 rows of 30 units reach 1020, so the page number at 1045 fits within the 1171
        /// height.
        /// </summary>
        private void StockReportPrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            yVal = 40;
            xVal = 40;
            // Writes the shared column fields. The invoice reads these same positions later, so
            // the change carries over to it.
            c1SgstR = 620;
            c1CgstR = 700;
            xPaperWidth = 828;
            Font regularsmall = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            Font regular = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            Font bold = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            Font bold2 = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Far;

            RectangleF upRect = new RectangleF(xVal, yVal, 52, 16);
            StringFormat drawFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);

            int s1Left = (xPaperWidth - tw1) / 2;
            TotalLinesVar = GlobalVariables.DataValues.GetLength(0) - 2;

            yVal += 5;

            g.DrawString("Stock Report :  Unit - 1", bold2, Brushes.Black, c1a, yVal);
            g.DrawString("Date : " + DateTime.Now.ToString("dd/MMM/yyyy"), bold2, Brushes.Black, h1a, yVal);
            yVal += 40;

            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth01, yVal);
            yVal += 5;
            g.DrawString("No", regularsmall, Brushes.Black, c1a, yVal);
            g.DrawString("Code", regularsmall, Brushes.Black, c1bProdname, yVal);
            g.DrawString("Name", regularsmall, Brushes.Black, c1hsn, yVal);
            g.DrawString("InQty", regularsmall, Brushes.Black, c1SgstR, yVal, drawFormat);
            g.DrawString("OutQty", regularsmall, Brushes.Black, c1CgstR, yVal, drawFormat);
            g.DrawString("Bal", regularsmall, Brushes.Black, c1bTotAmtR, yVal, drawFormat);
            yVal += 25;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth01, yVal);
            yVal += 5;

            // The loop's third clause only clears HasMorePages. The row itself advances through
            // the increment of LoopVar inside the body.
            for (; LoopVar < TotalLinesVar; e.HasMorePages = false)
            {
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 0).ToString(), regular, Brushes.Black, c1a, yVal);
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 1).ToString(), regular, Brushes.Black, c1bProdname, yVal);
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 2).ToString(), regular, Brushes.Black, c1hsn, yVal);
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 3).ToString(), regular, Brushes.Black, c1SgstR, yVal, drawFormat);
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 4).ToString(), regular, Brushes.Black, c1CgstR, yVal, drawFormat);
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 5).ToString(), regular, Brushes.Black, c1bTotAmtR, yVal, drawFormat);
                LoopVar++;

                yVal += 25;
                g.DrawLine(Pens.Gray, c1a, yVal, xPaperWidth01, yVal);
                yVal += 5;

                // LoopVar counts rows across all pages, so a break comes after rows 30, 60 and so
                // on. If the total is an exact multiple of 30, the break also fires after the last
                // row. For example, 60 rows print two full pages plus a third page with only the
                // heading, page number and signature.
                if (LoopVar % 30 == 0)    // SKIP PAGE AFTER 30 lines...
                {
                    yVal += 25;
                    g.DrawString("Page No : " + NoPagesVar.ToString(), regular, Brushes.Black, c1a, yVal);
                    NoPagesVar++;
                    // Every page break lowers the global itemlistcountVar by 10.
                    GlobalVariables.itemlistcountVar = GlobalVariables.itemlistcountVar - 10;
                    e.HasMorePages = true;
                    yVal = 40;
                    regularsmall.Dispose();
                    regular.Dispose();
                    bold.Dispose();
                    bold2.Dispose();
                    stringFormat.Dispose();
                    drawFormat.Dispose();
                    return;
                }
            }
            // Reached only when every row is drawn: the final page number and signature line go
            // under the last row.
            yVal += 5;
            g.DrawString("Page No : " + NoPagesVar.ToString(), regular, Brushes.Black, c1a, yVal);
            NoPagesVar++;
            yVal += 40;
            g.DrawString("Signature and Date", regular, Brushes.Black, c1bTotAmtR, yVal, drawFormat);
            regularsmall.Dispose();
            regular.Dispose();
            bold.Dispose();
            bold2.Dispose();
            stringFormat.Dispose();
            drawFormat.Dispose();
        }
    }
}
