using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static ComiketCircleCheckListTwitterLink.Tests.TestEnvironment;

namespace ComiketCircleCheckListTwitterLink.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsVersionAndOnlyOwnedLists()
        {
            var form = OpenMainForm();
            var lists = Field<ComboBox>(form, "listSelectComboBox");
            Assert.Equal("CCCLink for Twitter Ver." + typeof(MainForm).Assembly.GetName().Version, form.Text);
            Assert.Contains("summer", lists.Items.Cast<string>());
            //購読しているだけのリストは出さない
            Assert.DoesNotContain("others-list", lists.Items.Cast<string>());
            Assert.Equal(0, lists.SelectedIndex);
            Assert.Equal("リスト登録", Field<ComboBox>(form, "operationSelectComboBox").Text);
        }
    }
}
