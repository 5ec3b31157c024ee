/*
 * Drives the compressor search tab. Search types a required capacity, clicks the search button
 * while collecting any message boxes, and returns the result rows. The tests compare rows with the
 * single-point results and check tolerance shading, filters, stopping by button or Esc, column
 * sorting, the context menu and export. PdfText extracts a written PDF's text and is also used by
 * MatrixTests. Each test builds its own form, so filters and tolerances set in one do not carry
 * into another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PresentationControls;
using Xunit;

namespace OBVIZA.Tests
{
    public class SearchTests
    {
        /// <summary>Answers Mono's save dialog: types the file name and clicks its Save button.</summary>
        internal static string PdfText(string path)
        {
            // Runs pdftotext with "-" as output so the text goes to standard output, and quotes
            // keep a path with spaces whole. All output is read before WaitForExit, so the child
            // cannot block on a full pipe.
            var p = Process.Start(new ProcessStartInfo("pdftotext", "\"" + path + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        static List<ListViewItem> Search(frmMain f, string capacity) => Search(f, capacity, out _);

        static List<ListViewItem> Search(frmMain f, string capacity, out List<string> shown)
        {
            App.Get<TabControl>(f, "tabToolMain").SelectedIndex = 1;
            App.Get<TextBox>(f, "textBox1").Text = capacity;
            // Any message boxes raised during the search are returned through shown, and the rows
            // are read afterwards.
            shown = App.Modal(() => App.Get<Button>(f, "button4").PerformClick());
            return App.Get<ListView>(f, "dataCompressor").Items.Cast<ListViewItem>().ToList();
        }

        static string[] Models(List<ListViewItem> list) => list.Select(i => i.Text).ToArray();

        static string Text(frmMain f, string box) => App.Get<TextBox>(f, box).Text;

        [Fact]
        public void Search_lists_the_models_reaching_the_capacity_with_the_values_of_the_single_point_job()
        {
            var f = App.Start();
            App.Get<ComboBox>(f, "comModeList").SelectedItem = "XAS050-C1-100";
            App.Get<Button>(f, "button1").PerformClick();
            var list = Search(f, "14000");
            Assert.Equal(new[] { "XAS060-A1-101", "XAD060-A1-100", "XAS050-C1-100" }, Models(list));
            // The third row is the model computed on the single-point tab. Its columns 1, 2, 3, 7,
            // 8 and 10 must show its supply, refrigerant and the text boxes' capacity, power and
            // COP.
            Assert.Equal(new[] { "60Hz", "230V", "R410A", Text(f, "txtCapCool"), Text(f, "txtPower"), Text(f, "txtCOPCool") },
                new[] { 1, 2, 3, 7, 8, 10 }.Select(c => list[2].SubItems[c].Text));
            f.Close();
        }

        [Fact]
        public void Export_writes_the_list_and_its_conditions_to_xlsx_xls_and_pdf()
        {
            var f = App.Start();
            Search(f, "14000");
            foreach (var ext in new[] { ".xlsx", ".xls", ".pdf" })
            {
                string path = Path.Combine(Path.GetTempPath(), "Compressor_List" + ext);
                File.Delete(path);
                App.Modal(() => App.Get<Button>(f, "button5").PerformClick(), d => App.FileDialog(d, path));
                if (ext == ".pdf")
                {
                    Assert.Contains("XAS050-C1-100", PdfText(path));
                    continue;
                }
                var book = new Spire.Xls.Workbook();
                book.LoadFromFile(path);
                var sheet = book.Worksheets[0];
                Assert.Equal("Compressor_List", sheet.Name);
                // Expected layout: the title in A1, Te in B2, the required capacity in F5, the
                // header at A9, and the first result from row 12, with its capacity in H12.
                Assert.Equal(new[] { "Compressor Research Result", "7.2", "14000", "Model", "XAS050-C1-100", "14132" },
                    new[] { "A1", "B2", "F5", "A9", "A12", "H12" }.Select(c => sheet.Range[c].Text));
            }
            f.Close();
        }

        [Theory]
        [InlineData("10%", "10000", "XAS040-B1-100", "Window")]    // -6.3 %: within the tolerance
        [InlineData("5%", "10000", "XAS040-B1-100", "LightPink")]  // -6.3 %: past 5 %, within 5 % + 5 %: kept, shaded
        [InlineData("5%", "10600", "XDS045-B1-100", "LightPink")]  // XAS040 at -11.6 % is dropped; XDS045 at +10.5 % is past 10 %
        public void Rows_past_the_tolerance_are_shaded_and_rows_past_it_by_5_percent_dropped(string lowTol, string capacity, string model, string color)
        {
            var f = App.Start();
            // Only the lower tolerance changes. The row colour is compared by Color.Name, so an
            // unshaded row reads as the system colour "Window".
            App.Get<ComboBox>(f, "comLowTol").SelectedItem = lowTol;
            var list = Search(f, capacity);
            Assert.Equal(new[] { model }, Models(list));
            Assert.Equal(color, list[0].BackColor.Name);
            f.Close();
        }

        [Theory]
        [InlineData("7.2", "100", "Cap_Too_Low_Warning")]
        [InlineData("7.2", "900000", "Cap_Too_High_Warning")]
        [InlineData("30", "14000", "Warning_Outside_Envelope")]
        public void A_capacity_no_model_reaches_says_why(string te, string capacity, string key)
        {
            var f = App.Start();
            // Te 30 lies outside every model's envelope, so the search says so instead of naming a
            // capacity limit.
            App.Get<TextBox>(f, "textBox5").Text = te;
            Assert.Empty(Search(f, capacity, out var shown));
            // Exactly one message is shown, its text prefixed with "Warning: ".
            Assert.Equal(new[] { "Warning: " + Global_Var.Msg_Dict[key] }, shown);
            f.Close();
        }

        [Fact]
        public void Filters_narrow_the_candidates_and_when_none_is_left_it_says_so_and_ends_the_progress()
        {
            var f = App.Start();
            void Check(string box, string item)
            {
                var c = App.Get<CheckBoxComboBox>(f, box);
                // CheckBoxItems is indexed like Items, so IndexOf maps the shown text to its check
                // box.
                c.CheckBoxItems[c.Items.IndexOf(item)].Checked = true;
            }
            Check("comRefrigerant", "R32");
            // Each added filter narrows the list further. The single-phase 50 Hz supply together
            // with 60 Hz leaves nothing.
            Assert.Equal(new[] { "XAS110-D1-105", "XWS160-A1-154" }, Models(Search(f, "39545")));
            Check("comFreq", "60");
            Assert.Equal(new[] { "XAS110-D1-105" }, Models(Search(f, "39545")));
            Check("comPowerSource", "220-240V/1Ph/50Hz");
            Assert.Empty(Search(f, "39545", out var shown));
            Assert.Equal(new[] { "Warning: " + Global_Var.Msg_Dict["str_No_Compressor_Screen"] }, shown);
            // UseWaitCursor is false again, so the progress state ended even though nothing was
            // found.
            Assert.False(App.Get<ListView>(f, "dataCompressor").UseWaitCursor);
            f.Close();
        }

        [Fact]
        public void Unchecking_one_power_source_after_All_keeps_the_others()
        {
            var f = App.Start();
            var c = App.Get<CheckBoxComboBox>(f, "comPowerSource");
            c.CheckBoxItems[0].Checked = true;                                            // All
            c.CheckBoxItems[c.Items.IndexOf("380-415V/3Ph/50Hz")].Checked = false;
            Assert.Equal(c.Items.Count - 2, f.getCheckedBoxItemsCount(c));                // that one and All cleared
            Assert.Equal(new[] { "XAS110-D1-105", "XFJ120-E1-101" }, Models(Search(f, "39545")));
            f.Close();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void StopSearch_or_Esc_ends_the_search(bool esc)
        {
            var f = App.Start();
            // A WinForms timer ticks only when the message loop runs, so the tick lands while the
            // search pumps events. Stopping the timer in the tick makes it fire once.
            var timer = new Timer { Interval = 1 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                if (esc) App.Call(f, "OnKeyDown", new KeyEventArgs(Keys.Escape));
                else App.Get<ToolStripStatusLabel>(f, "StopSearch").PerformClick();
            };
            timer.Start();
            // The stop lands before the two matching models, which come last, are reached, so this
            // search returns nothing.
            Assert.Empty(Search(f, "46836"));   // XRS200 and XWS160, the two that reach it, come last
            // With the timer stopped, the second search runs to the end and finds both.
            Assert.Equal(2, Search(f, "46836").Count);
            f.Close();
        }

        [Fact]
        public void A_numeric_header_sorts_the_list_and_a_second_click_reverses_it()
        {
            var f = App.Start();
            var list = App.Get<ListView>(f, "dataCompressor");
            Search(f, "39545");
            string[] Sort(int column)
            {
                // OnColumnClick is protected, so it is raised directly, as a header click would
                // be.
                App.Call(list, "OnColumnClick", new ColumnClickEventArgs(column));
                return Models(list.Items.Cast<ListViewItem>().ToList());
            }
            Assert.Equal(new[] { "XAS110-D1-105", "XWS160-A1-154", "XFJ120-E1-101" }, Sort(9));   // current 16.5, 22.9, 36.0 A
            Assert.Equal(new[] { "XFJ120-E1-101", "XWS160-A1-154", "XAS110-D1-105" }, Sort(9));
            // A column that is not numeric falls back to ordering by capacity.
            Assert.Equal(new[] { "XAS110-D1-105", "XFJ120-E1-101", "XWS160-A1-154" }, Sort(0));   // other columns: by capacity
            f.Close();
        }

        [Fact]
        public void Heating_search_uses_the_heating_capacity_and_shows_COP_plus_one()
        {
            var f = App.Start();
            App.Get<ComboBox>(f, "comModeList").SelectedItem = "XAS060-A1-101";
            App.Get<Button>(f, "button1").PerformClick();
            App.Get<RadioButton>(f, "radioHeating").Checked = true;
            // With radioHeating checked the search compares heating capacity, so its figure 18697
            // picks the model by heating output.
            var row = Search(f, "18697").First(i => i.Text == "XAS060-A1-101");
            Assert.Equal(Text(f, "txtCapHeat"), row.SubItems[7].Text);
            // As on the matrix tab, the COP column shows cooling COP plus one, compared to two
            // decimals.
            Assert.Equal(double.Parse(Text(f, "txtCOPCool")) + 1, double.Parse(row.SubItems[10].Text), 2);
            f.Close();
        }

        [Fact]
        public void Right_click_on_a_result_opens_its_menu_and_a_double_click_loads_the_model()
        {
            var f = App.Start();
            var list = App.Get<ListView>(f, "dataCompressor");
            var item = Search(f, "14000")[2];
            item.Selected = item.Focused = true;
            // A right-button mouse-up on the focused, selected row opens contextMenuStrip3.
            App.Call(list, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
            Assert.True(App.Get<ContextMenuStrip>(f, "contextMenuStrip3").Visible);
            App.Get<ContextMenuStrip>(f, "contextMenuStrip3").Close();
            // A double click loads the selected row's model and its 60 Hz supply into the
            // single-point inputs.
            App.Call(list, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal("XAS050-C1-100", f.Sel_Comp_Name);
            Assert.Equal("60", App.Get<ComboBox>(f, "comFrequency").Text);
            f.Close();
        }
    }
}
