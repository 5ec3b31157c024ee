/*
 * Sizes adiabatic capillary tubes for an operating point passed in through res, cap and the two
 * names. On load the form builds a Capillary_Model from condensing to evaporating pressure at the
 * inlet enthalpy and reports the inlet and outlet states. It then picks a default number of
 * parallel tubes and fills the grid; the Calculate button refills the grid for the current tube
 * count and diameters. Capillary_Model first tabulates pressure, specific volume and quality at
 * evenly spaced pressures, then integrates the momentum balance over that table for each tube to
 * get its length. Build must succeed before Length or X_Out is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Sizes the system capillary from the last single-point result
    /// </summary>
    public partial class frmCapillary : Form
    {
        /// <summary>
        /// Must be filled before the form loads, because Load reads its mass flow, pressures,
        /// enthalpies and liquid temperature.
        /// </summary>
        public Global_Var.Condition_Result res;
        public double cap;                 // 制冷量 W
        public string Sel_Comp_Name = "";
        public string ref_name = "";

        private Capillary_Model model;
        private double mf;                 // 系统质量流量 kg/s

        public frmCapillary()
        {
            InitializeComponent();
        }

        private void frmCapillary_Load(object sender, EventArgs e)
        {
            string s = "System capillary for model: " + (string.IsNullOrEmpty(Sel_Comp_Name) ? "-" : Sel_Comp_Name)
                + ", refrigerant: " + ref_name + Environment.NewLine;
            mf = res.massf;
            double h_in = res.mf_inj > 0 ? res.h_liq2 : res.h_liq;   // EVI：主路液体经经济器过冷到 t_liq2（res.t_liq 已是 t_liq2）
            model = new Capillary_Model();
            // Any of these failures disables Calculate and leaves model null, which
            // butCalculate_Click checks for. Build runs only when every earlier test passes.
            if (mf <= 0 || res.pc <= res.pe || ref_name == "" || !model.Build(ref_name, res.pc, h_in, res.pe))
            {
                lblResult.Text = s + "No operating point to size: calculate an operating point first.";
                model = null;
                butCalculate.Enabled = false;
                return;
            }
            s += "Cooling capacity: " + Eng_Format.Power(cap) + "    Mass flow: " + Eng_Format.MassFlow(mf) + Environment.NewLine;
            s += "Inlet: " + Eng_Format.Pressure(res.pc) + ", " + Eng_Format.Temp(res.t_liq) + ", " + h_in.ToString("0.0") + " kJ/kg"
                + "    Outlet: " + Eng_Format.Pressure(res.pe) + ", quality " + model.X_Out.ToString("0.000") + Environment.NewLine;
            s += "Pressure drop: " + Eng_Format.PressureDiff(res.pc, res.pe);
            lblResult.Text = s;
            // Diameters are read in millimetres from the text box, for example "0.8 1.0". The
            // default count is set before the first grid fill, so that fill uses it.
            numTubes.Value = Capillary_Model.Default_Tubes(model, mf, Capillary_Model.Parse_Diameters(txtDiameters.Text));
            butCalculate_Click(sender, e);
        }

        private void butCalculate_Click(object sender, EventArgs e)
        {
            if (model == null)
                return;
            // The count and the diameter list are read again on every click, so edits to either
            // take effect here.
            lblSummary.Text = Capillary_Model.Fill_Grid(gridCapillary, model, mf, (int)numTubes.Value, Capillary_Model.Parse_Diameters(txtDiameters.Text));
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// 绝热毛细管（均相流）：dP = f·G²·v/(2D)·dL + G²·dv，焓值不变；Blasius 摩擦系数（层流 64/Re），
    /// McAdams 两相粘度。物性来自 REFPROP（P, h → ρ, 干度）。dL 变为非正时为临界（壅塞）流。
    /// </summary>
    internal sealed class Capillary_Model
    {
        public const double Mu_Liq = 1.2e-4;   // 液体粘度 Pa·s（HFC 冷媒 30–50 °C 的典型值，REFPROP 替身不提供粘度）
        public const double Mu_Vap = 1.2e-5;   // 气体粘度 Pa·s
        public const double L_Min = 0.5;       // 推荐长度范围 m
        public const double L_Max = 3.0;
        public const double L_Best = 1.5;
        /// <summary>
        /// Number of pressure steps; each array holds N+1 points, with the inlet at index 0 and the
        /// outlet at index N.
        /// </summary>
        private const int N = 400;

        private double[] p;   // Pa
        private double[] v;   // m3/kg
        private double[] x;   // 干度 0..1
        /// <summary>
        /// Valid only after Build has run, because x is null before that.
        /// </summary>
        public double X_Out { get { return x[N]; } }   // 出口（末点）干度

        /// <summary>
        /// Tabulates the state at N+1 evenly spaced pressures from inlet to outlet, all at the
        /// inlet enthalpy. It returns false as soon as REFPROP gives a non-positive density, which
        /// leaves the arrays only partly filled.
        /// </summary>
        public bool Build(string refname, double p_in_MPa, double h_in, double p_out_MPa)
        {
            p = new double[N + 1];
            v = new double[N + 1];
            x = new double[N + 1];
            string fluid = refname.ToUpper();
            for (int i = 0; i <= N; i++)
            {
                // For example, with an inlet of 1.6 MPa and an outlet of 0.4 MPa, step 100 of 400
                // gives 1.6 − 1.2·0.25 = 1.3 MPa. REFPROP is given pi·1e3 (kPa), and the array
                // stores pi·1e6 (Pa).
                double pi = p_in_MPa - (p_in_MPa - p_out_MPa) * i / N;
                REFPROP.CRefProp.Get_State_Prop_By_PH(fluid, pi * 1e3, h_in);
                if (REFPROP.CRefProp.D_sta <= 0)
                    return false;
                p[i] = pi * 1e6;
                v[i] = 1 / REFPROP.CRefProp.D_sta;
                // Quality is clamped to 0..1, so single-phase liquid counts as 0 and vapour counts
                // as 1.
                x[i] = Math.Min(1, Math.Max(0, REFPROP.CRefProp.q_sta));
            }
            return true;
        }

        /// <summary>单根毛细管从入口到出口（或到壅塞点）所需长度 m</summary>
        public double Length(double mf_tube, double d_m, out double p_exit_MPa, out bool choked)
        {
            double area = Math.PI * d_m * d_m / 4;
            // Mass flux G in kg/(m²·s) for a single tube.
            double g = mf_tube / area;
            double len = 0;
            choked = false;
            for (int i = 0; i < N; i++)
            {
                double dp = p[i] - p[i + 1];
                double dv = v[i + 1] - v[i];
                double vm = (v[i] + v[i + 1]) / 2;
                double xm = (x[i] + x[i + 1]) / 2;
                // McAdams mixture viscosity, a harmonic mean weighted by quality; for example xm =
                // 0.5 gives 1/(0.5/1.2e-5 + 0.5/1.2e-4) ≈ 2.18e-5 Pa·s.
                double mu = 1 / (xm / Mu_Vap + (1 - xm) / Mu_Liq);
                double re = g * d_m / mu;
                double f = re < 2300 ? 64 / re : 0.3164 * Math.Pow(re, -0.25);
                // This is the pressure drop left for friction after the acceleration term G²·dv.
                // When it is zero or below, the flow is taken as choked, and the length so far is
                // returned with the pressure at the start of this step.
                double num = dp - g * g * dv;
                if (num <= 0)
                {
                    choked = true;
                    p_exit_MPa = p[i] / 1e6;
                    return len;
                }
                // Segment length, from dP − G²·dv = f·G²·vm·dL/(2D) solved for dL.
                len += num * 2 * d_m / (f * g * g * vm);
            }
            p_exit_MPa = p[N] / 1e6;
            return len;
        }

        public static List<double> Parse_Diameters(string text)
        {
            List<double> list = new List<double>();
            // A comma is not a separator, because Parse reads it as a decimal point. Items that
            // fail to parse or are not positive are dropped, so the list can be empty.
            foreach (string item in text.Split(new char[] { ' ', ';', '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                double d;
                if (Eng_Format.Parse(item, out d) && d > 0)
                    list.Add(d);
            }
            return list;
        }

        /// <summary>最少的并联根数，使某一内径的长度落在推荐范围内</summary>
        public static int Default_Tubes(Capillary_Model model, double mf, List<double> diameters)
        {
            // Tries 1 to 50 tubes, splitting the mass flow evenly, and returns the first count for
            // which any diameter gives a length of 0.5 to 3 m. With no match, or with an empty
            // list, it returns 1.
            for (int n = 1; n <= 50; n++)
            {
                foreach (double d in diameters)
                {
                    double pe; bool ch;
                    double len = model.Length(mf / n, d / 1e3, out pe, out ch);
                    if (len >= L_Min && len <= L_Max)
                        return n;
                }
            }
            return 1;
        }

        /// <summary>按内径填表，返回推荐结果说明</summary>
        public static string Fill_Grid(DataGridView grid, Capillary_Model model, double mf, int tubes, List<double> diameters)
        {
            grid.Rows.Clear();
            int best = -1;
            double bestDev = double.MaxValue;
            foreach (double d in diameters)
            {
                double pexit; bool choked;
                double mft = mf / tubes;
                double len = model.Length(mft, d / 1e3, out pexit, out choked);
                // d is in mm, so the area in m² is π·d²/4 divided by 1e6; for example, 1 mm gives
                // about 7.85e-7 m².
                double g = mft / (Math.PI * d * d / 4e6);
                string remark = len < L_Min ? "Too short" : (len > L_Max ? "Too long" : "OK");
                if (choked) remark += ", choked at exit";
                int i = grid.Rows.Add(d.ToString("0.00"), Eng_Format.MassFlow(mft), g.ToString("0"), len.ToString("0.000"), Eng_Format.Pressure(pexit), remark);
                if (len >= L_Min && len <= L_Max)
                {
                    grid.Rows[i].DefaultCellStyle.BackColor = Color.Honeydew;
                    // Among the rows in range, the one with a length closest to 1.5 m becomes
                    // best. On a tie the earlier row is kept, because the comparison is strict.
                    if (Math.Abs(len - L_Best) < bestDev) { bestDev = Math.Abs(len - L_Best); best = i; }
                }
            }
            if (best < 0)
                return "No diameter gives a length of " + L_Min + "–" + L_Max + " m with " + tubes + " tube(s): change the number of parallel tubes.";
            grid.Rows[best].DefaultCellStyle.BackColor = Color.PaleGreen;
            // Cell 5 is the remark column, and the choked note is carried over when the remark is
            // replaced.
            grid.Rows[best].Cells[5].Value = "Recommended" + (grid.Rows[best].Cells[5].Value.ToString().Contains("choked") ? ", choked at exit" : "");
            // Cells 0 and 3 already hold the diameter and the length as formatted text.
            return "Recommended: " + tubes + " × ID " + grid.Rows[best].Cells[0].Value + " mm, length " + grid.Rows[best].Cells[3].Value + " m each.";
        }
    }
}
