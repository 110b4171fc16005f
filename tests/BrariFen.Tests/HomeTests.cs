/*
 * Builds FrmMain as the program starts it, once with Global.bMainImage on and once off. It checks
 * which MDI children the window hosts and that a menu item opens its window only once.
 * Application.DoEvents lets queued window messages run before MdiChildren is read.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BrariFen.Tests
{
    /// <summary>
    /// The main window as the program starts it: the home screen inside, its functions in the menu.
    /// </summary>
    [Collection("Global")]
    public class HomeTests
    {
        [Fact]
        public void MainWindowHostsTheHomeScreenAndOpensAWindowOnlyOnce()
        {
            using (new DatabaseFixture())
            {
                Global.bMainImage = true;
                FrmMain main = new FrmMain();
                main.Show();
                Application.DoEvents();
                Assert.Contains(main.MdiChildren, f => f is FrmFirstEx);

                ToolStripMenuItem group = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "收费机");
                ToolStripItem machine = group.DropDownItems.OfType<ToolStripItem>().First(i => i.Text == "设备操作");
                // Two clicks must still leave a single FrmMachine among the children.
                machine.PerformClick();
                machine.PerformClick();
                Application.DoEvents();
                Assert.Single(main.MdiChildren.OfType<FrmMachine>());

                main.Close();
                Application.DoEvents();
                Assert.True(main.IsDisposed);

                Global.bMainImage = false;             // 桌面主题 off: the menu still opens the windows
                main = new FrmMain();
                main.Show();
                Application.DoEvents();
                Assert.Empty(main.MdiChildren);
                main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "收费机")
                    .DropDownItems.OfType<ToolStripItem>().First(i => i.Text == "设备操作").PerformClick();
                Assert.Single(main.MdiChildren.OfType<FrmMachine>());
                main.Close();
                // Restored because Global is shared with the other tests of the "Global"
                // collection.
                Global.bMainImage = true;
            }
        }
    }
}
