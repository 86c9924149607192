using MakeTimeTable;
using Xunit;
using static TimeTable.Tests.FormTesting;

// Mono's Windows Forms is not safe to use from several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TimeTable.Tests
{
    public class MakeTimeTableTests
    {
        [Fact]
        public void OpeningWorkbooksListsTheGroupsOfTheLastOne()
        {
            Form1 form = new Form1();
            form.OpenTimeTable("rules.xlsx");
            form.OpenTimeTable("timetable.xlsx");

            Assert.Equal(new[] { "ИВТ-11", "ИВТ-12", "ПМ-11" }, Items(form.comboBoxGroups));

            // the same table loaded again lists its groups once in the same box
            var timeTable = new MakeTimeTable.TimeTable();
            for (int load = 0; load < 2; load++)
            {
                timeTable.FillTableFromExcel("timetable.xlsx");
                timeTable.FillComboBoxListGroup(form.comboBoxGroups);
            }
            Assert.Equal(new[] { "ИВТ-11", "ИВТ-12", "ПМ-11" }, Items(form.comboBoxGroups));
        }

        [Fact]
        public void WorkbooksWithoutSaturdayOrFirstCourseShowAMessage()
        {
            Form1 form = new Form1();
            Assert.True(MessageBoxClosed(() => form.OpenTimeTable("nosaturday.xlsx")));
            Assert.True(MessageBoxClosed(() => form.OpenTimeTable("nocourse.xlsx")));
            Assert.Empty(Items(form.comboBoxGroups));
        }
    }
}
