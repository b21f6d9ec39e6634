/*
 * Prints an account report from the shared two-dimensional array GlobalVariables.DataValues,
 * either through a print preview dialog or straight to the printer. AccReportPrint measures the
 * company name, sets up a custom A4 document and wires the two handlers. AccReportBeginPrint
 * resets the paging state, and AccReportPrintPage then draws the page title, a column header and
 * up to 30 rows per call. The row cursor and page number live in fields, so each PrintPage call
 * resumes where the previous page stopped.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.OleDb;

namespace GeneralInventoryGSTBilling
{
    internal class AccReportPrintA4
    {
        int totAmt = 0;
        
    	//header
    	int c1a = 70;
        /// <summary>
        /// X positions of the report columns, in the document's hundredths of an inch. Fields
        /// ending in R are right edges, drawn with the right-to-left format. The Date and AcName
        /// columns reuse the c1bProdname and c1hsn positions.
        /// </summary>
        int c1bProdname = 110;
        int c1hsn = 240;
        int c1bProdRateR = 360;
        int c1bProdQtyR = 400;
        int c1bTotAmt1R = 460;
        int c1Gstper = 520;
        int c1SgstR = 580;
        int c1CgstR = 640;
        int c1IgstR = 700;
        int c1bTotAmtR = 780;

        int h1a = 600;
        int h1b = 680;


        int tw1 = 0;
        int tw2 = 0;
        /// <summary>
        /// Paging state shared by the handlers; LoopVar is the index of the next data row to print
        /// and survives between PrintPage calls.
        /// </summary>
        int NoPagesVar = 1;
        int TotalLinesVar = 0;
        int LoopVar = 1;

        OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);
        string strVar = "";
        int yVal = 10;
    	int xVal = 40;
        string tVar = "";
        /// <summary>
        /// 828 by 1171 hundredths of an inch gives roughly an A4 sheet; xPaperWidth01 is the right
        /// end of the ruled lines.
        /// </summary>
        int xPaperWidth = 828;
        int xPaperWidth01 = 780;

        Font regularsmall = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
        Font regular = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
        Font bold = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
        Font bold2 = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);

        float t1Var = 0;

        public void AccReportPrint()
        {
          
            
            // the PrintPage event is raised for each page to be printed

            PrintDocument doc = new PrintDocument();
            Graphics g = doc.PrinterSettings.CreateMeasurementGraphics();
            SizeF tSize = g.MeasureString(GlobalVariables.CompNameVar, bold);
            // Rounded up so the later centring arithmetic works on whole units.
            tw1 = (int)Math.Ceiling(tSize.Width);
            tSize = g.MeasureString(GlobalVariables.CompStateVar, regularsmall);
            tw2 = (int)Math.Ceiling(tSize.Width);
            g.Dispose();
           

            // The last two rows of DataValues are never printed; an array of 65 rows yields 63
            // report lines.
            TotalLinesVar = (GlobalVariables.DataValues.GetLength(0)) - 2;
            LoopVar = 0;

            doc.BeginPrint += new PrintEventHandler(AccReportBeginPrint);
            doc.PrintPage += new PrintPageEventHandler(AccReportPrintPage);
            System.Drawing.Printing.PaperSize _PaperSize = new System.Drawing.Printing.PaperSize("A4 (210 x 297 mm)",xPaperWidth,1171);
            doc.DefaultPageSettings.PaperSize = _PaperSize;
            PrintPreviewDialog prevDlg = new PrintPreviewDialog();
            doc.DefaultPageSettings.PaperSize = _PaperSize;
            prevDlg.Document = doc;
            
            // Both paths go through the same PrintDocument, so the BeginPrint reset runs before
            // either one.
            if (GlobalVariables.PrintPriviewVar)
            {

                prevDlg.ShowDialog();
            }
            else
            {
                doc.Print();
            }
            prevDlg.Dispose();
            doc.Dispose();

        }  // Print()

        private void AccReportBeginPrint(object sender, PrintEventArgs ev)
        {
            // A preview followed by printing from the dialog renders the document again, so the
            // cursor and page number must restart or the second run would begin past the data.
            LoopVar = 0;
            NoPagesVar = 1;
        }

        private void AccReportPrintPage(object sender, PrintPageEventArgs ev)
        {
            Graphics g = ev.Graphics;

            yVal = 40;
            xVal = 40;      
            // These override the field defaults of 580 and 640, moving the ToAcName and CrAmt
            // columns right on every page.
            c1SgstR = 620;
            c1CgstR = 700;


            xPaperWidth = 828;


            // These fonts are created for each page and disposed at both exits of this method, the
            // page break and the last page.
            Font _sfont1 = new Font(FontFamily.GenericSansSerif, 8, FontStyle.Regular);
            Font _sfont2 = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);
            Font _sfont2b = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            Font _sfont3b = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);
            

            System.Drawing.StringFormat stringFormatHeaderLines = new StringFormat();
            stringFormatHeaderLines.Alignment = StringAlignment.Far;
            System.Drawing.RectangleF drawRectHeader1 = new RectangleF(xVal, yVal, 52, 16);
            // Define a string formatFlag to draw text from right to left.
            System.Drawing.StringFormat stringFormat1 = new StringFormat(StringFormatFlags.DirectionRightToLeft);

            int c1 = (xPaperWidth - tw1) / 2;

            // Recomputed on every page from the current array, matching the count taken in
            // AccReportPrint.
            TotalLinesVar = (GlobalVariables.DataValues.GetLength(0)) - 2;


            yVal = yVal + 5;
            g.DrawString("Account Report :  ", _sfont3b , Brushes.Black, c1a, yVal);
            g.DrawString("Date : " + DateTime.Now.ToString("dd/MMM/yyyy"), _sfont3b, Brushes.Black, h1a, yVal);


            yVal = yVal + 40;
            g.DrawLine(System.Drawing.Pens.Black, c1a, yVal, xPaperWidth01, yVal);


            yVal = yVal + 5;


            g.DrawString("TranNo", _sfont1, Brushes.Black, c1a, yVal);
            g.DrawString("Date", _sfont1, Brushes.Black, c1bProdname, yVal);
            g.DrawString("AcName", _sfont1, Brushes.Black, c1hsn, yVal);
            g.DrawString("ToAcName", _sfont1, Brushes.Black, c1SgstR, yVal, stringFormat1);
            g.DrawString("CrAmt", _sfont1, Brushes.Black, c1CgstR, yVal, stringFormat1);
            g.DrawString("DbAmt", _sfont1, Brushes.Black, c1bTotAmtR, yVal, stringFormat1);

            yVal = yVal + 25;

            g.DrawLine(System.Drawing.Pens.Black, c1a, yVal, xPaperWidth01, yVal);

            yVal = yVal + 5;


            // Each row takes 30 units (25 plus 5). The first row starts at y 120, so 30 rows end
            // near 1020 and the page number lands at 1045, inside the 1171 height.
            while( LoopVar < (TotalLinesVar))
            {
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 0).ToString(), _sfont2, Brushes.Black, c1a, yVal);
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 1).ToString(), _sfont2, Brushes.Black, c1bProdname, yVal);
                
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 2).ToString(), _sfont2, Brushes.Black, c1hsn, yVal);
                
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 3).ToString(), _sfont2, Brushes.Black, c1SgstR, yVal, stringFormat1);
                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 4).ToString(), _sfont2, Brushes.Black, c1CgstR, yVal, stringFormat1);


                g.DrawString(GlobalVariables.DataValues.GetValue(LoopVar, 5).ToString(), _sfont2, Brushes.Black, c1bTotAmtR, yVal, stringFormat1);
                LoopVar++;

                yVal = yVal + 25;

                g.DrawLine(System.Drawing.Pens.Gray, c1a, yVal, xPaperWidth01, yVal);

                yVal = yVal + 5;

                // LoopVar has already been incremented, so this fires after rows 30, 60 and so on.
                // With 63 rows, page 1 holds rows 0–29, page 2 rows 30–59 and page 3 rows 60–62.
                if((LoopVar % 30)==0)
                {
                    yVal = yVal + 25;
                    
                    g.DrawString("Page No : " + NoPagesVar , _sfont2, Brushes.Black, c1a, yVal);
                    
                    NoPagesVar += 1;
                    // Lowers the shared global counter by 10 for each page break.
                    GlobalVariables.itemlistcountVar = GlobalVariables.itemlistcountVar - 10;

                    // Returning with HasMorePages true makes the print system call this handler
                    // again for the next page, and the header is redrawn before LoopVar continues.
                    ev.HasMorePages = true;

                    yVal = 40;
                    _sfont1.Dispose();
                    _sfont2.Dispose();
                    _sfont2b.Dispose();
                    _sfont3b.Dispose();
                
                    return;
                }

                // Reset after every row that does not end a page, so a loop that runs out of rows
                // leaves printing finished after this page.
                ev.HasMorePages = false;
            }

            yVal = yVal + 5;

     
            // Only the last page carries the signature line under its page number.
            g.DrawString("Page No : " + NoPagesVar, _sfont2, Brushes.Black, c1a, yVal);

            NoPagesVar += 1;

     
            
            yVal = yVal + 40;

            g.DrawString("Signature and Date" , _sfont2, Brushes.Black, c1bTotAmtR, yVal, stringFormat1);
      
            _sfont1.Dispose();
            _sfont2.Dispose();
            _sfont2b.Dispose();
            _sfont3b.Dispose();
          
        }

    }
}
