/*
 * Opens the main window once and checks that its title comes from the message dictionary and that
 * its menu, tabs, chart title, running LED timer and PDF viewer are in place.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBVIZA.Tests
{
    public class StartTests
    {
        [Fact]
        public void Main_window_opens_with_its_title_menus_tabs_and_wiring()
        {
            var f = App.Start();
            Assert.Equal(Global_Var.Msg_Dict["Main_Title"], f.Text);
            // KeyPreview lets the form see keys such as F1 before the focused control does.
            Assert.True(f.KeyPreview);
            var menu = App.Get<MenuStrip>(f, "menuStrip1");
            Assert.True(menu.Items.Count >= 3);
            var tabs = App.Get<TabControl>(f, "tabToolMain");
            Assert.True(tabs.TabPages.Count >= 5);
            Assert.Single(App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(f, "chart1").Titles);
            Assert.True(App.Get<Timer>(f, "timer_LED").Enabled);
            Assert.Contains(App.Get<TabPage>(f, "tabPageLayout").Controls.Cast<Control>(), c => c is PdfiumViewer.PdfViewer);
            f.Close();
        }
    }
}
