// Stand-in for Microsoft.Office.Interop.Excel: Excel (COM automation of Office) does not run here.
// It holds only the members the timetable programs call, and reads the first sheet of an .xls or
// .xlsx workbook through ExcelDataReader, answering as Excel does: 1-based cells, values only in
// the top-left cell of a merged area, Find and FindNext going row by row and wrapping around.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlLookAt { xlPart }

    public enum XlSearchDirection { xlNext }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        public Workbook Open(string Filename)
        {
            using (FileStream stream = File.OpenRead(Filename))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                        row[i] = reader.GetValue(i);
                    rows.Add(row);
                }
                return new Workbook(new Worksheet(rows, reader.MergeCells ?? new CellRange[0]));
            }
        }
    }

    public class Workbook
    {
        internal Workbook(Worksheet first)
        {
            Worksheets = new Sheets(first);
        }

        public Sheets Worksheets { get; }
    }

    public class Sheets
    {
        private readonly Worksheet[] sheets;

        internal Sheets(Worksheet first)
        {
            // Only the first sheet is kept, so any index other than 1 fails here, unlike Excel,
            // whose Worksheets holds every sheet of the workbook.
            sheets = new[] { first };
        }

        public object get_Item(object Index)
        {
            return sheets[Convert.ToInt32(Index) - 1];
        }
    }

    public class Worksheet
    {
        private readonly List<object[]> rows;
        private readonly CellRange[] merges;
        private readonly int columnCount;

        // The text of the last Find, which FindNext goes on looking for.
        internal string findWhat;

        internal Worksheet(List<object[]> rows, CellRange[] merges)
        {
            this.rows = rows;
            this.merges = merges;
            columnCount = rows.Count == 0 ? 0 : rows.Max(r => r.Length);
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, rows.Count, columnCount); }
        }

        // The merged area holding the 1-based cell, or null.
        internal CellRange MergeAt(int row, int column)
        {
            return merges.FirstOrDefault(m => m.FromRow < row && row <= m.ToRow + 1
                                              && m.FromColumn < column && column <= m.ToColumn + 1);
        }

        internal object ValueAt(int row, int column)
        {
            CellRange merge = MergeAt(row, column);
            if (merge != null && (merge.FromRow + 1 != row || merge.FromColumn + 1 != column))
                return null;
            if (row > rows.Count || column > rows[row - 1].Length)
                return null;
            return rows[row - 1][column - 1];
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int rowCount;
        private readonly int columnCount;

        internal Range(Worksheet sheet, int row, int column, int rowCount, int columnCount)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            this.rowCount = rowCount;
            this.columnCount = columnCount;
        }

        public int Row { get; }

        public int Column { get; }

        public int Count
        {
            get { return rowCount * columnCount; }
        }

        public Range Rows
        {
            get { return new Range(sheet, Row, Column, rowCount, 1); }
        }

        public Range Columns
        {
            get { return new Range(sheet, Row, Column, 1, columnCount); }
        }

        public Range this[int RowIndex, int ColumnIndex]
        {
            get { return new Range(sheet, Row + RowIndex - 1, Column + ColumnIndex - 1, 1, 1); }
        }

        public object Value
        {
            get { return sheet.ValueAt(Row, Column); }
        }

        public object Value2
        {
            get
            {
                object value = Value;
                return value is DateTime date ? date.ToOADate() : value;
            }
        }

        public bool MergeCells
        {
            get { return sheet.MergeAt(Row, Column) != null; }
        }

        public Range MergeArea
        {
            get
            {
                CellRange m = sheet.MergeAt(Row, Column);
                if (m == null)
                    return this;
                return new Range(sheet, m.FromRow + 1, m.FromColumn + 1,
                                 m.ToRow - m.FromRow + 1, m.ToColumn - m.FromColumn + 1);
            }
        }

        public string get_Address()
        {
            string letters = "";
            for (int column = Column; column > 0; column = (column - 1) / 26)
                letters = (char)('A' + (column - 1) % 26) + letters;
            // Only the top-left cell is named, even for a range of several cells, unlike Excel,
            // which names both corners, as in $A$1:$B$2.
            return "$" + letters + "$" + Row;
        }

        public Range Find(object What, object After, object LookIn, XlLookAt LookAt, object SearchOrder,
                          XlSearchDirection SearchDirection, object MatchCase, object MatchByte, object SearchFormat)
        {
            // After, MatchCase and the other options are ignored: the search always starts after
            // this range's top-left cell and ignores case, unlike Excel, which starts after the
            // given After cell and honours MatchCase.
            sheet.findWhat = Convert.ToString(What);
            return MatchAfter(Row, Column);
        }

        public Range FindNext(Range After)
        {
            return MatchAfter(After.Row, After.Column);
        }

        // The first cell after the given one, row by row and wrapping around within this range,
        // whose text holds the searched text, ignoring case; null when no cell holds it.
        private Range MatchAfter(int row, int column)
        {
            int start = (row - Row) * columnCount + (column - Column);
            for (int step = 1; step <= Count; step++)
            {
                int index = (start + step) % Count;
                object value = sheet.ValueAt(Row + index / columnCount, Column + index % columnCount);
                if (value != null && Convert.ToString(value).IndexOf(sheet.findWhat, StringComparison.OrdinalIgnoreCase) >= 0)
                    return this[index / columnCount + 1, index % columnCount + 1];
            }
            return null;
        }
    }
}
