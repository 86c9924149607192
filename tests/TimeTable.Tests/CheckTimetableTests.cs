/*
 * Drives the checker's form through OpenTimeTable on prepared workbooks and checks the clash
 * lists, the three combo boxes and the grid colours that result. One test expects clashes, one
 * expects shared teachers and classrooms that are not clashes, and one expects a message box when
 * Saturday or the first course is absent.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CheckTimetable;
using Xunit;
using static TimeTable.Tests.FormTesting;

namespace TimeTable.Tests
{
    public class CheckTimetableTests
    {
        // "row,column colour" of every grid cell with a colour of its own
        private static IEnumerable<string> MarkedCells(DataGridView grid)
        {
            return from DataGridViewRow row in grid.Rows
                   from DataGridViewCell cell in row.Cells
                   where !cell.Style.BackColor.IsEmpty
                   select cell.RowIndex + "," + cell.ColumnIndex + " " + cell.Style.BackColor.Name;
        }

        [Fact]
        public void OpeningAWorkbookShowsItsTeacherAndClassroomClashes()
        {
            Form1 form = new Form1();
            var timeTable = form.OpenTimeTable("timetable.xlsx");

            string math = "Математика Иванов И.И. ауд. 101", history = "История Иванов И.И. ауд. 205";
            string laboratory = "Лабораторная Иванов И.И. ауд. 300"; // an unmerged cell
            // Order and repeats count, since Assert.Equal compares the entries one by one in
            // sequence; the math cell at row 0, column 2 is expected twice.
            Assert.Equal(new[]
            {
                new Error { day = "понедельник", time = "8.00-9.35", study = history, numRow = 0, numColumn = 3 },
                new Error { day = "понедельник", time = "8.00-9.35", study = math, numRow = 0, numColumn = 2 },
                new Error { day = "понедельник", time = "8.00-9.35", study = laboratory, numRow = 0, numColumn = 5 },
                new Error { day = "понедельник", time = "8.00-9.35", study = math, numRow = 0, numColumn = 2 },
            }, timeTable.listError);
            string chemistry = "Химия Сидоров С.С. ауд. 300", physics = "Физика Петров П.П. ауд. 300";
            Assert.Equal(new[]
            {
                new ErrorAud { day = "понедельник", time = "9.45-11.20", study = physics, numRow = 2, numColumn = 5 },
                new ErrorAud { day = "понедельник", time = "9.45-11.20", study = chemistry, numRow = 2, numColumn = 2 },
            }, timeTable.listErrorAud);

            Assert.Equal(new[] { "ИВТ-11", "ИВТ-12", "ПМ-11" }, Items(form.comboBoxGroups));
            Assert.Equal(new[] { "Иванов И.И.", "Сидоров С.С.", "Петров П.П." }, Items(form.comboBoxTeachers));
            Assert.Equal(new[] { "ауд. 101", "ауд. 205", "ауд. 300" }, Items(form.comboBoxClassrooms));

            // The grid indexer takes the column first, so this reads row 1, column 2.
            Assert.Equal(math, form.dataGridView[2, 1].Value);
            // Sorting frees the check from grid order. The four teacher clashes cover only three
            // cells because math is listed twice, so five cells are marked in all.
            Assert.Equal(new[] { "0,2 LightCoral", "0,3 LightCoral", "0,5 LightCoral", "2,2 LightSkyBlue", "2,5 LightSkyBlue" },
                         MarkedCells(form.dataGridView).OrderBy(cell => cell));

            // the same table loaded again lists its groups once in the same box
            timeTable.FillTableFromExcel("timetable.xlsx");
            timeTable.FillComboBoxListGroup(form.comboBoxGroups);
            Assert.Equal(new[] { "ИВТ-11", "ИВТ-12", "ПМ-11" }, Items(form.comboBoxGroups));
        }

        [Fact]
        public void LecturesLowerRowsAndOtherTimeSlotsAreNoClash()
        {
            // rules.xlsx: a lecture merged over three groups and two rows, then the same teacher
            // and classroom in a lesson merged over two rows of the next time slot
            Form1 form = new Form1();
            // Loading timetable.xlsx first leaves coloured cells, so the empty MarkedCells check
            // below shows that the next load clears them.
            form.OpenTimeTable("timetable.xlsx");
            var timeTable = form.OpenTimeTable("rules.xlsx");

            // Keys 0 to 3 are recorded for the one teacher and the one classroom, yet neither
            // clash list gets an entry.
            Assert.Equal(new[] { 0, 1, 2, 3 }, timeTable.teachersWithStud["Орлов О.О."].Keys);
            Assert.Equal(new[] { 0, 1, 2, 3 }, timeTable.classroomsWithStud["ауд. 300"].Keys);
            Assert.Empty(timeTable.listError);
            Assert.Empty(timeTable.listErrorAud);
            Assert.Empty(MarkedCells(form.dataGridView));
        }

        [Fact]
        public void WorkbooksWithoutSaturdayOrFirstCourseShowAMessage()
        {
            Form1 form = new Form1();
            // The full name is needed: inside namespace TimeTable.Tests the bare name TimeTable
            // means the namespace, which is why the other tests use var.
            CheckTimetable.TimeTable timeTable = null;
            Assert.True(MessageBoxClosed(() => timeTable = form.OpenTimeTable("nosaturday.xlsx")));
            Assert.Null(timeTable);

            // without «1 курс» there are no groups, but the timetable is still checked
            Assert.True(MessageBoxClosed(() => form.OpenTimeTable("nocourse.xlsx")));
            // The group box stays empty, while the teacher box is still filled from nocourse.xlsx.
            Assert.Empty(Items(form.comboBoxGroups));
            Assert.Equal(new[] { "Орлов О.О." }, Items(form.comboBoxTeachers));
        }
    }
}
