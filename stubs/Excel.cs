// Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel), a host program that cannot run
// here: only the members that the "to Excel" buttons call. A workbook holds one sheet, and
// SaveAs writes that sheet's cells as tab-separated text to the file it is given.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Add()
        {
            return new Workbook();
        }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; } = new Sheets();

        public void SaveAs(string filename)
        {
            Range cells = Worksheets[1].Cells;
            int rows = cells.Values.Keys.Select(k => k.Item1).DefaultIfEmpty().Max();
            int cols = cells.Values.Keys.Select(k => k.Item2).DefaultIfEmpty().Max();
            File.WriteAllLines(filename, Enumerable.Range(1, rows).Select(r =>
                string.Join("\t", Enumerable.Range(1, cols).Select(c => cells[r, c]))));
        }

        public void Close()
        {
        }
    }

    public class Sheets
    {
        readonly Worksheet sheet = new Worksheet();

        public Worksheet this[int index]
        {
            get { return sheet; }
        }
    }

    public class Worksheet
    {
        public Range Cells { get; } = new Range();
    }

    public class Range
    {
        internal readonly Dictionary<System.Tuple<int, int>, object> Values = new Dictionary<System.Tuple<int, int>, object>();

        public object this[int row, int column]
        {
            get { object value; return Values.TryGetValue(System.Tuple.Create(row, column), out value) ? value : null; }
            set { Values[System.Tuple.Create(row, column)] = value; }
        }
    }
}
