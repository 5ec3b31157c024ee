/*
 * Sizes a capillary that carries refrigerant from condensing pressure down to an intermediate
 * pressure, working from the operating point the caller puts in res. Update_Injection runs on load
 * and on each Calculate click. It checks the point and picks the intermediate pressure. It takes
 * the injection flow either from the point's own EVI flow or from an energy balance that holds
 * discharge at a temperature limit. It then builds a Capillary_Model and fills the grid and the
 * summary. The parallel-tube count gets a default only on the first successful build; later runs
 * keep the count the user set.
 */
using System;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Sizes the liquid-injection capillary from the last single-point result
    /// </summary>
    public partial class frmInjCapillary : Form
    {
        public Global_Var.Condition_Result res;
        public double cap;                 // 制冷量 W
        public string Sel_Comp_Name = "";
        public string ref_name = "";

        private Capillary_Model model;
        private double mf;                 // 喷射质量流量 kg/s
        private bool tubesChosen;          // 并联根数已按首个有效结果给出默认值

        public frmInjCapillary()
        {
            InitializeComponent();
        }

        private void frmInjCapillary_Load(object sender, EventArgs e)
        {
            Update_Injection();
        }

        /// <summary>
        /// 喷射流量：EVI 工况取工况点的补气流量 mf_inj（冷凝压力、h_evi → 中间压力）；
        /// 否则为喷液降排温：把排气焓降到排温上限所需的液体量 ṁ_inj = ṁ·(h_dis − h_lim)/(h_lim − h_liq)，喷入中间压力
        /// </summary>
        private void Update_Injection()
        {
            string s = "Liquid injection capillary for model: " + (string.IsNullOrEmpty(Sel_Comp_Name) ? "-" : Sel_Comp_Name)
                + ", refrigerant: " + ref_name + Environment.NewLine;
            model = null;
            gridCapillary.Rows.Clear();
            lblSummary.Text = "";
            // A point with no suction flow, with condensing pressure not above evaporating
            // pressure, or with no refrigerant gives no pressure drop to size against.
            if (res.massf <= 0 || res.pc <= res.pe || ref_name == "")
            {
                lblResult.Text = s + "No operating point to size: calculate an operating point first.";
                butCalculate.Enabled = false;
                return;
            }
            string fluid = ref_name.ToUpper();
            // The point's EVI pressure is used only when it lies strictly between pe and pc;
            // otherwise the geometric mean is used, e.g. pe 300 and pc 1200 give 600 in the same
            // units.
            double p_mid = res.p_evi > res.pe && res.p_evi < res.pc ? res.p_evi : Math.Sqrt(res.pe * res.pc);
            double h_in;
            // A positive mf_inj means the point already carries an injection flow, so that flow
            // and h_evi are taken as they are and the discharge limit box is greyed out.
            if (res.mf_inj > 0)
            {
                mf = res.mf_inj;
                h_in = res.h_evi;
                txtTdisLimit.Enabled = false;
                s += "Basis: EVI injection flow of the operating point    Injection flow: " + Eng_Format.MassFlow(mf) + Environment.NewLine;
            }
            else
            {
                double tlim;
                if (!Eng_Format.Parse(txtTdisLimit.Text, out tlim))
                {
                    lblResult.Text = s + "Enter the discharge temperature limit in °C.";
                    return;
                }
                REFPROP.CRefProp.Get_State_Prop_By_TP(fluid, tlim + Global_Var.CtoK, res.pc * 1e3);
                double h_lim = REFPROP.CRefProp.h_sta;
                h_in = res.h_liq;
                s += "Basis: liquid injection holding the discharge temperature at " + tlim.ToString("0.#") + " °C (now " + Eng_Format.Temp(res.t_dis) + ")" + Environment.NewLine;
                // No injection is needed when discharge is already at or below the limit; a limit
                // enthalpy not above the liquid enthalpy would make the divisor below zero or
                // negative.
                if (res.t_dis <= tlim + Global_Var.CtoK || h_lim <= h_in)
                {
                    lblResult.Text = s + "The discharge temperature is below the limit: no liquid injection is needed at this point.";
                    return;
                }
                // Example: massf 0.1 kg/s, h_dis 480, h_lim 460 and h_liq 260 kJ/kg give
                // 0.1·20/200 = 0.01 kg/s, which is 10 % of suction flow.
                mf = res.massf * (res.h_dis - h_lim) / (h_lim - res.h_liq);
                s += "Injection flow: " + Eng_Format.MassFlow(mf) + " (" + (mf / res.massf * 100).ToString("0.0") + " % of the suction flow " + Eng_Format.MassFlow(res.massf) + ")" + Environment.NewLine;
            }
            s += "Inlet: " + Eng_Format.Pressure(res.pc) + ", " + h_in.ToString("0.0") + " kJ/kg    Outlet (intermediate): " + Eng_Format.Pressure(p_mid)
                + "    Pressure drop: " + Eng_Format.PressureDiff(res.pc, p_mid);
            lblResult.Text = s;
            model = new Capillary_Model();
            // If no model can be built for this inlet state and pressure drop, model is cleared
            // and the grid stays empty, with only the text above shown.
            if (!model.Build(fluid, res.pc, h_in, p_mid))
            {
                model = null;
                return;
            }
            // tubesChosen is set only after a model builds, so the default is computed once and
            // the user's later choice survives recalculation.
            if (!tubesChosen)
                numTubes.Value = Capillary_Model.Default_Tubes(model, mf, Capillary_Model.Parse_Diameters(txtDiameters.Text));
            tubesChosen = true;
            lblSummary.Text = Capillary_Model.Fill_Grid(gridCapillary, model, mf, (int)numTubes.Value, Capillary_Model.Parse_Diameters(txtDiameters.Text));
        }

        private void butCalculate_Click(object sender, EventArgs e)
        {
            Update_Injection();
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
