using System.Linq;
using MakeTimeTable;
using Xunit;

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

            Assert.Equal(new[] { "ИВТ-11", "ИВТ-12", "ПМ-11" },
                         form.comboBoxGroups.Items.Cast<object>().Select(item => item.ToString()));
        }
    }
}
