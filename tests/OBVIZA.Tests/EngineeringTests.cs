/*
 * Drives the engineering dialogs on frmMain's menu after an operating point has been computed, and
 * checks each dialog against the main window's own results. Point selects a model, optionally sets
 * Te and Tc, shows the first tab and clicks button1. Open clicks a menu item through App.Modal and
 * lets a callback read the dialog before it is closed. Txt, Rows and Num turn labels, grid cells
 * and numbers matched in text into comparable values. Most checks therefore tie one screen's
 * output to another's rather than to fixed figures.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace OBVIZA.Tests
{
    public class EngineeringTests
    {
        /// <summary>
        /// With te null, Te and Tc keep whatever the model selection left in their boxes.
        /// </summary>
        static frmMain Point(string model = "XAS060-A1-101", string te = null, string tc = null)
        {
            var f = App.Start();
            App.Get<ComboBox>(f, "comModeList").SelectedItem = model;
            if (te != null) { App.Get<TextBox>(f, "txtTe").Text = te; App.Get<TextBox>(f, "txtTc").Text = tc; }
            App.Get<TabControl>(f, "tabToolMain").SelectedIndex = 0;
            App.Get<Button>(f, "button1").PerformClick();
            return f;
        }

        /// <summary>Opens a dialog from its menu item, hands it to read, then closes it.</summary>
        static void Open(frmMain f, string menu, Action<Form> read) =>
            App.Modal(() => App.Get<ToolStripMenuItem>(f, menu).PerformClick(), d => { read(d); d.Close(); });

        /// <summary>
        /// Reads Text through the Control base, so labels and text boxes alike work.
        /// </summary>
        static string Txt(object o, string name) => App.Get<Control>(o, name).Text;
        /// <summary>
        /// Every cell becomes a string, with null values as empty text, so columns can be indexed
        /// like r[6] and parsed.
        /// </summary>
        static string[][] Rows(Form d, string grid) => App.Get<DataGridView>(d, grid).Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => "" + c.Value).ToArray()).ToArray();
        /// <summary>
        /// Parses the first capture group; when the pattern does not match, the group is empty and
        /// double.Parse throws FormatException.
        /// </summary>
        static double Num(string text, string pattern) => double.Parse(Regex.Match(text, pattern).Groups[1].Value);

        [Fact]
        public void Main_EXV_sizes_the_point_s_mass_flow_and_marks_valves_by_load_20_to_80_percent()
        {
            var f = Point();
            string res = null; string[][] rows = null;
            Open(f, "meuEXVSel", d => { res = Txt(d, "lblResult"); rows = Rows(d, "gridValves"); });
            Assert.Contains("Mass flow: " + Txt(f, "txtMF") + " kg/h", res);
            bool first = true;
            foreach (var r in rows)
            {
                // Column 6 is the load in percent and column 5 the valve capacity in kW, since
                // txtCapCool in W is divided by 1000. Example: a 5 kW duty on a 10 kW valve needs
                // load 50.
                double load = double.Parse(r[6]);
                Assert.Equal(double.Parse(Txt(f, "txtCapCool")) / 1e3, double.Parse(r[5]) * load / 100, 0.05);   // valve capacity × load = duty
                // Loads below 20 are Oversized and above 80 Undersized. Inside the band the first
                // row is Recommended and later rows Suitable. Loads 15, 45, 70, 90 give Oversized,
                // Recommended, Suitable, Undersized.
                string mark = load < 20 ? "Oversized" : load > 80 ? "Undersized" : first ? "Recommended" : "Suitable";
                if (mark == "Recommended") first = false;
                Assert.Equal(mark, r[7]);
            }
            Assert.Contains("Recommended valve: EXV-18", res);   // inlet density of the subcooled liquid
            f.Close();
        }

        [Fact]
        public void EVI_EXV_sizes_the_injection_flow()
        {
            var f = Point("XFV090-A1-101", "-10", "45");
            string res = null;
            Open(f, "eVI电子膨胀阀ToolStripMenuItem", d => res = Txt(d, "lblResult"));
            // The dialog must reuse the main window's injection mass flow and economizer load text
            // exactly.
            Assert.Contains("Mass flow: " + Txt(f, "txtInjMF") + " kg/h", res);
            Assert.Contains("Economizer capacity: " + Txt(f, "txtEccLoad") + " W", res);
            Assert.Contains("Recommended valve: EXV-10", res);
            f.Close();
        }

        [Fact]
        public void Injection_capillary_is_sized_for_the_EVI_injection_flow()
        {
            var f = Point("XFV090-A1-101", "-10", "45");
            string res = null, sum = null; string[][] rows = null;
            Open(f, "meuLiqInjCapillary", d => { res = Txt(d, "lblResult"); sum = Txt(d, "lblSummary"); rows = Rows(d, "gridCapillary"); });
            Assert.Contains("Injection flow: " + Txt(f, "txtInjMF") + " kg/h", res);
            // The intermediate pressure printed in the result must match txtInjPress within 0.01.
            Assert.Equal(double.Parse(Txt(f, "txtInjPress")), Num(res, @"intermediate\): ([\d.]+)"), 0.01);
            // Single fails unless exactly one row is Recommended. Its column 3 must lie between
            // 0.5 and 3.0, and its diameter in column 0 opens the summary.
            var best = rows.Single(r => r[5].StartsWith("Recommended"));
            Assert.InRange(double.Parse(best[3]), 0.5, 3.0);
            Assert.StartsWith("Recommended: 1 × ID " + best[0] + " mm", sum);
            f.Close();
        }

        [Fact]
        public void System_capillary_of_an_EVI_point_starts_from_the_economiser_subcooled_liquid()
        {
            var f = Point("XFV090-A1-101", "-10", "45");
            string res = null, sum = null; string[][] rows = null;
            Open(f, "meuSysCapillary", d => { res = Txt(d, "lblResult"); sum = Txt(d, "lblSummary"); rows = Rows(d, "gridCapillary"); });
            Assert.Contains("Mass flow: " + Txt(f, "txtMF") + " kg/h", res);
            // For an EVI point, the start state is the liquid temperature and h_liq2, printed to
            // one decimal.
            Assert.Contains(Txt(f, "txtTempLiq") + " °C, " + f.Single_Res.h_liq2.ToString("0.0") + " kJ/kg", res);
            var row = rows.Single(r => r[0] == "2.00");   // mass flux G = ṁ / (π·d²/4)
            // With d = 0.002 m the area is π·0.002²/4 ≈ 3.14e-6 m², so G is MassFlow / 3.14e-6,
            // compared at zero decimal places.
            Assert.Equal(Global_Var.MassFlow / (Math.PI * 0.002 * 0.002 / 4), double.Parse(row[2]), 0);
            Assert.StartsWith("Recommended: ", sum);
            f.Close();
        }

        [Fact]
        public void Tube_sizes_give_the_line_velocities_and_the_smallest_size_within_each_limit()
        {
            var f = Point();
            Form dlg = null; string res = null; string[][] rows = null;
            Open(f, "meu_SysTube", d =>
            {
                dlg = d; res = Txt(d, "lblResult"); rows = Rows(d, "gridTube");
                // The limits are changed and Calculate is clicked while the dialog is open, so
                // lblResult is read before and after.
                App.Get<TextBox>(d, "txtSucMax").Text = "4";
                App.Get<TextBox>(d, "txtLiqMax").Text = "0.01";
                App.Get<Button>(d, "butCalculate").PerformClick();
            });
            // Mass flow over suction density gives the volume flow, which is divided by the area
            // of a 17.27 mm bore, about 2.34e-4 m²; the test takes this as the 3/4" row.
            double vs = Global_Var.MassFlow / Global_Var.Density_Suc / (Math.PI * 0.01727 * 0.01727 / 4);
            Assert.Equal(vs, double.Parse(rows.Single(r => r[0] == "3/4\"")[3]), 2);
            Assert.Contains("Suction line: 3/4\" (" + vs.ToString("0.00") + " m/s)", res);
            // A 4 m/s suction limit moves the choice up to 1-3/8", and a 0.01 m/s liquid limit
            // leaves no size.
            string after = Txt(dlg, "lblResult");
            Assert.Contains("Suction line: 1-3/8\"", after);
            Assert.Contains("below 4 m/s: oil return", after);
            Assert.Contains("Liquid line: every size exceeds 0.01 m/s", after);
            f.Close();
        }

        [Fact]
        public void Tube_sizing_before_any_point_shows_the_caller_s_warning()
        {
            var f = App.Start();
            // With all three densities zero the menu item must show only the warning box and leave
            // no frmTubeCal open.
            Global_Var.Density_Suc = Global_Var.Density_Liq = Global_Var.Density_Dis = 0;   // as a fresh start: no point computed yet
            var shown = App.Modal(() => App.Get<ToolStripMenuItem>(f, "meu_SysTube").PerformClick());
            Assert.Equal(new[] { "Warning: The fluid density is 0 and cannot be calculated!" }, shown);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), x => x is frmTubeCal);
            f.Close();
        }

        [Fact]
        public void Condensing_unit_SEPR_weighs_the_program_s_own_points_by_the_bin_hours()
        {
            var f = Point();
            string sepr = null; string[][] bins = null;
            Open(f, "冷凝机组SEPRToolStripMenuItem", d => { sepr = Txt(d, "lblSEPR"); bins = Rows(d, "gridBins"); });
            // SEPR is expected as the sum of column 6 over the sum of column 7 across all bins, to
            // one decimal place.
            Assert.Equal(bins.Sum(r => double.Parse(r[6])) / bins.Sum(r => double.Parse(r[7])), Num(sepr, @"SEPR = ([\d.]+)"), 1);
            var bin20 = bins.Single(r => r[0] == "20");   // Tc = 20 + 10 K, Te −10 °C, SH 10 K, SC 0 K
            // Recomputes the bin-20 point in the main window with Tc from column 2 of that row.
            // Capacity and power must then equal columns 3 and 4 as text.
            foreach (var (box, v) in new[] { ("txtTe", "-10"), ("txtTc", bin20[2]), ("txtSH", "10"), ("txtSC", "0") })
                App.Get<TextBox>(f, box).Text = v;
            App.Get<Button>(f, "button1").PerformClick();
            Assert.Equal(Txt(f, "txtCapCool"), bin20[3]);
            Assert.Equal(Txt(f, "txtPower"), bin20[4]);
            f.Close();
        }

        [Fact]
        public void Coefficients_show_the_model_polynomials_in_program_and_AHRI_order()
        {
            var f = Point();
            string check = null, checkAhri = null; string[][] prog = null, ahri = null;
            Open(f, "ExportSingleCoefficients", d =>
            {
                check = Txt(d, "lblCheck"); prog = Rows(d, "gridCoef");
                // butTransform reorders the same grid, so the grid and the check label are read
                // before and after it.
                App.Get<Button>(d, "butTransform").PerformClick();
                checkAhri = Txt(d, "lblCheck"); ahri = Rows(d, "gridCoef");
            });
            // The check line at Tc 54.4 °C must give txtPower in W, and the reordered coefficients
            // must give the same figure.
            Assert.Equal(double.Parse(Txt(f, "txtPower")), Num(check, @"Tc 54.4 °C: ([\d.]+) W"), 0);
            // Row 7 in program order is the Tc term; in AHRI order it is the third row, with the
            // same value in column 2.
            Assert.Equal(new[] { "C3", "Tc", prog[7][2] }, ahri[2].Take(3));   // A8·Tc becomes C3
            Assert.Equal(Num(check, @"Tc 54.4 °C: ([\d.]+) W"), Num(checkAhri, @"Tc 54.4 °C: ([\d.]+) W"));
            f.Close();
        }
    }
}
