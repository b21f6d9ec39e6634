/*
 * Renders an A5 tax-invoice bill and a set of narrow report printouts through a System.Drawing
 * print preview, reading every value from GlobalVariables. Each public entry point measures the
 * centred header text first, attaches a page handler to a new PrintDocument and shows a
 * PrintPreviewDialog, which calls the handler to draw. The handlers share instance fields: the
 * measured widths tw1 and tw2, the running y position yVal, and LoopVar, which carries the next
 * bill row across pages. The three fonts are instance fields disposed at the end of either entry
 * point, so an instance serves one print call.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace GeneralInventoryGSTBilling
{
    class BillPrintClassA5
    {
        private int totAmt = 0;
        
        /// <summary>
        /// X positions, in page units, of the bill table columns: row number, product name and HSN
        /// code drawn left to right, then rate, quantity and total, which are drawn right-to-left
        /// so each ends at its x.
        /// </summary>
        private int c1a = 40;

        private int c1bProdname = 70;

        private int c1hsn = 300;

        private int c1bProdRate = 420;
        private int c1bProdQty = 480;
        private int c1bTotAmt = 560;

        /// <summary>
        /// X of the right-hand header column that holds the invoice title, bill number, date and
        /// time.
        /// </summary>
        private int h1a = 400;
        private int h1b = 480;


        /// <summary>
        /// Widths of the company name and state lines, rounded up and measured before printing,
        /// which the page handlers read to centre those lines.
        /// </summary>
        private int tw1 = 0;
        private int tw2 = 0;
        /// <summary>
        /// Index of the first bill row still to draw; PrintPage sets it when a page fills and
        /// BillBeginPrint resets it to 0.
        /// </summary>
        private int LoopVar = 0;

            /// <summary>
            /// Drawing cursor and page width; each page handler reassigns them at its start, so
            /// values left from an earlier page or report do not carry over.
            /// </summary>
            private int yVal = 10;
            private int xVal = 40;
            private int xPaperWidth = 584;

            OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);

            string strVar = "";
        
            Font regularsmall = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            Font regular = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            Font bold = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);

        public void BillPrint()
        {
            PrintDocument Doc = new PrintDocument();
            // A measurement Graphics from the printer settings gives text widths before any page
            // event fires; it is disposed once both widths are stored.
            Graphics g = Doc.PrinterSettings.CreateMeasurementGraphics();

            SizeF m = g.MeasureString(GlobalVariables.CompNameVar, bold);
            tw1 = (int)(Math.Ceiling(m.Width));

            m = g.MeasureString(GlobalVariables.CompStateVar, regularsmall);
            tw2 = (int)(Math.Ceiling(m.Width));
            g.Dispose();

            // BeginPrint fires at the start of each print run, including the preview's own
            // rendering, so a later print from the preview starts again from row 0.
            Doc.BeginPrint += new PrintEventHandler(this.BillBeginPrint);
            Doc.PrintPage += new PrintPageEventHandler(this.PrintPage);

            // Paper 584 wide and 827 tall in hundredths of an inch; the 584 width matches
            // xPaperWidth, which centres the header text and ends the rule lines.
            PaperSize ps = new PaperSize("A5 (148 x 210 mm)", xPaperWidth, 827);
            Doc.DefaultPageSettings.PaperSize = ps;

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = Doc;

            Doc.DefaultPageSettings.PaperSize = ps;

            // ShowDialog blocks while the preview renders pages through PrintPage; the dialog,
            // document and fonts are disposed only after it closes.
            ppd.ShowDialog();
            ppd.Dispose();
            Doc.Dispose();

            regularsmall.Dispose();
            regular.Dispose();
            bold.Dispose();
        }

        private void BillBeginPrint(object sender, PrintEventArgs e)
        {
            LoopVar = 0;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // Every page starts at the top with the full header, so the cursor is reset here
            // rather than continued from the previous page.
            yVal = 10;
            xVal = 40;
            xPaperWidth = 584;
            Graphics g = e.Graphics;

            //Right Allign
            StringFormat Rformat = new StringFormat();
            Rformat.Alignment = StringAlignment.Far;
            RectangleF drawRectright = new RectangleF(xVal, yVal, 52, 16);

            // Right-to-left layout makes text drawn at a point extend leftward from it, so numeric
            // columns line up on their right edge at the column's x.
            StringFormat drawFormat = new StringFormat(StringFormatFlags.DirectionRightToLeft);

            // Centres the company name: with a measured width of 200, startAt is (584 - 200) / 2 =
            // 192.
            int startAt = (xPaperWidth - tw1) / 2;  
            g.DrawString(GlobalVariables.CompNameVar, bold, Brushes.Black, startAt, yVal);

            yVal = 30;
            startAt = (xPaperWidth - tw2) / 2;
            g.DrawString(GlobalVariables.CompStateVar, regularsmall, Brushes.Black, startAt, yVal);


            yVal += 25;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth, yVal);

            yVal += 5;
            // Customer address lines come from CustAddAr entries 1 to 6, with entries paired on
            // the middle two rows, opposite the header column at h1a.
            g.DrawString(GlobalVariables.CustAddAr[1].ToString(), regular, Brushes.Black, c1a, yVal);
            g.DrawString("Tax Invoice", regular, Brushes.Black, h1a, yVal);

            yVal += 25;
            g.DrawString(GlobalVariables.CustAddAr[2].ToString() + " " + GlobalVariables.CustAddAr[3].ToString(), regular, Brushes.Black, c1a, yVal);
            g.DrawString("Bill No : " + GlobalVariables.BillNoVar.ToString(), regular, Brushes.Black, h1a, yVal);

                yVal += 25;
            g.DrawString(GlobalVariables.CustAddAr[4].ToString() + " " + GlobalVariables.CustAddAr[5].ToString(), regular, Brushes.Black, c1a, yVal);
            // Date and time are read from the clock each time a page is drawn, not taken from the
            // bill record.
            g.DrawString("Date : " + DateTime.Now.ToString("dd/MMM/yyyy"), regular, Brushes.Black, h1a, yVal);

            yVal += 25;
            g.DrawString(GlobalVariables.CustAddAr[6].ToString(), regular, Brushes.Black, c1a, yVal);
            g.DrawString("Time : " + DateTime.Now.ToString("HH:mm"), regular, Brushes.Black, h1a, yVal);

            yVal += 25;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth, yVal);


            // Heading row; the labels match the row fields drawn in the loop below.
            yVal += 5;
                g.DrawString("No", regularsmall, Brushes.Black, c1a, yVal);
                g.DrawString("Prod", regularsmall, Brushes.Black, c1bProdname, yVal);
                g.DrawString("HSN Code", regularsmall, Brushes.Black, c1hsn, yVal);
                g.DrawString("Rate", regularsmall, Brushes.Black, c1bProdRate, yVal, drawFormat);
                g.DrawString("Qty", regularsmall, Brushes.Black, c1bProdQty, yVal, drawFormat);
                g.DrawString("Total", regularsmall, Brushes.Black, c1bTotAmt, yVal, drawFormat);


            yVal += 25;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth, yVal);

            yVal += 5;
            int n = 0;

            // n is one less than the row count, so the loop stops before the last row of
            // DataValues.
            n = GlobalVariables.DataValues.GetLength(0) - 1;
            // Each item takes 45 units: 20 for the main line and 25 for the tax line. Items start
            // at y 195, so a page holds ten items (the tenth starts at 600 and ends at 645); the
            // eleventh would start at 645, and 645 + 45 passes 650.
            for (int r = LoopVar; r < n; r++)
            {
                if (yVal + 45 > 650)    // the next item would reach the bill total: go on on a new page
                {
                    // Saving r lets the next PrintPage call resume at this row; returning here
                    // means the totals footer is drawn only on the final page.
                    LoopVar = r;
                    e.HasMorePages = true;
                    return;
                }
                // Main line: DataValues columns 0, 2, 12, 3, 4 and 11 under the No, Prod, HSN
                // Code, Rate, Qty and Total headings.
                g.DrawString(GlobalVariables.DataValues.GetValue(r, 0).ToString(), regular, Brushes.Black, c1a, yVal);
                g.DrawString(GlobalVariables.DataValues.GetValue(r, 2).ToString(), regular, Brushes.Black, c1bProdname, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 12).ToString(), regular, Brushes.Black, c1hsn, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 3).ToString(), regular, Brushes.Black, c1bProdRate, yVal, drawFormat);
                g.DrawString(GlobalVariables.DataValues.GetValue(r, 4).ToString(), regular, Brushes.Black, c1bProdQty, yVal, drawFormat);
                g.DrawString(GlobalVariables.DataValues.GetValue(r, 11).ToString(), regular, Brushes.Black, c1bTotAmt, yVal, drawFormat);

                yVal += 20;
                    // Tax line in the small font: columns 5 to 8 shown as total amount, GST rate,
                    // SGST and CGST at fixed x positions.
                    g.DrawString("Total Amt : " + GlobalVariables.DataValues.GetValue(r, 5).ToString(), regularsmall, Brushes.Black, c1a, yVal);
                    g.DrawString("GST % : " + GlobalVariables.DataValues.GetValue(r, 6).ToString(), regularsmall, Brushes.Black, 160, yVal);
                    g.DrawString("SGST Amt : " + GlobalVariables.DataValues.GetValue(r, 7).ToString(), regularsmall, Brushes.Black, 240, yVal);
                    g.DrawString("CGST Amt : " + GlobalVariables.DataValues.GetValue(r, 8).ToString(), regularsmall, Brushes.Black, 340, yVal);
                yVal += 25;
            }

            // The footer is pinned at 650 whatever height the items reached, which is why the loop
            // keeps items above it; the footer then runs down to y 790 of the 827 page height.
            yVal = 650;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth, yVal);

            yVal += 5;
                g.DrawString("Bill Total : ", bold, Brushes.Black, c1bProdRate, yVal);
                g.DrawString(GlobalVariables.TotalAmtVar.ToString(), bold, Brushes.Black, c1bTotAmt, yVal, drawFormat);


            yVal += 20;
            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth, yVal);

            yVal += 5;
            g.DrawString("Amt in Words : " + GlobalVariables.TotalAmtWordsVar.ToString(), bold, Brushes.Black, c1a, yVal);

                yVal += 25;
                g.DrawString("Declaration : ", bold, Brushes.Black, c1a, yVal);
                    yVal += 20;
                g.DrawString("We declare that all products and price shown in the invoice are true and correct.", regular, Brushes.Black, c1a, yVal);
                    yVal += 20;

            g.DrawLine(Pens.Black, c1a, yVal, xPaperWidth, yVal);

            yVal += 5;

            g.DrawString("Customer Seal and Signature ", regular, Brushes.Black, c1a, yVal);
            // The company sign-off is right-aligned so it ends at the Total column's x.
            g.DrawString("for " + GlobalVariables.CompNameVar, regular, Brushes.Black, c1bTotAmt, yVal, drawFormat);

            yVal += 40;
            g.DrawString("Authorised Signatory", regular, Brushes.Black, c1bTotAmt, yVal, drawFormat);
        }

       
        

        #region General Report Print

        public void GenReportPrint()
        {
            // Page height grows with the row count, 20 units per row plus 120 for header and
            // footer, so the whole report fits on one page: 10 rows give 320.
            int BillReportLength = (GlobalVariables.DataValues.GetLength(0) * 20) + 120;
            PrintDocument Doc = new PrintDocument();
            Graphics g = Doc.PrinterSettings.CreateMeasurementGraphics();

            SizeF m = g.MeasureString(GlobalVariables.CompNameVar, bold);
            tw1 = (int)(Math.Ceiling(m.Width));

            // Here the state line is measured in the regular font, matching how GenReportPrintPage
            // draws it.
            m = g.MeasureString(GlobalVariables.CompStateVar, regular);
            tw2 = (int)(Math.Ceiling(m.Width));
            g.Dispose();

            // There is no BeginPrint handler and HasMorePages is never set, so the report is
            // always one page.
            Doc.PrintPage += new PrintPageEventHandler(this.GenReportPrintPage);

            // 220 units wide; the page handler centres text on 210 and right-aligns amounts in a
            // box ending at 212.
            PaperSize ps = new PaperSize("Bill Print Paper Size", 220, BillReportLength);
            Doc.DefaultPageSettings.PaperSize = ps;

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = Doc;

            Doc.DefaultPageSettings.PaperSize = ps;

            ppd.ShowDialog();
            ppd.Dispose();
            Doc.Dispose();

            regularsmall.Dispose();
            regular.Dispose();
            bold.Dispose();
        }

        private void GenReportPrintPage(object sender, PrintPageEventArgs e)
        {
            yVal = 10;
            xVal = 10;
            xPaperWidth = 210;
            Graphics g = e.Graphics;

            //Right Allign
            StringFormat Rformat = new StringFormat();
            Rformat.Alignment = StringAlignment.Far;
            RectangleF drawRectright = new RectangleF(xVal, yVal, 52, 16);

            // Centres on a 210 width: a name 150 wide starts at (210 - 150) / 2 = 30.
            int startAt = (xPaperWidth - tw1) / 2;
            g.DrawString(GlobalVariables.CompNameVar, bold, Brushes.Black, startAt, yVal);

            yVal = 30;
            startAt = (xPaperWidth - tw2) / 2;
            g.DrawString(GlobalVariables.CompStateVar, regular, Brushes.Black, startAt, yVal);


            yVal = 50;
            g.DrawLine(Pens.Black, 10, yVal, xPaperWidth, yVal);
            // The report title is drawn at the same y as the rule above it.
            g.DrawString(GlobalVariables.RepTypeNameVar, regular, Brushes.Black, 10, yVal);

            yVal = 70;
            g.DrawString("From : " + GlobalVariables.gFromDateVar.ToString("#### ## ##"), regularsmall, Brushes.Black, 10, yVal);
            g.DrawString("To : " + GlobalVariables.gToDateVar.ToString("#### ## ##"), regularsmall, Brushes.Black, 110, yVal);

            yVal = 90;
            g.DrawLine(Pens.Black, 10, yVal, xPaperWidth, yVal);

            yVal = 95;
            // L, the number of rows drawn, leaves off the last two rows for bill list and detail
            // reports and the last one for summary and daywise reports; an unmatched report name
            // keeps the -2 count and draws no headings, and the loop then advances y without
            // drawing.
            int L = GlobalVariables.DataValues.GetLength(0) - 2;

            if (GlobalVariables.RepTypeNameVar == "Bill List Report")
            {
                 // The Amt heading is right-aligned by Rformat in a 52-wide box at x 160, ending
                 // at 212, the same box the amounts use below.
                 xVal = 160;
                 drawRectright = new RectangleF(xVal, yVal, 52, 16);

                g.DrawString("BillNo", regular, Brushes.Black, 10, yVal);
                g.DrawString("Date", regular, Brushes.Black, 50, yVal);
                g.DrawString("Time", regular, Brushes.Black, 130, yVal);
                g.DrawString("Amt", regular, Brushes.Black, drawRectright, Rformat);
            }

            else if (GlobalVariables.RepTypeNameVar == "Detail Bill Report")
            {
                xVal = 160;
                drawRectright = new RectangleF(xVal, yVal, 52, 16);

                g.DrawString("BillNo", regular, Brushes.Black, 10, yVal);
                g.DrawString("ProdName", regular, Brushes.Black, 50, yVal);
                g.DrawString("Price", regular, Brushes.Black, 120, yVal);
                g.DrawString("Qty", regular, Brushes.Black, 150, yVal);
                g.DrawString("Amt", regular, Brushes.Black, drawRectright, Rformat);
            }

            else if (GlobalVariables.RepTypeNameVar == "Summary Report")
            {
                L = GlobalVariables.DataValues.GetLength(0) - 1;
                    
                    xVal = 160;
                    drawRectright = new RectangleF(xVal, yVal, 52, 16);
                    g.DrawString("PC", regular, Brushes.Black, 10, yVal);
                    g.DrawString("Name", regular, Brushes.Black, 30, yVal);
                    g.DrawString("Price", regular, Brushes.Black, 110, yVal);
                    g.DrawString("Qty", regular, Brushes.Black, 140, yVal);
                    g.DrawString("Amt", regular, Brushes.Black, drawRectright, Rformat);
            }
            else if (GlobalVariables.RepTypeNameVar == "Daywise Summary")
            {
                L = GlobalVariables.DataValues.GetLength(0) - 1;

                xVal = 160;
                drawRectright = new RectangleF(xVal,yVal, 52, 16);
                g.DrawString("Date", regular, Brushes.Black, 10, yVal);
                g.DrawString("Bills", regular, Brushes.Black, 120, yVal);
                g.DrawString("Amt", regular, Brushes.Black, drawRectright, Rformat);
            }

            yVal = 110;
            g.DrawLine(Pens.Black, 10, yVal, xPaperWidth, yVal);

            // The cursor goes back to 90 because the loop adds 20 before drawing, which puts the
            // first row at 110 and row r at 110 + 20r.
            yVal = 90;
            drawRectright = new RectangleF(xVal, yVal, 180, 16);


            xVal = 160;
            

            for (int r = 0; r < L; r++)
            {
                yVal += 20;
                if (GlobalVariables.RepTypeNameVar == "Bill List Report")
                {
                    drawRectright = new RectangleF(xVal, yVal, 52, 16);
                    // Only the first five characters of column 2 go into the Time column; a value
                    // shorter than five characters makes Substring throw.
                    strVar = GlobalVariables.DataValues.GetValue(r, 2).ToString().Substring(0, 5);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 1).ToString(), regular, Brushes.Black, 50, yVal);
                    g.DrawString(strVar, regular, Brushes.Black, 130, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 3).ToString(), regular, Brushes.Black, drawRectright, Rformat);

                }
                else if (GlobalVariables.RepTypeNameVar == "Detail Bill Report")
                {
                    // Detail rows skip column 1 and show columns 0 and 2 to 5 under BillNo,
                    // ProdName, Price, Qty and Amt.
                    drawRectright = new RectangleF(xVal, yVal, 52, 16);

                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 2).ToString(), regular, Brushes.Black, 50, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 3).ToString(), regular, Brushes.Black, 120, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 4).ToString(), regular, Brushes.Black, 150, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 5).ToString(), regular, Brushes.Black, drawRectright, Rformat);

                }
                else if (GlobalVariables.RepTypeNameVar == "Summary Report")
                {
                    drawRectright = new RectangleF(xVal, yVal, 52, 16);
                    // Summary rows show columns 0 to 4 in order, with the amount right-aligned at
                    // 212.
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 1).ToString(), regular, Brushes.Black, 30, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 2).ToString(), regular, Brushes.Black, 110, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 3).ToString(), regular, Brushes.Black, 140, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 4).ToString(), regular, Brushes.Black, drawRectright, Rformat);
                }
                else if (GlobalVariables.RepTypeNameVar == "Daywise Summary")
                {
                    drawRectright = new RectangleF(xVal, yVal, 52, 16);
                    // Daywise rows show the date, the bill count and the right-aligned amount from
                    // columns 0 to 2.
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 0).ToString(), regular, Brushes.Black, 10, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 1).ToString(), regular, Brushes.Black, 120, yVal);
                    g.DrawString(GlobalVariables.DataValues.GetValue(r, 2).ToString(), regular, Brushes.Black, drawRectright, Rformat);
                }
                
            }
                // The closing rule sits one row below the last row: with L = 8, yVal ends the loop
                // at 250 and the line is drawn at 270.
                yVal += 20;
            g.DrawLine(Pens.Black, 10, yVal, xPaperWidth, yVal);

            yVal += 5;
            g.DrawString("Total : ", regular, Brushes.Black, 10, yVal);
            xVal = 160;
            drawRectright = new RectangleF(xVal, yVal, 52, 16);
            // The grand total TotalAmtVar is drawn in bold and right-aligned to x 212 under the
            // Amt column.
            g.DrawString(GlobalVariables.TotalAmtVar.ToString(), bold, Brushes.Black, drawRectright, Rformat);
       
        yVal += 20;
        g.DrawLine(Pens.Black, 10, yVal, xPaperWidth, yVal);
        }

        #endregion

       
    }
}
