/*
 * Drives the main window's settings menus and checks each effect in two places: on the controls of
 * the running form and on the first line of the matching file under the config folder. Each test
 * starts the application, opens a menu dialog through App.Modal, answers that dialog inside the
 * callback, and then inspects the form. The language tests write the language config before
 * starting, because the started window takes its texts from that choice. They set English back at
 * the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OBVIZA.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Reads only the first line of a file under LocalApplicationData/config. A missing file
        /// throws, and so does an empty one, because index 0 does not exist.
        /// </summary>
        static string Config(string name) => File.ReadAllLines(Global_Var.LocalApplicationData + "/config/" + name)[0];

        static void Click(Form dialog, string button) => App.Get<Button>(dialog, button).PerformClick();

        [Fact]
        public void Units_in_F_and_bar_are_shown_back_saved_and_compute_the_same_as_SI()
        {
            var f = App.Start();
            // A model is chosen and computed once in SI, so its power text can be compared with
            // the one computed after the unit change.
            App.Get<ComboBox>(f, "comModeList").SelectedItem = "XAS060-A1-101";
            App.Get<Button>(f, "button1").PerformClick();
            string power = App.Get<TextBox>(f, "txtPower").Text;
            App.Modal(() => App.Get<ToolStripMenuItem>(f, "eMUnits_Setup").PerformClick(), d =>
            {
                App.Get<ComboBox>(d, "comTemp").SelectedItem = "F";
                App.Get<ComboBox>(d, "comPress").SelectedItem = "bar";
                Click(d, "butOK");
            });
            // With precision 2, both values are rounded to two decimals before they are compared.
            // 44.96 is 7.2 °C converted: 7.2 × 1.8 + 32.
            Assert.Equal(44.96, double.Parse(App.Get<TextBox>(f, "txtTe").Text), 2);
            // Precision 0 compares the discharge pressure rounded to whole bar.
            Assert.Equal(34.0, double.Parse(App.Get<TextBox>(f, "txtPressDis").Text), 0);
            Assert.EndsWith("(°F)", App.Get<Label>(f, "lblTe").Text);
            Assert.EndsWith("(°F)", App.Get<Label>(f, "lblSC").Text);
            Assert.EndsWith("(°F)", App.Get<System.Windows.Forms.DataVisualization.Charting.Chart>(f, "chart1").ChartAreas[0].AxisX.Title);
            Assert.Equal("F", Config("Units.config"));
            // Recomputing in °F and bar must give exactly the same power text as the SI run above.
            App.Get<Button>(f, "button1").PerformClick();
            Assert.Equal(power, App.Get<TextBox>(f, "txtPower").Text);
            f.Close();
        }

        [Fact]
        public void EVI_logic_2_is_saved_and_opens_the_injection_pressure()
        {
            var f = App.Start();
            App.Modal(() => App.Get<ToolStripMenuItem>(f, "meuEVIConfig").PerformClick(), d =>
            {
                // Choosing the user pressure option must be saved as 2 and must make the injection
                // pressure box editable.
                App.Get<RadioButton>(d, "radioPressUser").Checked = true;
                Click(d, "butOK");
            });
            Assert.False(App.Get<TextBox>(f, "txtInjPress").ReadOnly);
            Assert.Equal("2", Config("EVI.config"));
            f.Close();
        }

        [Fact]
        public void The_chosen_report_folder_is_saved()
        {
            var f = App.Start();
            App.Modal(() => App.Get<ToolStripMenuItem>(f, "规格书保存路径ToolStripMenuItem").PerformClick(), d =>
            {
                // The folder dialog is closed with OK without any folder picked. The assertions
                // then expect the current directory to be both saved and held in Report_Save_Path.
                d.DialogResult = DialogResult.OK;
                d.Close();
            });
            Assert.Equal(Environment.CurrentDirectory, Config("ReportPath.config"));
            Assert.Equal(Environment.CurrentDirectory, Global_Var.Report_Save_Path);
            // Overwrites the saved folder with a single newline, so the value written by this test
            // does not stay in the config file.
            File.WriteAllText(Global_Var.LocalApplicationData + "/config/ReportPath.config", "\n");
            f.Close();
        }

        [Fact]
        public void Each_language_restarts_with_its_own_texts_and_every_key()
        {
            // The keys of each language's message dictionary are collected here and compared with
            // the English set after the loop.
            var keys = new Dictionary<string, HashSet<string>>();
            foreach (var lang in new[] { "en", "zh-Hans", "zh-TW", "es", "ru" })
            {
                // The language is written to its config before each start, so every start loads
                // that language's texts.
                Global_Var.UI_Lang = lang;
                Global_Var.Write_Lang_Config();
                var f = App.Start();
                keys[lang] = new HashSet<string>(Global_Var.Msg_Dict.Keys);
                Assert.Equal(Global_Var.Msg_Dict["Main_Title"], f.Text);
                Assert.Equal(lang, Global_Var.UI_Lang);
                f.Close();
            }
            Assert.NotEmpty(keys["en"]);
            // Every language must define exactly the English key set, with no extra and no missing
            // key.
            Assert.All(keys.Values, k => Assert.True(k.SetEquals(keys["en"])));
            // Writes English back so that later starts use English.
            Global_Var.UI_Lang = "en";
            Global_Var.Write_Lang_Config();
        }

        [Fact]
        public void The_main_window_captions_follow_the_chosen_language()
        {
            Global_Var.Copy_App_Data();
            Global_Var.UI_Lang = "zh-TW";
            Global_Var.Write_Lang_Config();
            try
            {
                var f = App.Start();
                // In Windows Forms menu texts, the ampersand marks the access key.
                Assert.Equal("設定(&S)", App.Get<ToolStripMenuItem>(f, "meuSettings").Text);
                Assert.Equal("搜尋", App.Get<TabPage>(f, "tabPageSearch").Text);
                Assert.Equal("蒸發溫度 (°C)", App.Get<Label>(f, "lblTe").Text);
                f.Close();
            }
            finally
            {
                // Runs in finally, so English is restored even when an assertion above fails.
                Global_Var.UI_Lang = "en";
                Global_Var.Write_Lang_Config();
            }
        }

        [Fact]
        public void F1_opens_the_help_of_the_focused_input_and_About_shows_the_version()
        {
            var f = App.Start();
            var opened = new List<string>();
            // The focus decides which help opens. F1 is passed straight to the form's key handler,
            // and the help dialog's helpContent must name the focused box.
            App.Get<TextBox>(f, "txtEccSH").Focus();
            App.Modal(() => App.Call(f, "frmMain_KeyDown", f, new KeyEventArgs(Keys.F1)), d => { opened.Add(App.Get<string>(d, "helpContent")); d.Close(); });
            // The About dialog's caption must contain the product name.
            App.Modal(() => App.Get<ToolStripMenuItem>(f, "关于ToolStripMenuItem").PerformClick(), d => { opened.Add(d.Text); d.Close(); });
            Assert.Equal("txtEccSH", opened[0]);
            Assert.Contains("OBVIZA", opened[1]);
            f.Close();
        }

        [Fact]
        public void Resizing_keeps_the_matrix_grid_filling_its_page_and_the_unit_captions()
        {
            var f = App.Start();
            // Tab index 3 holds the dataSheet grid.
            App.Get<TabControl>(f, "tabToolMain").SelectedIndex = 3;
            var grid = App.Get<DataGridView>(f, "dataSheet");
            int width = grid.Width;
            f.Width += 200;
            // Lets the pending layout run before the grid width is read.
            Application.DoEvents();
            // The grid must grow by exactly the 200 pixels added to the form.
            Assert.Equal(width + 200, grid.Width);
            // The unit captions must still read Celsius after the resize.
            Assert.EndsWith("(°C)", App.Get<Label>(f, "lblTe").Text);
            f.Close();
        }
    }
}
