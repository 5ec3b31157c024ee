/*
 * Drives the label-record menu command for chosen models and checks what it reports. With the
 * form's local connection string, the click shows the connection-failure message and throws a
 * SqlException. A model whose catalogue MOC is far from the computed one is refused with its own
 * message. Choose opens a fresh form for each model, and each form is closed before the next is
 * opened.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Xunit;

namespace OBVIZA.Tests
{
    public class LabelTests
    {
        static frmMain Choose(string model)
        {
            var f = App.Start();
            App.Get<ComboBox>(f, "comModeList").SelectedItem = model;
            return f;
        }

        [Fact]
        public void Label_record_reaches_the_configured_local_server_and_reports_the_failed_connection()
        {
            var f = Choose("XAS060-A1-101");
            Assert.Contains("Data Source=127.0.0.1;", f.connectionString);
            // The exception is caught inside the modal action so the message boxes are still
            // collected; its type is asserted afterwards.
            Exception thrown = null;
            var shown = App.Modal(() =>
            {
                try { App.Get<ToolStripMenuItem>(f, "产线数据ToolStripMenuItem").PerformClick(); }
                catch (Exception ex) { thrown = ex; }
            });
            Assert.Contains(shown, s => s.Contains("数据库连接失败!"));
            Assert.IsType<SqlException>(thrown);
            f.Close();
            f = Choose("XDS045-B1-100");                                    // no locked-rotor current in the catalogue
            App.Modal(() =>
            {
                try { App.Get<ToolStripMenuItem>(f, "产线数据ToolStripMenuItem").PerformClick(); }
                catch (Exception ex) { thrown = ex; }
            });
            Assert.IsType<SqlException>(thrown);
            f.Close();
        }

        [Fact]
        public void A_model_whose_catalogue_MOC_differs_from_the_computed_one_is_refused()
        {
            var f = Choose("XRS200-A1-100");
            var shown = App.Modal(() => App.Get<ToolStripMenuItem>(f, "产线数据ToolStripMenuItem").PerformClick());
            Assert.Contains(shown, s => s.Contains("计算的MOC和文件中的MOC差异太大"));
            f.Close();
        }
    }
}
