/*
 * Draws a narrow, receipt-style cash bill or summary report from the values held in
 * GlobalVariables and shows it in a print preview window. Each public method measures the header
 * texts, sets a custom paper size whose height grows with the number of data rows, hooks a page
 * handler and opens the preview. The handler then draws the header, column titles, rows and total
 * onto the page. Widths measured in the public method are kept in fields for the handler to read,
 * so the measuring must happen before the preview renders. The layout cursor fields are reset at
 * the start of each page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace GeneralInventoryGSTBilling
{
    class BillPrintClass
    {
        /// <summary>
        /// Holds only the line amount of the row being drawn in PrintPage; each row overwrites it,
        /// and it is never summed.
        /// </summary>
        int totAmt = 0;
        /// <summary>
        /// tw1 and tw2 are measured text widths used to centre the two header lines. yVal and xVal
        /// are the drawing cursor. xFinalVal is the right edge of the ruled lines, kept inside the
        /// 220-unit paper width.
        /// </summary>
        int tw1 = 0, tw2 = 0, yVal = 10, xVal = 10, xFinalVal = 210;
        /// <summary>
        /// Holds the shortened time text for one Bill List Report row at a time.
        /// </summary>
        string strVar = "";
        /// <summary>
        /// These field fonts are used only for measuring in the public methods; the page handlers
        /// create and dispose local fonts with the same specs, which hide these.
        /// </summary>
        Font regularsmall = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
        Font regular = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
        Font bold = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
        /// <summary>
        /// Page height is rows * 20 + 120 in the PaperSize units (hundredths of an inch), so 5 rows
        /// gives 220. That leaves 20 per row plus room for the header and total.
        /// </summary>
        public void BillPrint()
        {
            // define or set printpage
            int mx = GlobalVariables.DataValues.GetLength(0) * 20 + 120;
            PrintDocument pd = new PrintDocument();
            // Measuring against the printer's own graphics gives widths in the same units the page
            // is drawn in. The widths are rounded up so the centring never undershoots.
            Graphics g = pd.PrinterSettings.CreateMeasurementGraphics();
            SizeF sf1 = g.MeasureString(GlobalVariables.CompNameVar, bold);
            tw1 = (int)Math.Ceiling(sf1.Width);
            SizeF sf2 = g.MeasureString(GlobalVariables.CompStateVar, regularsmall);
            tw2 = (int)Math.Ceiling(sf2.Width);
            g.Dispose();
            // define event handler
            pd.PrintPage += new PrintPageEventHandler(PrintPage);
            PaperSize ps = new PaperSize("Bill Print Paper Size", 220, mx);
            pd.DefaultPageSettings.PaperSize = ps;
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = pd;
            pd.DefaultPageSettings.PaperSize = ps;
            // ShowDialog blocks until the preview closes. The preview renders the page by raising
            // PrintPage, and printing from the preview raises it again.
            ppd.ShowDialog();
            ppd.Dispose();
            pd.Dispose();
        }
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // Resetting here matters because the handler can run more than once for the same
            // document (preview, then print); otherwise the cursor would continue from the last
            // run.
            yVal = 10; xVal = 10;
            xFinalVal = 210;
            // draw on graphics
            Graphics grap = e.Graphics;
            // Far alignment right-aligns text inside a rectangle, so amounts drawn into the
            // 52-wide box at x=160 end at the same right edge.
            StringFormat sf = new StringFormat() { Alignment = StringAlignment.Far };
            RectangleF rect = new RectangleF(xVal, yVal, 52, 16);
            Font regularsmall = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            Font regular = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            Font bold = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            Font heading = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);

            // Centres the company name between 0 and 210, e.g. tw1 = 150 gives x = 30. A name
            // wider than 210 gives a negative x.
            int xpos1 = (xFinalVal - tw1) / 2;
            grap.DrawString(GlobalVariables.CompNameVar, bold, Brushes.Black, xpos1, yVal);

            yVal = 30;
            int xpos2 = (xFinalVal - tw2) / 2;
            grap.DrawString(GlobalVariables.CompStateVar, regularsmall, Brushes.Black, xpos2, yVal);

            yVal = 50;
            grap.DrawLine(Pens.Black, 10, yVal, xFinalVal, yVal);
            // The text is drawn at the same y as the rule above, so it sits just below the line.
            grap.DrawString("Cash Bill", regular, Brushes.Black, 10, yVal);
            grap.DrawString("Bill No : " + GlobalVariables.BillNoVar.ToString(), regular, Brushes.Black, 120, yVal);
            yVal = 70;
            grap.DrawString("Date : " + DateTime.Now.ToString("dd/MMM/yyyy"), regularsmall, Brushes.Black, 10, yVal);
            grap.DrawString("Time : " + DateTime.Now.ToString("HH:mm"), regularsmall, Brushes.Black, 120, yVal);
            yVal = 90;
            grap.DrawLine(Pens.Black, 10, yVal, xFinalVal, yVal);
            yVal = 95;
            grap.DrawString("No", regularsmall, Brushes.Black, 10, yVal);
            grap.DrawString("Prod", regularsmall, Brushes.Black, 40, yVal);
            grap.DrawString("Rate", regularsmall, Brushes.Black, 120, yVal);
            grap.DrawString("Qty", regularsmall, Brushes.Black, 150, yVal);
            grap.DrawString("Tot", regularsmall, Brushes.Black, 190, yVal);
            yVal = 110;
            grap.DrawLine(Pens.Black, 10, yVal, xFinalVal, yVal);
            // Set back to 90 so the first row, after the +20 step, lands at 110 just under the
            // header rule; later rows follow every 20 units.
            yVal = 90;
            // data print
            int xlen = GlobalVariables.DataValues.GetLength(0) - 1;
            for (int i = 0; i < xlen; i++)
            {
                yVal = yVal + 20;
                grap.DrawString(GlobalVariables.DataValues.GetValue(i, 0).ToString(), regular, Brushes.Black, 10, yVal);
                grap.DrawString(GlobalVariables.DataValues.GetValue(i, 1).ToString(), regular, Brushes.Black, 20, yVal);
                grap.DrawString(GlobalVariables.DataValues.GetValue(i, 2).ToString(), bold, Brushes.Black, 40, yVal);
                // Columns 3 and 4 sit under the Rate and Qty titles, and the same cells feed the
                // line amount below.
                grap.DrawString(GlobalVariables.DataValues.GetValue(i, 3).ToString(), regular, Brushes.Black, 120, yVal);
                grap.DrawString(GlobalVariables.DataValues.GetValue(i, 4).ToString(), bold, Brushes.Black, 150, yVal);
                // Both cells must parse as whole numbers or int.Parse throws; e.g. rate 45 and qty
                // 3 give 135.
                totAmt = int.Parse(GlobalVariables.DataValues.GetValue(i, 3).ToString()) * int.Parse(GlobalVariables.DataValues.GetValue(i, 4).ToString());
                // Leaving xVal at 160 also places the total box after the loop in the same column
                // as the row amounts.
                xVal = 160; rect = new RectangleF(xVal, yVal, 52, 16);
                grap.DrawString(totAmt.ToString(), regular, Brushes.Black, rect, sf);
            }
            yVal = yVal + 20;
            grap.DrawLine(Pens.Black, 10, yVal, xFinalVal, yVal);
            yVal = yVal + 5;
            grap.DrawString("Total : ", regular, Brushes.Black, 120, yVal);
            rect = new RectangleF(xVal, yVal, 52, 16);
            // The printed total comes from GlobalVariables.TotalAmtVar, not from the line amounts
            // computed above.
            grap.DrawString(GlobalVariables.TotalAmtVar.ToString(), bold, Brushes.Black, rect, sf);
            yVal = yVal + 20;
            grap.DrawLine(Pens.Black, 10, yVal, xFinalVal, yVal);
            // The per-page fonts are disposed at the end of each page, so every run of the handler
            // creates fresh ones.
            regularsmall.Dispose();
            regular.Dispose();
            bold.Dispose();
            heading.Dispose();
        }
        /// <summary>
        /// Same flow as BillPrint, but the second header line is measured in the 10-point regular
        /// font, because GenReportPrintPage draws it in that font.
        /// </summary>
        public void GenReportPrint()
        {
            // define or set printpage
            int mx = GlobalVariables.DataValues.GetLength(0) * 20 + 120;
            PrintDocument pd = new PrintDocument();
            Graphics g = pd.PrinterSettings.CreateMeasurementGraphics();
            SizeF sf1 = g.MeasureString(GlobalVariables.CompNameVar, bold);
            tw1 = (int)Math.Ceiling(sf1.Width);
            SizeF sf2 = g.MeasureString(GlobalVariables.CompStateVar, regular);
            tw2 = (int)Math.Ceiling(sf2.Width);
            g.Dispose();
            // define event handler
            pd.PrintPage += new PrintPageEventHandler(GenReportPrintPage);
            PaperSize ps = new PaperSize("Bill Print Paper Size", 220, mx);
            pd.DefaultPageSettings.PaperSize = ps;
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = pd;
            pd.DefaultPageSettings.PaperSize = ps;
            ppd.ShowDialog();
            ppd.Dispose();
            pd.Dispose();
        }
        /// <summary>
        /// Draws one of four report layouts, chosen by comparing RepTypeNameVar with fixed titles.
        /// The same title is also printed as the report heading.
        /// </summary>
        private void GenReportPrintPage(object sender, PrintPageEventArgs e)
        {
            yVal = 10; xVal = 10;
            xFinalVal = 210;
            // draw on graphics
            Graphics grap = e.Graphics;
            StringFormat sf = new StringFormat() { Alignment = StringAlignment.Far };
            RectangleF rect = new RectangleF(xVal, yVal, 52, 16);
            Font regularsmall = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            Font regular = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            Font bold = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            Font heading = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);

            int xpos1 = (xFinalVal - tw1) / 2;
            grap.DrawString(GlobalVariables.CompNameVar, bold, Brushes.Black, xpos1, yVal);

            yVal = 30;
            int xpos2 = (xFinalVal - tw2) / 2;
            grap.DrawString(GlobalVariables.CompStateVar, regular, Brushes.Black, xpos2, yVal);

            yVal = 50;
            grap.DrawLine(Pens.Black, 10, yVal, xFinalVal, yVal);
            grap.DrawString(GlobalVariables.RepTypeNameVar, regular, Brushes.Black, 10, yVal);

            yVal = 70;
            // For a numeric value the '#' groups split its digits 4-2-2, e.g. 12345678 prints as
            // "1234 56 78".
            grap.DrawString("From : " + GlobalVariables.gFromDateVar.ToString("#### ## ##"), regularsmall, Brushes.Black, 10, yVal);
            grap.DrawString("To : " + GlobalVariables.gToDateVar.ToString("#### ## ##"), regularsmall, Brushes.Black, 110, yVal);
            yVal = 90;
            grap.DrawLine(Pens.Black, 10, yVal, xFinalVal, yVal);
            yVal = 95;
            // Bill List and Detail Bill reports leave out the last two rows. Summary and Daywise
            // reset this below to leave out only the last one, so 10 rows print 8 or 9. An
            // unmatched title draws no column titles or row cells, but yVal still steps once per
            // row.
            int xlen = GlobalVariables.DataValues.GetLength(0) - 2;

            if (GlobalVariables.RepTypeNameVar == "Bill List Report")
            {
                // Each branch sets xVal to 160 so the Amt title right-aligns over the amount
                // column.
                xVal = 160; rect = new RectangleF(xVal, yVal, 52, 16);
                grap.DrawString("BillNo", regular, Brushes.Black, 10, yVal);
                grap.DrawString("Date", regular, Brushes.Black, 50, yVal);
                grap.DrawString("Time", regular, Brushes.Black, 130, yVal);
                grap.DrawString("Amt", regular, Brushes.Black, rect, sf);
            }
            else if (GlobalVariables.RepTypeNameVar == "Detail Bill Report")
            {
                xVal = 160; rect = new RectangleF(xVal, yVal, 52, 16);
                grap.DrawString("BillNo", regular, Brushes.Black, 10, yVal);
                grap.DrawString("ProdName", regular, Brushes.Black, 50, yVal);
                grap.DrawString("Price", regular, Brushes.Black, 120, yVal);
                grap.DrawString("Qty", regular, Brushes.Black, 150, yVal);
                grap.DrawString("Amt", regular, Brushes.Black, rect, sf);
            }
            else if (GlobalVariables.RepTypeNameVar == "Summary Report")
            {
                xlen = GlobalVariables.DataValues.GetLength(0) - 1;
                xVal = 160; rect = new RectangleF(xVal, yVal, 52, 16);
                grap.DrawString("PC", regular, Brushes.Black, 10, yVal);
                grap.DrawString("Name", regular, Brushes.Black, 30, yVal);
                grap.DrawString("Price", regular, Brushes.Black, 110, yVal);
                grap.DrawString("Qty", regular, Brushes.Black, 140, yVal);
                grap.DrawString("Amt", regular, Brushes.Black, rect, sf);
            }
            else if (GlobalVariables.RepTypeNameVar == "Daywise Summary")
            {
                xlen = GlobalVariables.DataValues.GetLength(0) - 1;
                xVal = 160; rect = new RectangleF(xVal, yVal, 52, 16);
                grap.DrawString("Date", regular, Brushes.Black, 10, yVal);
                grap.DrawString("Bills", regular, Brushes.Black, 120, yVal);
                grap.DrawString("Amt", regular, Brushes.Black, rect, sf);
            }
            yVal = 110;
            grap.DrawLine(Pens.Black, 10, yVal, xFinalVal, yVal);
            yVal = 90;
            // This rectangle is replaced by every matched row branch before use, and xVal is
            // forced to 160 for the loop.
            rect = new RectangleF(xVal, yVal, 180, 16);
            xVal = 160;

            // data print
            for (int i = 0; i < xlen; i++)
            {
                yVal = yVal + 20;
                if (GlobalVariables.RepTypeNameVar == "Bill List Report")
                {
                    rect = new RectangleF(xVal, yVal, 52, 16);
                    // Keeps the first five characters of column 2, e.g. "14:35:20" becomes
                    // "14:35". Text shorter than five characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    strVar = GlobalVariables.DataValues.GetValue(i, 2).ToString().Substring(0, 5);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 1).ToString(), regular, Brushes.Black, 50, yVal);
                    grap.DrawString(strVar, regular, Brushes.Black, 130, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 3).ToString(), regular, Brushes.Black, rect, sf);
                }
                else if (GlobalVariables.RepTypeNameVar == "Detail Bill Report")
                {
                    rect = new RectangleF(xVal, yVal, 52, 16);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    // The Detail layout skips column 1 and shows columns 0 and 2 to 5.
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 2).ToString(), regular, Brushes.Black, 50, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 3).ToString(), regular, Brushes.Black, 120, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 4).ToString(), regular, Brushes.Black, 150, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 5).ToString(), regular, Brushes.Black, rect, sf);
                }
                else if (GlobalVariables.RepTypeNameVar == "Summary Report")
                {
                    rect = new RectangleF(xVal, yVal, 52, 16);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 1).ToString(), regular, Brushes.Black, 30, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 2).ToString(), regular, Brushes.Black, 110, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 3).ToString(), regular, Brushes.Black, 140, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 4).ToString(), regular, Brushes.Black, rect, sf);
                }
                else if (GlobalVariables.RepTypeNameVar == "Daywise Summary")
                {
                    rect = new RectangleF(xVal, yVal, 52, 16);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 1).ToString(), regular, Brushes.Black, 120, yVal);
                    grap.DrawString(GlobalVariables.DataValues.GetValue(i, 2).ToString(), regular, Brushes.Black, rect, sf);
                }
            }
            // After the loop, yVal is the last row's y plus 20, so the closing rule sits under the
            // final row.
            yVal = yVal + 20;
            grap.DrawLine(Pens.Black, 10, yVal, xFinalVal, yVal);
            yVal = yVal + 5;
            // The Total label starts at x=10 here, where the bill layout puts it at x=120.
            grap.DrawString("Total : ", regular, Brushes.Black, 10, yVal);
            // Set again here so the total box stays at 160 even when no report branch matched.
            xVal = 160;
            rect = new RectangleF(xVal, yVal, 52, 16);
            grap.DrawString(GlobalVariables.TotalAmtVar.ToString(), bold, Brushes.Black, rect, sf);
            yVal = yVal + 20;
            grap.DrawLine(Pens.Black, 10, yVal, xFinalVal, yVal);
            // The local fonts are disposed so each page run releases the ones it created.
            regularsmall.Dispose();
            regular.Dispose();
            bold.Dispose();
            heading.Dispose();
        }
    }
}
