/*
 * Sizes an expansion valve for a single operating point. A caller sets the public fields, and the
 * form's Load handler passes them, with its protected label strings, to
 * EXV_Selection.Select_Valves. That method fills the grid from the rows of Global_Var.table_EXV
 * and returns the summary text shown in lblResult. It derives the required mass flow from capacity
 * and enthalpy rise, computes each valve's full-open flow with Valve_MassFlow, and grades the
 * resulting load against the 20–80 % band. The derived form changes only the label strings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Selects the main electronic expansion valve for the capacity and pressure drop of the last single-point result
    /// </summary>
    public partial class frmEXV : Form
    {
        public double cap;        // 制冷量 W
        public double p_in;       // 阀前压力 MPa（冷凝压力）
        public double p_out;      // 阀后压力 MPa（蒸发压力）
        public double q_out;      // 阀后干度
        public double h_in;       // 阀前焓值 kJ/kg
        public double h_out;      // 蒸发器出口焓值 kJ/kg
        public double p_bubble;   // 阀前液体的泡点压力（SC>0 时 kPa，SC=0 时 MPa）
        public double d_in;       // 阀前密度 kg/m3
        public string Sel_Comp_Name = "";
        /// <summary>
        /// Subclass constructors overwrite these strings before Load runs, so the same calculation
        /// produces differently labelled text.
        /// </summary>
        protected string Valve_Name = "Main EXV", Cap_Name = "Cooling capacity", Outlet_Name = "Evaporator outlet";

        public frmEXV()
        {
            InitializeComponent();
        }

        private void frmEXV_Load(object sender, EventArgs e)
        {
            // Load fires once, when the form is first shown, so every public field must be
            // assigned before Show or ShowDialog.
            lblResult.Text = EXV_Selection.Select_Valves(gridValves, Valve_Name, Sel_Comp_Name, Cap_Name, Outlet_Name,
                cap, p_in, p_out, q_out, h_in, h_out, p_bubble, d_in);
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// 电子膨胀阀选型：阀的流量 ṁ = Kv·√(ΔP·ρ)（Kv 为 m3/h、ΔP 为 bar 时的水流系数定义），能力 = ṁ·Δh，负荷 = 需求流量/阀流量
    /// </summary>
    internal static class EXV_Selection
    {
        public const double Load_Min = 20;   // 负荷下限 %
        public const double Load_Max = 80;   // 负荷上限 %

        /// <summary>阀全开流量 kg/s：Kv (m3/h)，压差 MPa，阀前密度 kg/m3</summary>
        public static double Valve_MassFlow(double kv, double dp_MPa, double d_in)
        {
            // Zero or negative inputs yield zero flow; the caller turns that into a 0 % load and
            // an "Oversized" grade.
            if (kv <= 0 || dp_MPa <= 0 || d_in <= 0)
                return 0;
            // MPa·10 converts to bar, and ·1000 folds in water density for the Kv definition; the
            // result is kg/h, and /3600 gives kg/s. Example: Kv 0.1, 2 MPa, 1000 kg/m³ gives √2e7
            // ≈ 4472, ×0.1 = 447 kg/h ≈ 0.124 kg/s.
            return kv * Math.Sqrt(dp_MPa * 10 * 1000 * d_in) / 3600;
        }

        /// <summary>填写阀列表，返回结果说明</summary>
        public static string Select_Valves(DataGridView grid, string title, string model, string capName, string outName,
            double cap, double p_in, double p_out, double q_out, double h_in, double h_out, double p_bubble, double d_in)
        {
            // The grid is cleared before validation, so an early return leaves it empty.
            grid.Rows.Clear();
            string s = title + " for model: " + (string.IsNullOrEmpty(model) ? "-" : model) + Environment.NewLine;
            double dh = h_out - h_in;
            double dp = p_in - p_out;
            if (cap <= 0 || dh <= 0 || dp <= 0 || d_in <= 0)
            {
                s += "No flow to size at this operating point (" + capName.ToLower() + " " + Eng_Format.Power(cap)
                    + "). Calculate an operating point first" + (title.Contains("EVI") ? " with an EVI model and injection active." : ".");
                return s;
            }
            // cap is in W, so /1e3 gives kW, and kW divided by kJ/kg gives kg/s. Example: 10000 W
            // with dh 200 gives 0.05 kg/s.
            double mf = cap / 1e3 / dh;   // kg/s
            // Cal_Single_Condition 给出的泡点压力：SC > 0 时为 kPa（CRefProp.P_Sta，frmMain.Single_Point 按 kPa 使用），SC = 0 时为 MPa（= pc）
            if (p_bubble > 20)
                p_bubble = p_bubble / 1e3;
            s += capName + ": " + Eng_Format.Power(cap) + "    Mass flow: " + Eng_Format.MassFlow(mf) + Environment.NewLine;
            s += "Inlet: " + Eng_Format.Pressure(p_in) + ", " + h_in.ToString("0.0") + " kJ/kg, " + d_in.ToString("0.0") + " kg/m³    "
                + outName + ": " + h_out.ToString("0.0") + " kJ/kg" + Environment.NewLine;
            s += "Outlet: " + Eng_Format.Pressure(p_out) + ", quality " + q_out.ToString("0.000")
                + "    Pressure drop: " + Eng_Format.PressureDiff(p_in, p_out) + Environment.NewLine;
            if (p_bubble > 0 && p_in < p_bubble)
                s += "Warning: inlet pressure below the bubble pressure " + Eng_Format.Pressure(p_bubble) + " – flash gas at the valve inlet." + Environment.NewLine;
            else if (p_bubble > 0)
                s += "Liquid margin at inlet (p_in − p_bubble): " + Eng_Format.PressureDiff(p_in, p_bubble) + Environment.NewLine;

            int best = -1;
            foreach (DataRow row in Global_Var.table_EXV.Rows)
            {
                double kv = Eng_Format.Cell(row, "Kv");
                double mfv = Valve_MassFlow(kv, dp, d_in);
                double capv = mfv * dh;                       // kW
                // With the example above, 0.05 / 0.124 ≈ 40 % load. Loads of exactly 20 or 80
                // still grade as Suitable, because both tests are strict.
                double load = mfv > 0 ? mf / mfv * 100 : 0;   // %
                string sel = load < Load_Min ? "Oversized" : (load > Load_Max ? "Undersized" : "Suitable");
                int i = grid.Rows.Add(row["型号"].ToString(), Eng_Format.Cell(row, "口径_mm").ToString("0.0"), kv.ToString("0.0000"),
                    Eng_Format.Cell(row, "冷量_R410A_kW").ToString("0.0"), Eng_Format.Cell(row, "冷量_R32_kW").ToString("0.0"),
                    capv.ToString("0.00"), load.ToString("0.0"), sel);
                if (sel == "Suitable")
                {
                    grid.Rows[i].DefaultCellStyle.BackColor = Color.Honeydew;
                    // The choice depends only on the row order of the table, not on any sort done
                    // here.
                    if (best < 0) best = i;   // 表按口径从小到大：第一个合适的即最小合适阀
                }
            }
            if (best >= 0)
            {
                // The last column is Selection, so "Suitable" is replaced by "Recommended".
                // Cells[6] is the load column, which holds the formatted text.
                grid.Rows[best].Cells[grid.ColumnCount - 1].Value = "Recommended";
                grid.Rows[best].DefaultCellStyle.BackColor = Color.PaleGreen;
                s += "Recommended valve: " + grid.Rows[best].Cells[0].Value + " (load " + grid.Rows[best].Cells[6].Value + " %)";
            }
            else
                s += "No valve of the catalogue runs between " + Load_Min + " % and " + Load_Max + " % load at this point.";
            return s;
        }
    }
}
