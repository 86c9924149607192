/*
 * Loads a timetable workbook chosen in a file dialog, fills the group, teacher and classroom boxes
 * from it, and copies its cell array into the read-only grid with clash cells coloured.
 * OpenTimeTable is internal and returns the loaded table, or null when FillTableFromExcel fails,
 * so tests can call it without the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CheckTimetable
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
                OpenTimeTable(openFileDialog.FileName);
        }

        internal TimeTable OpenTimeTable(string fileExcel)
        {
            TimeTable timeTable = new TimeTable(dataGridView);
            if (!timeTable.FillTableFromExcel(fileExcel))
                return null;
            timeTable.FillComboBoxListGroup(comboBoxGroups);
            timeTable.FillComboBoxListTeachers(comboBoxTeachers);
            timeTable.FillComboBoxListClassrooms(comboBoxClassrooms);
            ShowTimeTable(timeTable);
            return timeTable;
        }

        // Одна ячейка таблицы на ячейку tableOfStudies; накладки выделены цветом.
        private void ShowTimeTable(TimeTable timeTable)
        {
            // Clearing the columns drops every cell and its colour, so marks from an earlier table
            // do not carry over to this one.
            dataGridView.Columns.Clear();
            // Dimension 1 of tableOfStudies gives the columns and dimension 0 the rows; the grid
            // indexer takes the column first, so element [i, j] goes to dataGridView[j, i].
            dataGridView.ColumnCount = timeTable.tableOfStudies.GetLength(1);
            dataGridView.RowCount = timeTable.tableOfStudies.GetLength(0);
            for (int i = 0; i < dataGridView.RowCount; i++)
                for (int j = 0; j < dataGridView.ColumnCount; j++)
                    dataGridView[j, i].Value = timeTable.tableOfStudies[i, j];

            foreach (Error error in timeTable.listError)
                dataGridView[error.numColumn, error.numRow].Style.BackColor = Color.LightCoral;
            // Classroom clashes are painted after teacher clashes, so a cell in both lists ends up
            // blue.
            foreach (ErrorAud error in timeTable.listErrorAud)
                dataGridView[error.numColumn, error.numRow].Style.BackColor = Color.LightSkyBlue;
        }
    }
}
