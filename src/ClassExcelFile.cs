/*
 * Exports a DataGridView to an Excel workbook on the desktop through Excel automation, then closes
 * the workbook, quits Excel and hands each COM object to the caller's releaseObject.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace GeneralInventoryGSTBilling
{
    class ClassExcelFile
    {
        // Copies the grid's headers and its cells as shown into a new workbook, saved beside cyretiareport.htm
        public void ExcelFile(DataGridView grid, Action<object> releaseObject)
        {
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlWorkBook = xlApp.Workbooks.Add();
            Excel.Worksheet xlWorkSheet = xlWorkBook.Worksheets[1];
            for (int j = 0; j < grid.ColumnCount; j++)
            {
                // Header text fills sheet row 1, so grid row i lands on sheet row i + 2, since
                // Excel counts cells from 1.
                xlWorkSheet.Cells[1, j + 1] = grid.Columns[j].HeaderText;
                for (int i = 0; i < grid.RowCount; i++)
                {
                    // The grid's blank row for new entries is not written.
                    if (!grid.Rows[i].IsNewRow)
                        xlWorkSheet.Cells[i + 2, j + 1] = grid.Rows[i].Cells[j].FormattedValue;
                }
            }
            string fPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            xlWorkBook.SaveAs(fPath + "//cyretiareport.xls");
            xlWorkBook.Close();
            xlApp.Quit();
            releaseObject(xlWorkSheet);
            releaseObject(xlWorkBook);
            releaseObject(xlApp);
        }
    }
}
