/*
 * Loads a workbook picked in a file dialog and lists its groups in the combo box. When
 * FillTableFromExcel returns false, the box is left as it was. The grid is only passed to the
 * TimeTable.
 */
using System;
using System.Windows.Forms;

namespace MakeTimeTable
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

        internal void OpenTimeTable(string fileExcel)
        {
            TimeTable timeTable = new TimeTable(dataGridView);
            if (!timeTable.FillTableFromExcel(fileExcel))
                return;
            timeTable.FillComboBoxListGroup(comboBoxGroups);
        }
    }
}
