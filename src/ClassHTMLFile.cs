/*
 * Builds a paged HTML report from the shared GlobalVariables table and opens it. DataValues rows 0
 * to 2 give each column's width, alignment and caption, and data rows start at row 3. Every
 * NoLinesVar data rows form one page with the company name, print heading and column captions. The
 * text is then written to a file on the desktop and launched.
 */
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
 
namespace GeneralInventoryGSTBilling
{
    class ClassHTMLFile
    {
        OleDbConnection Conn = new OleDbConnection(GlobalVariables.ConnStr);
        string StrVar = "";
        /// <summary>
        /// Index of the next data row. It persists between calls and decides where pages start and
        /// end.
        /// </summary>
        int n1Var = 0;
        /// <summary>
        /// Counts the pages closed by a page break.
        /// </summary>
        int n2Var = 0;

        public void HTMLFile(int tCols, int tRows)
        {
            // The modulo below needs a positive page size. At zero or less, nothing is written or
            // opened.
            if (GlobalVariables.NoLinesVar > 0)
            {
                // The bound is inclusive, so tRows = 4 emits five data rows (0 to 4).
                while (!(n1Var > tRows))
                {
                   if (n1Var % GlobalVariables.NoLinesVar == 0)
                   {
                       StrVar = StrVar +  "<html>" + Environment.NewLine + "<body>" + Environment.NewLine;
                       StrVar = StrVar + "<table align=center border=1 bordercolor=#DDDDDD width=100% cellpadding=0 cellspacing=0>" + Environment.NewLine;
                       StrVar = StrVar + "<tr> <td width=100% >" + GlobalVariables.CompNameVar + "</td></tr>" + Environment.NewLine;
                       StrVar = StrVar + "<tr><td width=100% >" + GlobalVariables.PrintHeadingVar + "</td></tr>" + Environment.NewLine;
                       StrVar = StrVar + "</table>  " + Environment.NewLine;
                       StrVar = StrVar + "<table align=center border=1 bordercolor=#DDDDDD width=100% cellpadding=0 cellspacing=0>" + Environment.NewLine;
                       StrVar += "<tr>";
                             for (int iLp = 0; !(iLp > tCols); iLp++)
                             {
                                   // Column bounds are inclusive too, so each row has tCols + 1
                                   // cells.
                                   StrVar = StrVar + "<td  width=" + GlobalVariables.DataValues[0, iLp].ToString() + " align=" + GlobalVariables.DataValues[1, iLp].ToString() + "> " + GlobalVariables.DataValues[2, iLp].ToString() + "</td>";
                             }
                       StrVar += "</tr>";
                   }
                       StrVar += "<tr>";
                         for (int jLp = 0; !(jLp > tCols); jLp++)
                         {
                             // A null cell still gets an empty td, so columns stay aligned.
                             if ((GlobalVariables.DataValues[n1Var + 3, jLp] != null))
                                 StrVar = StrVar + "<td align=" + GlobalVariables.DataValues[1, jLp].ToString() + ">" + GlobalVariables.DataValues[n1Var + 3, jLp].ToString() + "</td>";
                             else
                                 StrVar += "<td ></td>";
                         }
                       StrVar += "</tr>";
                       n1Var++;
                       // With NoLinesVar = 3, the page closes after rows 0 to 2 (n1Var = 3). A new
                       // header then opens at the next pass.
                       if (n1Var % GlobalVariables.NoLinesVar == 0)
                       {
                           n2Var++;
                           StrVar = StrVar + "</table> </body> </html> <br>" + Environment.NewLine;
                           StrVar = StrVar + "<h1 style=page-break-after:always;></h1>" + Environment.NewLine;
                       }
                    }
                // With NoLinesVar = 3 and tRows = 4, the loop ends at n1Var = 5, so the last page
                // still needs closing. With tRows = 5 it was already closed in the loop.
                if (n1Var % GlobalVariables.NoLinesVar != 0)
                    StrVar = StrVar + "</table> </body> </html>" + Environment.NewLine;
                Conn.Close();
                string fPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                    // Without a desktop path, the file goes under the C: root.
                    if (fPath == null) fPath = "C:";
                string fName = fPath + "//cyretiareport.htm";
                var file = new System.IO.StreamWriter(fName);
                file.Write(StrVar);
                file.Close();
                // Unix hands the file to xdg-open. Other platforms pass the file path straight to
                // Process.Start.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", "\"" + fName + "\"");
                else
                    Process.Start(fName);
                }
            }
        }
}
