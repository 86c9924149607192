/*
 * Loads a timetable from the first worksheet of an Excel workbook into a string grid and collects
 * the group names for a combo box. FillTableFromExcel opens the workbook, then sizes the sheet by
 * finding "суббота", then reads the group row under "1 курс", and then copies the cells. That
 * order matters because the row and column counts that GetSizeSheet finds limit both the group
 * scan and the table. ExcelCells is a shared search cursor that each step overwrites.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;


namespace MakeTimeTable
{
    partial class TimeTable
    {

        List<string> listGroups = new List<string>();
        List<string> listStudies = new List<string>();
        List<string> listTeacher = new List<string>();
        List<string> listClassrooms = new List<string>();

        /// <summary>
        /// Zero-based copy of the sheet, where [i, j] holds Excel cell (i+1, j+1). Cells outside
        /// the filled range stay null.
        /// </summary>
        string[,] tableOfStudies;

        string fileExcelName;
        Excel.Workbook ExcelAppWorkBook = null;
        Excel.Sheets ExcelSheets = null;
        Excel.Worksheet ExcelWorkSheet = null;
        /// <summary>
        /// Holds the result of the latest Find or FindNext. GetSizeSheet and FillListGroupFromExcel
        /// both reuse it.
        /// </summary>
        Excel.Range ExcelCells = null;

        string currentNameCell;
        string currentColumnName;
        int currentRowNum;

        int countColumns;
        int countRows;

        DataGridView dataGrid;
             
         public TimeTable()
        {
        }

        public TimeTable(DataGridView dataGrid)
        {
            //конструктор инициализирует свойства, отвеч. за отображ. даннх
            this.dataGrid = dataGrid;

            
        }        

        private bool Initial(string fileExcel)
        {
            // открываем первый лист книги Excel
            try
            {
                Excel.Application ExcelApp = new Excel.Application();
                // If Open throws, the catch shows the message and returns false, so fileExcelName
                // is set only after a successful open.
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

        private bool GetSizeSheet()
        {   
            // вычисление числа строк до строки "суббота" (с учётом объединённых ячеек)
            string nameFindCell = "суббота";
            // XlLookAt.xlPart matches any cell that contains the word, not only an exact match.
            ExcelCells = ExcelWorkSheet.Cells.Find(nameFindCell, Type.Missing,
                                                     Type.Missing, Excel.XlLookAt.xlPart, 
                                                     Type.Missing, Excel.XlSearchDirection.xlNext, 
                                                     Type.Missing, Type.Missing, Type.Missing);

            if (ExcelCells == null)
            {
                MessageBox.Show("Нет слова 'суббота' в Excel-файле");
                return false;
            }
            countRows = ExcelCells.Row;

            // If the match sits in a merged block, the count is extended to the block's last row:
            // a match in row 40 merged over 6 rows gives countRows 45.
            if (ExcelCells.MergeCells)
                countRows += ExcelCells.MergeArea.Rows.Count-1;


            // Вычисление последнего столбца по найденным ячейкам "суббота"

            string firstAddress = ExcelCells.get_Address();
            // FindNext wraps around to the first match, so the loop stops when the address
            // repeats. countColumns ends up as the column of the last match visited before the
            // wrap.
            do 
            { 
                countColumns = ExcelCells.Column;
                ExcelCells = ExcelWorkSheet.Cells.FindNext(ExcelCells);
            }
            while (ExcelCells != null && ExcelCells.get_Address() != firstAddress);
            return true;
        }

        public bool FillTableFromExcel(string fileExcel)
        {
            if (!Initial(fileExcel))
                return false;

            if (!GetSizeSheet())
                return false;
            // Runs after GetSizeSheet because its scan is bounded by countColumns.
            FillListGroupFromExcel();

            tableOfStudies = new string[countRows, countColumns];

            // заполняем таблицу данными

            for (int i = 4; i < countRows; i++)
            {
                // Example: i = 4, j = 2 reads Excel row 5, column 3 (C5). Empty cells become ""
                // rather than null.
                for (int j = 2; j < countColumns; j++)
                {
                    string cellText = "";  //  Строка промежуточный результат

                    // переменную needCell объявить необходимо, иначе определится неверный ее тип,
                    // если выражние в функции Convert то инст. Find() вернет неверный результат
                    Excel.Range needCell = ExcelWorkSheet.Cells[i+1, j+1];

                    if (needCell.Value2 != null)
                        cellText = Convert.ToString(needCell.Value2);

                    tableOfStudies[i, j] = cellText;
                } // j
            } // i

            return true;
        }

        public void FillListGroupFromExcel()
        {
            int columnGroup, rowGroup;

            
            listGroups.Clear();
            ExcelCells = ExcelWorkSheet.Cells.
                Find("1 курс", Type.Missing, Type.Missing, 
                                Excel.XlLookAt.xlPart, Type.Missing, 
                                Excel.XlSearchDirection.xlNext,
                                Type.Missing, Type.Missing, Type.Missing);

            // The list is already cleared, so a missing marker leaves it empty, and
            // FillTableFromExcel still goes on.
            if (ExcelCells == null)
            {
                MessageBox.Show("Нет слова '1 курс' в Excel-файле");
                return;
            }
            columnGroup = ExcelCells.Column;
            // Group names are read from the row just below the marker.
            rowGroup = (ExcelCells.Row + 1);

            // The increment comes before the read, so the scan covers the columns after the marker
            // up to countColumns-1. For a marker in column 2 and countColumns 10, columns 3 to 9
            // are read and blank cells are skipped.
            while (columnGroup < (countColumns-1))
            {
                columnGroup++;

                Excel.Range groupCell = ExcelWorkSheet.Cells[rowGroup, columnGroup];

                if (groupCell.Value2 != null)
                {
                    listGroups.Add(Convert.ToString(groupCell.Value2));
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

    }
}
