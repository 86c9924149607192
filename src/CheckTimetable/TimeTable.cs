/*
 * Loads a weekly timetable from the first sheet of an Excel workbook into a string grid and checks
 * it for teachers or classrooms booked twice in the same row. FillTableFromExcel drives the work:
 * Initial opens the workbook, GetSizeSheet sizes the grid from the cells containing "суббота", and
 * FillListGroupFromExcel reads group names from the header under "1 курс". The cells are then
 * copied, with each merged area spread over the cells it covers, and MakeListTeachers and
 * MakeListClassrooms scan the grid. The scans share tableOfStudies and mergemass and fill the name
 * lists, the per-row dictionaries and the Error and ErrorAud lists. The FillComboBox methods bind
 * those name lists, so they show data only after a load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;


namespace CheckTimetable
{
    partial class TimeTable
    {
        /// <summary>
        /// Group names from the header row, in column order; a column whose header is empty goes to
        /// NoGroup instead.
        /// </summary>
        public List<string> listGroups = new List<string>();

        /// <summary>
        /// 1-based Excel column numbers whose header cell under "1 курс" is empty.
        /// </summary>
        public List<int> NoGroup = new List<int>();
        List<string> listStudies;
        List<string> listTeachers;
        List<string> listClassrooms;

        public List<Error> listError = new List<Error>();
        public List<ErrorAud> listErrorAud = new List<ErrorAud>();
        /// <summary>
        /// Maps each teacher to the table rows where they appear, each row holding the text of the
        /// first cell found there. Later cells in that row are reported as clashes, not added. The
        /// map is not cleared between loads, but a teacher met again gets a fresh inner dictionary
        /// on first match.
        /// </summary>
        public Dictionary<string, Dictionary<int, List<string>>> teachersWithStud = new Dictionary<string, Dictionary<int, List<string>>>();

        /// <summary>
        /// Same layout for classrooms, filled by MakeListClassrooms.
        /// </summary>
        public Dictionary<string, Dictionary<int, List<string>>> classroomsWithStud = new Dictionary<string, Dictionary<int, List<string>>>();

        /// <summary>
        /// Row 0 holds Excel row 5 and column 0 holds Excel column 1; columns 0 and 1 are read as
        /// day and time when a clash is recorded. Rows that no copied cell reaches stay null, and
        /// the scans skip null cells.
        /// </summary>
        public string[,] tableOfStudies;
        public int[,] mergemass;

        private string fileExcelName;
        private Excel.Workbook ExcelAppWorkBook = null;
        private Excel.Sheets ExcelSheets = null;
        private Excel.Worksheet ExcelWorkSheet = null;
        /// <summary>
        /// Shared as a search cursor by GetSizeSheet and FillListGroupFromExcel.
        /// </summary>
        private Excel.Range ExcelCells = null;

        private string currentNameCell;
        private string currentColumnName;
        private int currentRowNum;

        /// <summary>
        /// Taken from the "суббота" matches: countRows is the last Excel row of the first match's
        /// cell, and countColumns is the column of the last match visited before the search wraps.
        /// </summary>
        private int countColumns;
        private int countRows;

        private DataGridView dataGrid;

        public TimeTable(DataGridView dataGrid) 
        {
            this.dataGrid = dataGrid;
        }

        private bool Initial(string fileExcel)
        {
            // открываем первый лист книги Excel
            try
            {
                // A failure while opening the application, workbook or first sheet ends in a
                // message and false; fileExcelName is set only after success.
                Excel.Application ExcelApp = new Excel.Application();
                ExcelAppWorkBook = ExcelApp.Workbooks.Open(fileExcel);
                ExcelSheets = ExcelAppWorkBook.Worksheets;
                ExcelWorkSheet = (Excel.Worksheet)ExcelSheets.get_Item(1);
            }
            catch (Exception)
            {
                MessageBox.Show("Не удалось открыть Excel-файл '" + fileExcel + "'");
                return false;
            }
            fileExcelName = fileExcel;
            return true;
        }

        bool GetSizeSheet()
        {
            string text = "суббота";
            // xlPart matches the word anywhere inside a cell's text.
            ExcelCells = ExcelWorkSheet.Cells.Find(text, Type.Missing,
                Type.Missing, Excel.XlLookAt.xlPart, Type.Missing, Excel.XlSearchDirection.xlNext,
                Type.Missing, Type.Missing, Type.Missing);
            if (ExcelCells == null)
            {
                MessageBox.Show("Нет слова 'суббота' в Excel-файле");
                return false;
            }
            // A merged day cell extends the count to the bottom of its area, e.g. a match at row
            // 40 merged over 6 rows gives countRows 45.
            countRows = ExcelCells.Row;
            if (ExcelCells.MergeCells)
                countRows += (ExcelCells.MergeArea.Rows.Count - 1);
            // FindNext wraps around to the first match, so the loop stops when it comes back.
            string firstAddress = ExcelCells.get_Address();
            do
            {
                // Each match overwrites countColumns, so it ends as the column of the last match
                // visited.
                countColumns = ExcelCells.Column;
                ExcelCells = ExcelWorkSheet.Cells.FindNext(ExcelCells);
            } while (ExcelCells != null && ExcelCells.get_Address() != firstAddress);
            return true;
        }

        public bool FillTableFromExcel(string fileExcel)
        {
            if (!Initial(fileExcel))
                return false;
            if (!GetSizeSheet())
                return false;
            // Must follow GetSizeSheet because it reads countColumns; it returns nothing, so a
            // missing "1 курс" leaves empty group lists and loading goes on.
            FillListGroupFromExcel();
            mergemass = new int[countRows, countColumns];
            tableOfStudies = new string[countRows, countColumns];

            // Copies Excel rows 5 through countRows, with Excel row i+1 landing in table row i-4;
            // the first four sheet rows are not copied.
            for (int i = 1 + 3; i < countRows; i++)
            {
                for (int j = 0; j < countColumns; j++)
                {
                    string str = ""; 
                    Excel.Range curCell = ExcelWorkSheet.Cells[i + 1, j + 1];
                    // Only the top-left cell of a merged area carries a value in Excel, so covered
                    // cells are skipped here and are filled from their top-left below.
                    if (curCell.Value2 != null)
                    {
                        str = Convert.ToString(curCell.Value2);

                        // Cell markers: 0 is an unmerged cell, 2 is the top-left cell of a merged
                        // area, and 1 is a cell covered by that area. The clash checks skip cells
                        // marked 1, which repeat the text of their area.
                        if (curCell.MergeCells)
                            mergemass[i - 1 - 3, j] = 2;
                        else mergemass[i - 1 - 3, j] = 0;

                        tableOfStudies[i - 1 - 3, j] = str;

                        if (curCell.MergeCells == true)
                        {
                            // row1 and col1 are the last 1-based Excel row and column of the area.
                            // Example: an area over Excel rows 5-6 and columns 3-4, with its
                            // top-left at i=4 and j=2, gives row1 6 and col1 4. j then runs 2..3
                            // and x runs 0..1, filling table cells [0..1, 2..3] with the text and
                            // marker 1.
                            int row1 = curCell.MergeArea.Row + curCell.MergeArea.Rows.Count - 1;
                            int col1 = curCell.MergeArea.Column + curCell.MergeArea.Columns.Count - 1;
                            int startCol = j;
                            for (; j < col1; j++)
                            {
                                for (int x = i - 1 - 3; x < row1 - 4; x++)
                                {
                                    tableOfStudies[x, j] = str;
                                    mergemass[x, j] = 1;
                                }
                            }
                            // The fill loop marked the top-left as covered too, so it is restored
                            // to 2 here.
                            mergemass[i - 4, startCol] = 2;
                            // After the loop j equals col1, one past the area; stepping back
                            // leaves j on its last covered column so the outer j++ resumes just
                            // after the area.
                            j--;
                        }
                    }
                    // Cells already filled from a merge area above keep that text; only untouched
                    // cells get "".
                    if (tableOfStudies[i - 4, j] == null)
                        tableOfStudies[i - 4, j] = "";
                }
            }
            MakeListTeachers();
            MakeListClassrooms();
            return true;
        }

        public void FillListGroupFromExcel()
        {
            listGroups.Clear();
            NoGroup.Clear();
            ExcelCells = ExcelWorkSheet.Cells.Find("1 курс", Type.Missing,
              Type.Missing, Excel.XlLookAt.xlPart, Type.Missing, Excel.XlSearchDirection.xlNext,
              Type.Missing, Type.Missing, Type.Missing);
            if (ExcelCells == null)
            {
                MessageBox.Show("Нет слова '1 курс' в Excel-файле");
                return;
            }
            int col1 = ExcelCells.Column;
            // Group names are read from the row just below the "1 курс" cell.
            int headerNum = ExcelCells.Row + 1;
                // Reads from the column right of the match through countColumns-1; e.g. a match in
                // column 2 with countColumns 6 reads columns 3, 4 and 5.
                for (; col1 < countColumns - 1; )
                {
                    col1 = col1 + 1;
                    Excel.Range curCell = ExcelWorkSheet.Cells[headerNum, col1];
                    // Emptiness is tested on Value while the name is taken from Value2.
                    if (curCell.Value == null)
                    {
                        NoGroup.Add(col1);
                    }
                    else
                    {
                        listGroups.Add(Convert.ToString(curCell.Value2));
                    }
                }
        }

        public void FillComboBoxListGroup(ComboBox cb)
        {
            // A bound box is unbound first: its Items can't be cleared while a DataSource is set,
            // and binding the same list again would not refresh it.
            cb.DataSource = null;
            cb.Items.Clear();
            cb.DataSource = listGroups;
        }


        public void MakeListClassrooms()
        {
            
            // Rebuilt on every call; listErrorAud is cleared but classroomsWithStud is kept, with
            // inner dictionaries replaced on first match.
            listClassrooms = new List<string>();
            listErrorAud.Clear();
            // Group 1 captures "ауд." with the room number, optional letters and an optional
            // bracketed note; each capture is one classroom name.
            string classroom = "(ауд\\.\\s?[0-9]+([а-я]+)?\\s?(\\(?[а-я]+\\.?[а-я]+(\\s?[0-9])?\\)?)?)";
            for (int j = 0; j < tableOfStudies.GetLength(0); j++)
            {
                for (int k = 0; k < tableOfStudies.GetLength(1); k++)
                {
                    string study = tableOfStudies[j, k];
                    if (study != null)
                    {
                        Regex regex = new Regex(classroom);
                        for (Match match = regex.Match(study); match.Success; match = match.NextMatch())
                        {
                            string curClassr = match.Groups[1].Value;
                            // Three cases: the first sighting in the sheet, the first sighting in
                            // this row, or a repeat in the same row, which is a clash.
                            if (!listClassrooms.Contains(curClassr))
                            {
                                listClassrooms.Add(curClassr);
                                classroomsWithStud[curClassr] = new Dictionary<int, List<string>>();
                                classroomsWithStud[curClassr][j] = new List<string>();
                                classroomsWithStud[curClassr][j].Add(study);
                            }
                            else if (!classroomsWithStud[curClassr].ContainsKey(j))
                            {
                                classroomsWithStud[curClassr][j] = new List<string>();
                                classroomsWithStud[curClassr][j].Add(study);
                            }
                            else
                            {
                                // Cells covered by a merge repeat their area's text, so a shared
                                // session spanning several group columns is not reported against
                                // itself.
                                if (mergemass[j, k] != 1)
                                {
                                    ErrorAud error;
                                    // Each clash adds two entries, the current cell and the
                                    // earlier one. ErrorAud is a struct, so Add stores a copy and
                                    // reusing the variable leaves the first entry unchanged. Three
                                    // cells in one row naming the same room give four entries,
                                    // with the earliest cell listed twice.
                                    error.day = tableOfStudies[j,0];
                                    error.time = tableOfStudies[j,1];
                                    error.study = study;
                                    error.numRow = j;
                                    error.numColumn = k;
                                    listErrorAud.Add(error);
                                    int index = 0;
                                    // Scans the row from column 0 to the first cell naming the
                                    // room, stopping at column k at most.
                                    while (tableOfStudies[j, index].IndexOf(curClassr) < 0 && index < k)
                                        index++;
                                    // The stored text is the first one registered for this row,
                                    // since each row list only ever receives one item.
                                    error.study = classroomsWithStud[curClassr][j][0];
                                    error.numRow = j;
                                    error.numColumn = index;
                                    listErrorAud.Add(error);
                                }
                            }
                        }
                    }
                }
            }
        }

        public void MakeListTeachers()
        {
            listTeachers = new List<string>();
            listError.Clear();
            // Matches a capitalized surname, optionally hyphenated, then a space and two initials
            // each followed by a dot.
            string teacher = "([А-Я][а-я]+\\-?[А-Я]?[а-я]+\\s[А-Я]\\.[А-Я]\\.)";
            for (int j = 0; j < tableOfStudies.GetLength(0); j++)
            {
                for (int k = 0; k < tableOfStudies.GetLength(1); k++)
                {
                    string study = tableOfStudies[j, k];
                    if (study != null)
                    {
                        Regex regex = new Regex(teacher);
                        for (Match match = regex.Match(study); match.Success; match = match.NextMatch())
                        {
                            string curTeacher = match.Groups[1].Value;
                            if (!listTeachers.Contains(curTeacher))
                            {
                                listTeachers.Add(curTeacher);
                                teachersWithStud[curTeacher] = new Dictionary<int, List<string>>();
                                teachersWithStud[curTeacher][j] = new List<string>();
                                teachersWithStud[curTeacher][j].Add(study);
                            }
                            else if (!teachersWithStud[curTeacher].ContainsKey(j))
                            {
                                teachersWithStud[curTeacher][j] = new List<string>();
                                teachersWithStud[curTeacher][j].Add(study);
                            }
                            else
                            {
                                // Same rule as for classrooms: cells covered by a merge create no
                                // clash, and the earlier cell is found by scanning left.
                                if (mergemass[j, k] != 1)
                                {
                                    // Two entries per clash, as for classrooms: the current cell,
                                    // then the leftmost cell in the row that names the teacher.
                                    Error error;
                                    error.day = tableOfStudies[j, 0];
                                    error.time = tableOfStudies[j, 1];
                                    error.study = study;
                                    error.numRow = j;
                                    error.numColumn = k;
                                    listError.Add(error);
                                    int index = 0;
                                    while (tableOfStudies[j, index].IndexOf(curTeacher) < 0 && index < k)
                                        index++;
                                    error.study = teachersWithStud[curTeacher][j][0];
                                    error.numRow = j;
                                    error.numColumn = index;
                                    listError.Add(error);
                                }
                            }
                        }
                    }
                }
            }
        }

        public void FillComboBoxListTeachers(ComboBox cb)
        {
            // Unbound first for the same reason as in FillComboBoxListGroup; listTeachers stays
            // null until a table has been loaded.
            cb.DataSource = null;
            cb.Items.Clear();
            cb.DataSource = listTeachers;
        }

        public void FillComboBoxListClassrooms(ComboBox cb)
        {
            // Same unbinding as above; listClassrooms is built by MakeListClassrooms during a
            // load.
            cb.DataSource = null;
            cb.Items.Clear();
            cb.DataSource = listClassrooms;
        }
        
    }

    /// <summary>
    /// One side of a teacher clash: numRow and numColumn index tableOfStudies, and day and time are
    /// copied from columns 0 and 1 of that row.
    /// </summary>
    public struct Error
    {
        public string day;
        public string time;
        public int numRow;
        public int numColumn;
        public string study;
    }

    /// <summary>
    /// Same shape, used for classroom clashes in listErrorAud.
    /// </summary>
    public struct ErrorAud
    {
        public string day;
        public string time;
        public int numRow;
        public int numColumn;
        public string study;
    }
}
