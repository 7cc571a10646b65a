/*
 * Starts the main window and checks that it is an MDI container with File and Units menus and 19
 * languages in its drop-down. It then clicks File > New and checks that the new-application dialog
 * appeared with no tabs and that no child window stayed open.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IxsaTia.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsWithItsMenusAndTheNewDialogShowsNoTabWithoutLicence()
        {
            Ui.Run(() =>
            {
                FormMain main = new FormMain();
                main.Show();
                Ui.Pump();
                Assert.True(main.IsMdiContainer);
                string[] menus = main.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Name).ToArray();
                Assert.Contains("fileToolStripMenuItem", menus);
                Assert.Contains("unitsToolStripMenuItem", menus);
                Assert.Equal(19, main.languageToolStripSplitButton.DropDownItems.Count);

                // Starts at -1, so the assertion of zero passes only if the dialog callback
                // actually ran and counted the tab pages.
                int tabs = -1;
                Ui.WhenShown<FormNewAppDialog>(dialog =>
                {
                    tabs = dialog.Controls.Find("tabApp", true).OfType<TabControl>().Single().TabPages.Count;
                    dialog.Close();
                });
                ToolStripMenuItem file = (ToolStripMenuItem)main.MainMenuStrip.Items["fileToolStripMenuItem"];
                file.DropDownItems["newToolStripMenuItem"].PerformClick();
                // RegVerify refuses: every application tab is removed, and no screen opens.
                Assert.Equal(0, tabs);
                Assert.Empty(main.MdiChildren);
                main.Close();
            });
        }
    }
}
