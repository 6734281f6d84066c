/*
 * Checks that, with the shared "Server" fixture already running, the static User holds user "1", a
 * user name, the fixture's main form as parent and report template 40010, and that the sheet
 * menu's item tags list a fixed set of IDs.
 */
using System.Linq;
using System.Windows.Forms;
using ClientSys;
using Xunit;

namespace Tests
{
    ///<summary>程序启动:登录与菜单</summary>
    [Collection("Server")]
    public class StartTests
    {
        readonly ServerFixture fx;

        public StartTests(ServerFixture fx)
        {
            this.fx = fx;
        }

        [Fact]
        public void LoginFillsUserAndMenuFromDatabase()
        {
            Assert.Equal("1", User.UserID);
            Assert.False(string.IsNullOrEmpty(User.UserName));
            Assert.Same(fx.Main, User.ParentForm);
            // Only the second table of the template set is searched, and the ID is matched as a
            // string.
            Assert.True(User.DSReportTemplate.Tables[1].Select("ID='40010'").Length > 0);
            string[] items = fx.Main.SheetMenu.DropDownItems.Cast<ToolStripItem>().Select(i => (string)i.Tag).ToArray();
            // Array equality compares element by element, so both the count and the order of the
            // menu tags must match.
            Assert.Equal(new[] { "40010", "40020", "40030", "40040", "40110", "40120", "40122", "40140", "40142", "40145" }, items);
        }
    }
}
