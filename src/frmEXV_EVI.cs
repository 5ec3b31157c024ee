using System;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Selects the economizer (EVI) injection expansion valve
    /// </summary>
    public partial class frmEXV_EVI : Form
    {
        public double cap;        // 经济器换热量 W（cap_evi）
        public double p_in;       // 阀前压力 MPa（冷凝压力）
        public double p_out;      // 阀后压力 MPa（中间压力 p_evi）
        public double q_out;      // 阀后干度
        public double h_in;       // 阀前焓值 kJ/kg（h_evi）
        public double h_out;      // 补气焓值 kJ/kg（h_inj）
        public double p_bubble;   // 阀前液体的泡点压力（SC>0 时 kPa，SC=0 时 MPa）
        public double d_in;       // 阀前密度 kg/m3
        public string Sel_Comp_Name = "";

        public frmEXV_EVI()
        {
            InitializeComponent();
        }

        private void frmEXV_EVI_Load(object sender, EventArgs e)
        {
            lblResult.Text = EXV_Selection.Select_Valves(gridValves, "EVI injection EXV", Sel_Comp_Name, "Economizer capacity", "Injection gas",
                cap, p_in, p_out, q_out, h_in, h_out, p_bubble, d_in);
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
