// Stand-in for Microsoft Excel, the host program that the runners and the algorithms drive through COM interop on
// Windows. It is not Excel: it implements the project's copy of the interop declarations with the members the code
// calls. Workbooks, sheets and cells are kept in memory; SaveAs writes every sheet's cells as text; while Visible is
// true each value written to a cell is also shown on the console as "<sheet>!<cell>\t<value>".
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; private set; }

        public Application()
        {
            Workbooks = new ExcelWorkbooks(this);
        }
    }

    public class ExcelWorkbooks : Workbooks
    {
        private readonly Application application;
        private readonly List<Workbook> workbooks = new List<Workbook>();

        public ExcelWorkbooks(Application application)
        {
            this.application = application;
        }

        public Workbook Add(object Template)
        {
            Workbook workbook = new ExcelWorkbook(application);
            workbooks.Add(workbook);
            return workbook;
        }

        public IEnumerator GetEnumerator()
        {
            return workbooks.GetEnumerator();
        }
    }

    // The workbook is its own Sheets collection.
    public class ExcelWorkbook : Workbook, Sheets
    {
        private readonly Application application;
        private readonly List<ExcelWorksheet> sheets = new List<ExcelWorksheet>();

        public ExcelWorkbook(Application application)
        {
            this.application = application;
            Add(null, null, null, null);
        }

        public dynamic ActiveSheet
        {
            get { return sheets[0]; }
        }

        public Sheets Sheets
        {
            get { return this; }
        }

        // A new sheet goes before the active one and becomes the active sheet, as in Excel.
        public dynamic Add(object Before, object After, object Count, object Type)
        {
            // Before, After, Count and Type are ignored, so exactly one sheet is always put first;
            // Excel places Count sheets where Before or After says.
            ExcelWorksheet sheet = new ExcelWorksheet(application, "Sheet" + (sheets.Count + 1));
            sheets.Insert(0, sheet);
            return sheet;
        }

        /// <summary>
        /// SaveAs ignores every argument but Filename and always writes tab-separated text, where
        /// Excel writes the workbook in the format FileFormat names.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            using (TextWriter writer = new StreamWriter(Filename.ToString()))
            {
                foreach (ExcelWorksheet sheet in sheets)
                    sheet.Write(writer);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return sheets.GetEnumerator();
        }
    }

    public class ExcelWorksheet : _Worksheet
    {
        private readonly Application application;
        private readonly Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();

        public ExcelWorksheet(Application application, string name)
        {
            this.application = application;
            Name = name;
        }

        public string Name { get; set; }

        public Range Cells
        {
            get { return new ExcelRange(this, 1, 1, int.MaxValue, int.MaxValue); }
        }

        public Range Range
        {
            get { return Cells; }
        }

        public Range get_Range(object Cell1, object Cell2)
        {
            // Only plain addresses such as "B3" parse here; Excel also takes "A1:D1" or "$B$3" in
            // Cell1, which make int.Parse throw in this stub.
            Tuple<int, int> first = ParseAddress(Cell1.ToString());
            Tuple<int, int> last = Cell2 == null || Cell2 == Type.Missing ? first : ParseAddress(Cell2.ToString());
            return new ExcelRange(this, first.Item1, first.Item2, last.Item1, last.Item2);
        }

        public object GetValue(int row, int column)
        {
            lock (cells)
            {
                object value;
                return cells.TryGetValue(Tuple.Create(row, column), out value) ? value : null;
            }
        }

        // Several threads may write one sheet at once.
        public void SetValue(int row, int column, object value)
        {
            lock (cells)
            {
                cells[Tuple.Create(row, column)] = value;
                if (application.Visible)
                    Console.WriteLine("{0}!{1}{2}\t{3}", Name, ColumnName(column), row, value);
            }
        }

        // The sheet's name, then a line per row with its cells separated by tabs.
        public void Write(TextWriter writer)
        {
            lock (cells)
            {
                writer.WriteLine(Name);
                if (cells.Count == 0)
                    return;
                int lastRow = cells.Keys.Max(k => k.Item1);
                int lastColumn = cells.Keys.Max(k => k.Item2);
                for (int row = 1; row <= lastRow; row++)
                {
                    object value;
                    writer.WriteLine(string.Join("\t", Enumerable.Range(1, lastColumn)
                        .Select(column => cells.TryGetValue(Tuple.Create(row, column), out value) ? value : "")));
                }
            }
        }

        private static Tuple<int, int> ParseAddress(string address)
        {
            int column = 0, i = 0;
            for (; i < address.Length && char.IsLetter(address[i]); i++)
                column = column * 26 + char.ToUpper(address[i]) - 'A' + 1;
            return Tuple.Create(int.Parse(address.Substring(i)), column);
        }

        private static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26)
                name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }
    }

    public class ExcelRange : Range
    {
        private readonly ExcelWorksheet sheet;
        private readonly int firstRow, firstColumn, lastRow, lastColumn;

        public ExcelRange(ExcelWorksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            this.firstRow = firstRow;
            this.firstColumn = firstColumn;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        // [row, column] is one cell counted from the range's first cell; ["A1", "D1"] is the area between two cells.
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                if (RowIndex is string)
                    return sheet.get_Range(RowIndex, ColumnIndex);
                int row = firstRow + Convert.ToInt32(RowIndex) - 1, column = firstColumn + Convert.ToInt32(ColumnIndex) - 1;
                return new ExcelRange(sheet, row, column, row, column);
            }
            set { this[RowIndex, ColumnIndex].Value2 = value; }
        }

        public object Value2
        {
            // On a range of several cells this gives only the first cell's value, where Excel
            // gives a two-dimensional array of them all.
            get { return sheet.GetValue(firstRow, firstColumn); }
            // An array fills the cells in order, one value fills them all.
            set
            {
                IEnumerator values = value is Array ? ((Array)value).GetEnumerator() : null;
                for (int row = firstRow; row <= lastRow; row++)
                    for (int column = firstColumn; column <= lastColumn; column++)
                    {
                        // Writing stops when the array runs out and leaves the rest of the range
                        // as it was; Excel fills such cells with #N/A and lays a one-dimensional
                        // array along each row.
                        if (values != null && !values.MoveNext())
                            return;
                        sheet.SetValue(row, column, values == null ? value : values.Current);
                    }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return Enumerable.Range(firstRow, lastRow - firstRow + 1)
                .SelectMany(row => Enumerable.Range(firstColumn, lastColumn - firstColumn + 1)
                    .Select(column => new ExcelRange(sheet, row, column, row, column)))
                .GetEnumerator();
        }
    }
}
