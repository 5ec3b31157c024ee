/*
 * Checks the ten-coefficient polynomial fitting. A workbook built here from known polynomials must
 * fit back to them. The batch fit must reproduce the program's rating polynomials in metric and
 * imperial units. Program and Ahri evaluate the same cubic in Te and Tc in two coefficient orders,
 * so coefficients are compared by value at a few points. Batch sets the brand mode, runs the batch
 * dialog through App.Modal and opens the newest -十系数多项式.xlsx written since it began. Row then
 * reads one fitted polynomial.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using REFPROP;
using Spire.Xls;
using Xunit;

namespace OBVIZA.Tests
{
    public class FitTests
    {
        // Program order (Get_Compressor_Power): 1, Te, Te², Te³, Te·Tc, Te·Tc², Te²·Tc, Tc, Tc², Tc³
        static double Program(double[] a, double x, double y) =>
            a[0] + a[1] * x + a[2] * x * x + a[3] * x * x * x + a[4] * x * y + a[5] * x * y * y + a[6] * x * x * y + a[7] * y + a[8] * y * y + a[9] * y * y * y;

        // AHRI 540 order (Polynomial_Solver): 1, Te, Tc, Te², Te·Tc, Tc², Te³, Te²·Tc, Te·Tc², Tc³
        static double Ahri(double[] c, double x, double y) =>
            c[0] + c[1] * x + c[2] * y + c[3] * x * x + c[4] * x * y + c[5] * y * y + c[6] * x * x * x + c[7] * x * x * y + c[8] * x * y * y + c[9] * y * y * y;

        /// <summary>
        /// Fitted and reference polynomials are compared only at these three points.
        /// </summary>
        static readonly (double te, double tc)[] Points = { (-10, 40), (0, 50), (10, 35) };   // °C, inside the envelopes

        /// <summary>
        /// Relative check |got − want| ≤ rel·|want|; want 1000 with rel 1e-6 allows 0.001, and want
        /// 0 allows only an exact match.
        /// </summary>
        static void Close(double want, double got, double rel) => Assert.InRange(Math.Abs(got - want), 0, rel * Math.Abs(want));

        [Fact]
        public void Fitting_a_test_data_workbook_gives_back_its_polynomials()
        {
            // Known polynomials; the workbook's last three columns are computed from them, so the
            // fit has an exact answer.
            double[] vol = { 9.39110923, 0.00392689714, 5.49273591e-05, 4.69474402e-06, 3.30861566e-05, 2.84029351e-06, -6.73199601e-06, -0.00338550738, -2.8641316e-05, -3.91289712e-07 };
            double[] q = { 14000, 480, 6, 0.05, -2, -0.01, 0.02, -90, 0.5, -0.004 };
            double[] vo = { 8.5, 0.02, 1e-4, 2e-6, 3e-5, 1e-6, -5e-6, -0.003, -2e-5, -3e-7 };
            string path = Path.Combine(Path.GetTempPath(), "fit_test_data.xlsx");
            var wb = new Workbook();
            var s = wb.Worksheets[0];
            // Header values go down column B in rows 1 to 5.
            string[] head = { "XAS060-A1-101", "2", "1", "R410A.MIX", "SI" };
            for (int i = 0; i < 5; i++) s.Range[i + 1, 2].Value = head[i];
            // Data starts at row 16: Te −20 to 10 and Tc 30 to 60 in steps of 5 give 7 × 7 = 49
            // rows; r advances in the inner loop.
            int r = 16;
            for (double te = -20; te <= 10; te += 5)
                for (double tc = 30; tc <= 60; tc += 5, r++)
                {
                    // The saturation call comes first because the state call uses its P_Vap; D_sta
                    // is then the density at Te + 10 K, which scales vo in column 5.
                    CRefProp.Get_Sat_Prop_By_Temp("R410A.MIX", te + 273.15);
                    CRefProp.Get_State_Prop_By_TP("R410A.MIX", te + 10 + 273.15, CRefProp.P_Vap);
                    double[] row = { te, tc, 10, 4000, Program(vo, te, tc) * CRefProp.D_sta, Program(vol, te, tc), Program(q, te, tc) };
                    // Round-trip R formatting keeps every digit, so the fit sees the exact values.
                    for (int c = 0; c < 7; c++) s.Range[r, c + 1].Value = row[c].ToString("R");
                }
            wb.SaveToFile(path, ExcelVersion.Version2016);

            var f = App.Start();
            // The fit writes its result back into the same file, which is reloaded before reading.
            App.Modal(() => App.Get<ToolStripMenuItem>(f, "十系数求解ToolStripMenuItem").PerformClick(), d => App.FileDialog(d, path));
            wb.LoadFromFile(path);
            s = wb.Worksheets[0];
            for (int i = 0; i < 10; i++)
            {
                // Rows 2 to 11 of columns D, E and F must hold vol, q and vo within 1e-6 relative.
                Close(vol[i], double.Parse(s.Range[i + 2, 4].Value), 1e-6);
                Close(q[i], double.Parse(s.Range[i + 2, 5].Value), 1e-6);
                Close(vo[i], double.Parse(s.Range[i + 2, 6].Value), 1e-6);
            }
            // Cell (16, 8) must equal vo evaluated at the first data point, Te −20 and Tc 30, to
            // three decimals.
            Assert.Equal(Program(vo, -20, 30), double.Parse(s.Range[16, 8].Value), 3);
            f.Close();
        }

        /// <summary>Runs the batch fit in a brand mode, ticking the given refrigerant and BOM items in frmExportPolys;
        /// returns the first sheet of the workbook it wrote.</summary>
        static Worksheet Batch(frmMain f, bool garnedor, bool imperial, bool returnGas, params string[] ticks)
        {
            App.Get<RadioButton>(f, garnedor ? "Garnedor_conditionRadioButton" : "Dormevo_conditionRadioButton").Checked = true;
            // One second earlier, so a file written within the same second still counts.
            DateTime start = DateTime.Now.AddSeconds(-1);
            var shown = App.Modal(() => App.Get<ToolStripMenuItem>(f, "meuBatchPolys").PerformClick(), d =>
            {
                foreach (string list in new[] { "ListRefrigerant", "ListBOMConfig" })
                {
                    var l = App.Get<CheckedListBox>(d, list);
                    for (int i = 0; i < l.Items.Count; i++)
                        l.SetItemChecked(i, ticks.Contains(l.Items[i].ToString()));
                }
                App.Get<RadioButton>(d, imperial ? "radioImperial" : "radioMetric").Checked = true;
                App.Get<RadioButton>(d, returnGas ? "radioConstRG" : "radioConstSH").Checked = true;
                App.Get<Button>(d, "butOK").PerformClick();
            });
            Assert.Contains(shown, m => m.Contains("导出成功"));
            var file = new DirectoryInfo(Global_Var.Report_Save_Path).GetFiles("*-十系数多项式.xlsx").OrderBy(x => x.LastWriteTime).Last();
            Assert.True(file.LastWriteTime >= start);
            var wb = new Workbook();
            wb.LoadFromFile(file.FullName);
            return wb.Worksheets[0];
        }

        static double[] Row(Worksheet s, string model, string item)
        {
            // Scans column A from row 3 until an empty cell; column D names the item and columns F
            // to O hold the ten coefficients.
            for (int r = 3; s.Range[r, 1].Value != ""; r++)
                if (s.Range[r, 1].Value == model && s.Range[r, 4].Value == item)
                    return Enumerable.Range(6, 10).Select(c => double.Parse(s.Range[r, c].Value)).ToArray();
            throw new Xunit.Sdk.XunitException(model + " " + item + " not written");
        }

        /// <summary>
        /// Celsius to Fahrenheit; −10 °C gives 14 °F and 50 °C gives 122 °F.
        /// </summary>
        static double F(double c) => c * 1.8 + 32;

        [Fact]
        public void Batch_fit_reproduces_the_rating_polynomials_in_metric_and_imperial_units()
        {
            var f = App.Start();
            // Only R32 with the -105 suffix is ticked, so the single model XAS110-D1-105 is
            // written.
            var metric = Batch(f, false, false, false, "R32", "-105");
            var imperial = Batch(f, false, true, false, "R32", "-105");
            Assert.Equal("XAS110-D1-105", metric.Range[3, 1].Value);
            Assert.Equal("", metric.Range[8, 1].Value);   // one model, 5 polynomials
            foreach (var (te, tc) in Points)
            {
                // Global_Var.A_P and A_C, in program order, are read after the batches, and the
                // fitted AHRI-order rows must match them at each point.
                double power = Program(Global_Var.A_P, te, tc);
                Close(power, Ahri(Row(metric, "XAS110-D1-105", "功率"), te, tc), 1e-6);
                Close(power, Ahri(Row(imperial, "XAS110-D1-105", "功率"), F(te), F(tc)), 1e-6);
                Close(Program(Global_Var.A_C, te, tc), Ahri(Row(metric, "XAS110-D1-105", "电流"), te, tc), 1e-6);
                // Imperial rows are checked through metric ones: at the same point in °F they must
                // equal the metric value divided by the factor shown.
                Close(Ahri(Row(metric, "XAS110-D1-105", "制冷量"), te, tc) / 0.2928104, Ahri(Row(imperial, "XAS110-D1-105", "制冷量"), F(te), F(tc)), 1e-6);
                Close(Ahri(Row(metric, "XAS110-D1-105", "质量流量"), te, tc) / 0.45359237, Ahri(Row(imperial, "XAS110-D1-105", "质量流量"), F(te), F(tc)), 1e-6);
            }
            f.Close();
        }

        [Fact]
        public void Batch_fit_in_Garnedor_mode_names_the_brand_model_and_fits_injection_of_an_EVI_model()
        {
            var f = App.Start();
            // In Garnedor mode with constant return gas, the model is written under its brand
            // name, and the title mentions RG 18.3 °C.
            var s = Batch(f, true, false, true, "R32", "-101");
            Assert.Equal("GHV100T-101", s.Range[3, 1].Value);
            Assert.Contains("RG 18.3 °C", s.Range[1, 1].Value);
            foreach (var (te, tc) in Points)
            {
                Close(Program(Global_Var.A_P, te, tc), Ahri(Row(s, "GHV100T-101", "功率"), te, tc), 1e-6);
                // The EVI model's injection polynomial is only required to give 1 to 1000 at each
                // point.
                Assert.InRange(Ahri(Row(s, "GHV100T-101", "喷射流量"), te, tc), 1, 1000);   // kg/h
            }
            f.Close();
        }

        [Fact]
        public void Cancelling_the_batch_fit_writes_nothing()
        {
            var f = App.Start();
            // Loads the report folder first so Report_Save_Path is set when the files are counted.
            Global_Var.Load_Report_Save_Path();
            int before = Directory.GetFiles(Global_Var.Report_Save_Path, "*-十系数多项式.xlsx").Length;
            // Cancel instead of OK: no message box and no new file are expected.
            var shown = App.Modal(() => App.Get<ToolStripMenuItem>(f, "meuBatchPolys").PerformClick(), d => App.Get<Button>(d, "butCancel").PerformClick());
            Assert.Empty(shown);
            Assert.Equal(before, Directory.GetFiles(Global_Var.Report_Save_Path, "*-十系数多项式.xlsx").Length);
            f.Close();
        }
    }
}
