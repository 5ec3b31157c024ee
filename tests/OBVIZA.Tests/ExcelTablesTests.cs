/*
 * Runs the report exports on frmMain's menu, answers each filter dialog, and opens the written
 * workbook with NPOI. Cells are checked against models and points the program computes. Run ticks
 * items by text across six list boxes and clicks OK. Sheet finds the workbook and asserts it was
 * written since the test began. Cell, At and Row read by 1-based row and column. Point computes a
 * point so a table value can be matched to the text boxes. Two tests delete a data/ file, run the
 * menu again with the dialog merely closed, and check that nothing was written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace OBVIZA.Tests
{
    public class ExcelTablesTests
    {
        /// <summary>
        /// Every tick is looked up in all six lists, so one string can tick items in several of
        /// them.
        /// </summary>
        static readonly string[] Lists = { "listPowerSource", "ListRefrigerant", "listApplication", "ListBOMConfig", "ListPlat", "listMachineType" };

        /// <summary>Runs a menu job; its filter dialog gets the items named in ticks checked and OK clicked. Returns the messages shown.</summary>
        static List<string> Run(frmMain f, string item, params string[] ticks) =>
            App.Modal(() => App.Get<ToolStripMenuItem>(f, item).PerformClick(), w =>
            {
                // Items not named stay as the dialog set them; matching compares each item's
                // ToString exactly.
                foreach (var l in Lists.Select(n => App.Get<CheckedListBox>(w, n)))
                    for (int i = 0; i < l.Items.Count; i++)
                        if (ticks.Contains(l.Items[i].ToString())) l.SetItemChecked(i, true);
                App.Get<Button>(w, "butOK").PerformClick();
            });

        /// <summary>The sheet of the workbook the job wrote (the newest report matching path) since the test began.</summary>
        static ISheet Sheet(string path, string name, DateTime since)
        {
            // Paths starting with data/ are read as given, relative to the directory App.Start
            // set. Anything else is a file-name ending matched in the report folder, and the
            // latest written file wins.
            if (!path.StartsWith("data/"))
                path = Directory.GetFiles(Global_Var.Report_Save_Path, "*" + path).OrderBy(File.GetLastWriteTime).Last();
            // The write time may be up to one second earlier than since; anything older means this
            // run did not write the file.
            Assert.True(File.GetLastWriteTime(path) >= since.AddSeconds(-1));
            using (var s = File.OpenRead(path)) return new XSSFWorkbook(s).GetSheet(name);
        }

        /// <summary>
        /// 1-based like the sheet's own numbering. A missing row or cell reads as empty, which
        /// tests use to check where a list ends.
        /// </summary>
        static string Cell(ISheet s, int row, int col) => s.GetRow(row - 1)?.GetCell(col - 1)?.ToString() ?? "";

        /// <summary>
        /// First 1-based row whose cell in col equals text; throws InvalidOperationException if
        /// none does.
        /// </summary>
        static int At(ISheet s, int col, string text) => Enumerable.Range(1, s.LastRowNum + 1).First(r => Cell(s, r, col) == text);

        /// <summary>
        /// Reads n cells rightward from col; Row(s, 2, 4, 3) reads D2, E2 and F2.
        /// </summary>
        static List<string> Row(ISheet s, int row, int col, int n) => Enumerable.Range(col, n).Select(c => Cell(s, row, c)).ToList();

        /// <summary>The operating-point job for a model at the given conditions (°C, K); returns a reader of its text boxes.</summary>
        static Func<string, string> Point(frmMain f, string model, string te = "7.2", string tc = "54.4", string sh = "11.1", string sc = "8.3")
        {
            // The defaults 7.2, 54.4, 11.1 and 8.3 are the conditions the tables are compared at.
            // The returned reader fetches results only after the click.
            App.Get<ComboBox>(f, "comModeList").SelectedItem = model;
            App.Get<TextBox>(f, "txtTe").Text = te;
            App.Get<TextBox>(f, "txtTc").Text = tc;
            App.Get<TextBox>(f, "txtSH").Text = sh;
            App.Get<TextBox>(f, "txtSC").Text = sc;
            App.Get<Button>(f, "button1").PerformClick();
            return box => App.Get<TextBox>(f, box).Text;
        }

        [Fact]
        public void Sample_parameter_table_holds_the_50Hz_A1_B1_models_at_rating()
        {
            var f = App.Start(); var t0 = DateTime.Now;
            // Two models must run across row 2 starting at column D, followed by an empty cell.
            Assert.Contains("温馨提示: 导出成功", Run(f, "hzToolStripMenuItem", "R410A", "XA - Air conditioning"));
            var s = Sheet("-50Hz样本参数表.xlsx", "XA", t0);
            Assert.Equal(new[] { "XAS040-B1-100", "XAD060-A1-100", "" }, Row(s, 2, 4, 3));
            var op = Point(f, "XAS040-B1-100");
            // Rows 7 and 8 of the model's column must hold capacity and power as the same text the
            // main window shows.
            Assert.Equal(new[] { op("txtCapCool"), op("txtPower") }, new[] { Cell(s, 7, 4), Cell(s, 8, 4) });
            f.Close();
        }

        [Fact]
        public void The_50Hz_cross_reference_table_holds_the_A1_B1_models()
        {
            var f = App.Start(); var t0 = DateTime.Now;
            Run(f, "hzABToolStripMenuItem", "R410A", "R32", "XA - Air conditioning");
            var s = Sheet("-50Hz型号对照表.xlsx", "XA", t0);
            Assert.Equal(new[] { "XAS040-B1-100", "" }, new[] { Cell(s, 11, 1), Cell(s, 12, 1) });
            var op = Point(f, "XAS040-B1-100");
            Assert.Equal(new[] { op("txtCapCool"), op("txtPower") }, new[] { Cell(s, 11, 7), Cell(s, 11, 9) });
            f.Close();
        }

        [Fact]
        public void The_60Hz_cross_reference_table_holds_the_C1_D1_E1_models()
        {
            var f = App.Start(); var t0 = DateTime.Now;
            Run(f, "hzCDEToolStripMenuItem", "R410A", "R32", "XA - Air conditioning");
            var s = Sheet("-60Hz型号对照表.xlsx", "XA", t0);
            Assert.Equal(new[] { "XAS050-C1-100", "" }, new[] { Cell(s, 11, 1), Cell(s, 12, 1) });
            var op = Point(f, "XAS050-C1-100");
            Assert.Equal(new[] { op("txtCapCool"), op("txtPower") }, new[] { Cell(s, 11, 7), Cell(s, 11, 9) });
            f.Close();
        }

        [Fact]
        public void The_60Hz_spec_table_holds_the_chosen_supply_and_BOM()
        {
            var f = App.Start(); var t0 = DateTime.Now;
            // Ticking a supply and the -100 BOM suffix leaves only XAS050-C1-100, with capacity in
            // row 8 and power in row 10.
            Run(f, "规格参数60HzToolStripMenuItem", "R410A", "XA", "208-230V/1Ph/60Hz", "-100");
            var s = Sheet("data/tech_res_60Hz.xlsx", "XA", t0);
            Assert.Equal(new[] { "XAS050-C1-100", "" }, Row(s, 2, 4, 2));
            var op = Point(f, "XAS050-C1-100");
            Assert.Equal(new[] { op("txtCapCool"), op("txtPower") }, new[] { Cell(s, 8, 4), Cell(s, 10, 4) });
            Run(f, "规格参数60HzToolStripMenuItem", "R410A", "XA");                          // no supply or BOM ticked: none left out
            Assert.Equal(new[] { "XAS040-B1-100", "XAS060-A1-101", "XAS050-C1-100", "" }, Row(Sheet("data/tech_res_60Hz.xlsx", "XA", t0), 2, 4, 4));
            // After the delete, the dialog is closed unanswered, so the job must not write the
            // file.
            File.Delete("data/tech_res_60Hz.xlsx");
            App.Modal(() => App.Get<ToolStripMenuItem>(f, "规格参数60HzToolStripMenuItem").PerformClick());   // the dialog closed
            Assert.False(File.Exists("data/tech_res_60Hz.xlsx"));
            f.Close();
        }

        [Fact]
        public void Electrical_table_gives_the_rating_current_per_power_code()
        {
            var f = App.Start(); var t0 = DateTime.Now;
            Run(f, "电参数ToolStripMenuItem", "R410A", "XFL");
            var s = Sheet("data/电参数.xlsx", "XFL", t0);
            // A7 holds the model prefix, and K3 and K4 the header for the power code whose values
            // fill column K.
            Assert.Equal(new[] { "XFL070", "A", "460-3-60" }, new[] { Cell(s, 7, 1), Cell(s, 3, 11), Cell(s, 4, 11) });
            Assert.Equal(new[] { "-1", "-1" }, Row(s, 7, 2, 2));          // no XFL070-C1-105 in the data
            Assert.Equal("48", Cell(s, 7, 12));                          // LRA of XFL070-A1-105 at 460 V 60 Hz, as its header says (42 at 50 Hz)
            // ±5 % around 9.4 A is 8.93 to 9.87 A.
            Assert.InRange(double.Parse(Cell(s, 7, 13)), 9.4 * 0.95, 9.4 * 1.05);   // computed MOC, as the catalogue's 9.4 A
            App.Get<ComboBox>(f, "comModeList").SelectedItem = "XFL070-A1-105";
            // The model and 60 Hz are chosen first, so the point is computed at 60 Hz; its run
            // current to two decimals must equal K7.
            App.Get<ComboBox>(f, "comFrequency").SelectedItem = "60";
            var op = Point(f, "XFL070-A1-105", "-35", "40", "10", "0");
            Assert.Equal(op("txtRunCurrent"), double.Parse(Cell(s, 7, 11)).ToString("#0.00"));
            f.Close();
        }

        [Fact]
        public void Performance_table_fills_the_grid_points_inside_the_envelope()
        {
            var f = App.Start(); var t0 = DateTime.Now;
            App.Get<ComboBox>(f, "comModeList").SelectedItem = "XFV090-A1-101";   // an EVI model chosen before must not count
            Run(f, "性能参数表ToolStripMenuItem", "R410A", "XA", "220-240V/1Ph/50Hz");
            var s = Sheet("data/性能参数表.xlsx", "XA", t0);
            // +5 reaches the Tc 45 row, and seven rows up column M holds the Te 0 header, so cell
            // (r, 13) is the Te 0 / Tc 45 value.
            int r = At(s, 1, "XAS040") + 5;
            Assert.Equal(new[] { "50HZ/1PH", "45", "0" }, new[] { Cell(s, 1, 1), Cell(s, r, 2), Cell(s, r - 7, 13) });
            Assert.Equal("", Cell(s, r - 5, 19));                        // 15/20 °C lies outside the envelope
            var op = Point(f, "XAS040-B1-100", "0", "45");
            Assert.Equal(op("txtCapCool"), Cell(s, r, 13));
            // The table's power is in kW: txtPower / 1000 must agree within 0.05.
            Assert.InRange(double.Parse(op("txtPower")) / 1000 - double.Parse(Cell(s, r, 14)), -0.05, 0.05);
            File.Delete("data/性能参数表.xlsx");
            App.Modal(() => App.Get<ToolStripMenuItem>(f, "性能参数表ToolStripMenuItem").PerformClick());   // the dialog closed
            Assert.False(File.Exists("data/性能参数表.xlsx"));
            f.Close();
        }

        [Fact]
        public void Low_temperature_models_use_18_3_C_return_gas_and_no_subcooling()
        {
            var f = App.Start(); var t0 = DateTime.Now;
            Run(f, "性能参数表ToolStripMenuItem", "R410A", "XFL", "380-415V/3Ph/50Hz");
            var s = Sheet("data/性能参数表.xlsx", "XFL", t0);
            // +4 reaches the Tc 40 row, and six rows up column K holds Te −20.
            int r = At(s, 1, "XFL070") + 4;
            Assert.Equal(new[] { "40", "-20" }, new[] { Cell(s, r, 2), Cell(s, r - 6, 11) });
            // SH 38.3 K from Te −20 °C gives 18.3 °C return gas, and SC 0 means no subcooling.
            var op = Point(f, "XFL070-A1-105", "-20", "40", "38.3", "0");
            Assert.Equal(op("txtCapCool"), Cell(s, r, 11));
            f.Close();
        }

        [Fact]
        public void Design_rule_check_lists_catalogue_and_computed_values()
        {
            var f = App.Start(); var t0 = DateTime.Now;
            Assert.Contains(": Design Rule Check OK", Run(f, "meuDataCheck", "R410A", "XA - Air conditioning"));
            var s = Sheet("data/参数检查.xlsx", "Datasheet", t0);
            // Row 2 holds the catalogue values in columns 1 to 8; columns 9 and 10 hold computed
            // power and capacity, within 0.5 of the main window.
            Assert.Equal(new[] { "XAS040-B1-100", "R410A.MIX", "50", "230", "150平台", "3097", "9581", "16.01" }, Row(s, 2, 1, 8));
            var op = Point(f, "XAS040-B1-100");
            Assert.InRange(double.Parse(Cell(s, 2, 10)) - double.Parse(op("txtCapCool")), -0.5, 0.5);
            Assert.InRange(double.Parse(Cell(s, 2, 9)) - double.Parse(op("txtPower")), -0.5, 0.5);
            // Only four characters are compared; a run current of 12.345 must read 12.3.
            Assert.Equal(op("txtRunCurrent").Substring(0, 4), Cell(s, 2, 11));
            f.Close();
        }

        [Fact]
        public void Design_rule_check_colours_differences_above_3_percent_red()
        {
            var f = App.Start(); var t0 = DateTime.Now;
            Run(f, "meuDataCheck", "R410A");
            var s = Sheet("data/参数检查.xlsx", "Datasheet", t0);
            // Compares a cell style's fill colour index with red.
            bool Red(int r, int c) => s.GetRow(r - 1).GetCell(c - 1).CellStyle.FillForegroundColor == IndexedColors.Red.Index;
            int a = At(s, 1, "XAS040-B1-100"), b = At(s, 1, "XFV090-A1-181");
            // −2.23 % stays uncoloured, while −3.48 % for the other model passes 3 % and is red in
            // that cell only.
            Assert.Equal(new[] { "0.00 %", "-2.23 %" }, Row(s, a, 12, 2));
            Assert.False(Red(a, 12) || Red(a, 13) || Red(a, 14));
            Assert.Equal("-3.48 %", Cell(s, b, 13));
            Assert.True(Red(b, 13));
            Assert.False(Red(b, 12) || Red(b, 14));
            f.Close();
        }

        [Fact]
        public void Configuration_code_filters_pick_the_models_of_each_injection_type()
        {
            var f = App.Start(); var t0 = DateTime.Now;
            var ticks = new[] { "R410A", "XF - Low-temp refrigeration", "Liquid injection scroll", "Vapour injection (EVI) scroll" };
            // Both jobs run before any sheet is read, since they write differently named files.
            Run(f, "hzToolStripMenuItem", ticks);
            Run(f, "hzABToolStripMenuItem", ticks);
            Assert.Equal(new[] { "XFL070-A1-105", "" }, Row(Sheet("-50Hz样本参数表.xlsx", "XFL", t0), 2, 4, 2));
            Assert.Equal(new[] { "XFV090-A1-101", "" }, Row(Sheet("-50Hz样本参数表.xlsx", "XFV", t0), 2, 4, 2));   // not its -181 twin
            var crossRef = Sheet("-50Hz型号对照表.xlsx", "XFV", t0);
            Assert.Equal(new[] { "XFV090-A1-101", "" }, new[] { Cell(crossRef, 11, 1), Cell(crossRef, 12, 1) });
            f.Close();
        }
    }
}
