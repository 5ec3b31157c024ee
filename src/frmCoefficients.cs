/*
 * Shows the three 10-coefficient polynomials A_P, A_C and A_V from Global_Var, labelled as power
 * in W, current in A and flow in m³/h. They appear either in the program's own term order or as
 * reordered by Global_Var.Transform_Polynomial. Each change of order rebuilds the grid and sums
 * the shown coefficients at Te 7.2 °C and Tc 54.4 °C. It places those sums beside the values that
 * Get_Compressor_Power, Get_Compressor_Current and Get_Compressor_VF return at the same point.
 */
using System;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Shows or exports the compressor's 10-coefficient power, current and flow polynomials
    /// </summary>
    public partial class frmCoefficients : Form
    {
        public string comp_name = "";
        public string ref_name = "";
        public string Volts = "";
        public string Fre = "";
        public string PR_Code = "";
        public string brandModelName = "";
        /// <summary>
        /// When this is true the header shows comp_name; otherwise it shows brandModelName.
        /// </summary>
        public bool IsDormevoChecked = true;

        /// <summary>
        /// Starts false, so the form opens in program order.
        /// </summary>
        private bool ahriOrder;   // true：按 Transform_Polynomial 的顺序显示

        // Get_Compressor_Power 的项顺序
        private static readonly string[] Terms_Program = { "1", "Te", "Te²", "Te³", "Te·Tc", "Te·Tc²", "Te²·Tc", "Tc", "Tc²", "Tc³" };
        // Transform_Polynomial 输出的项顺序（AHRI 540：C1…C10）
        private static readonly string[] Terms_AHRI = { "1", "Te", "Tc", "Te²", "Te·Tc", "Tc²", "Te³", "Te²·Tc", "Te·Tc²", "Tc³" };

        public frmCoefficients()
        {
            InitializeComponent();
        }

        private void frmCoefficients_Load(object sender, EventArgs e)
        {
            string model = IsDormevoChecked ? comp_name : brandModelName;
            lblResult.Text = "Model: " + (string.IsNullOrEmpty(model) ? "-" : model) + "    Refrigerant: " + ref_name + Environment.NewLine
                + "Voltage: " + Volts + " V    Frequency: " + Fre + " Hz    Data code: " + PR_Code;
            Show_Coefficients();
        }

        /// <summary>项的值（te、tc 为 °C）</summary>
        private static double Term(string name, double te, double tc)
        {
            // Any name not listed, including "1", gives 1, so an unknown term string counts as the
            // constant term.
            switch (name)
            {
                case "Te": return te;
                case "Tc": return tc;
                case "Te²": return te * te;
                case "Tc²": return tc * tc;
                case "Te³": return te * te * te;
                case "Tc³": return tc * tc * tc;
                case "Te·Tc": return te * tc;
                case "Te·Tc²": return te * tc * tc;
                case "Te²·Tc": return te * te * tc;
                default: return 1;
            }
        }

        private void Show_Coefficients()
        {
            // Results go into local arrays. In program order the first 10 values of each
            // Global_Var array are copied unchanged.
            double[] p = new double[10], c = new double[10], v = new double[10];
            if (ahriOrder)
            {
                Global_Var.Transform_Polynomial(Global_Var.A_P, p);
                Global_Var.Transform_Polynomial(Global_Var.A_C, c);
                Global_Var.Transform_Polynomial(Global_Var.A_V, v);
            }
            else
            {
                Array.Copy(Global_Var.A_P, p, 10);
                Array.Copy(Global_Var.A_C, c, 10);
                Array.Copy(Global_Var.A_V, v, 10);
            }
            string[] terms = ahriOrder ? Terms_AHRI : Terms_Program;
            gridCoef.Rows.Clear();
            // te and tc are in °C for the term sums, while the Get_Compressor_* calls below
            // receive the same points in K.
            double te = 7.2, tc = 54.4, sp = 0, sc = 0, sv = 0;
            for (int i = 0; i < 10; i++)
            {
                // Rows are labelled C1..C10 in AHRI order and A1..A10 in program order, and G9
                // shows up to nine significant digits.
                gridCoef.Rows.Add((ahriOrder ? "C" : "A") + (i + 1), terms[i], p[i].ToString("G9"), c[i].ToString("G9"), v[i].ToString("G9"));
                // Each term string is evaluated by Term, so the check sum follows the names listed
                // in the rows.
                double t = Term(terms[i], te, tc);
                sp += p[i] * t; sc += c[i] * t; sv += v[i] * t;
            }
            // 核对：按所示顺序求和，与程序的 Get_Compressor_* 比较
            double tek = te + Global_Var.CtoK, tck = tc + Global_Var.CtoK;
            lblCheck.Text = (ahriOrder ? "AHRI 540 order (Global_Var.Transform_Polynomial): X = C1 + C2·Te + C3·Tc + … + C10·Tc³" : "Program order (Get_Compressor_Power): X = A1 + A2·Te + A3·Te² + … + A10·Tc³")
                + Environment.NewLine + "Check at Te 7.2 °C / Tc 54.4 °C: " + sp.ToString("0.0") + " W, " + sc.ToString("0.00") + " A, "
                + sv.ToString("0.000") + " m³/h (Get_Compressor_*: " + Global_Var.Get_Compressor_Power(tek, tck).ToString("0.0") + " W, "
                + Global_Var.Get_Compressor_Current(tek, tck).ToString("0.00") + " A, " + Global_Var.Get_Compressor_VF(tek, tck).ToString("0.000") + " m³/h)";
            // The button names the order that a click will switch to.
            butTransform.Text = ahriOrder ? "Program order" : "AHRI 540 order";
        }

        private void butTransform_Click(object sender, EventArgs e)
        {
            // Each click flips the order and rebuilds the grid, the check line and the button
            // text.
            ahriOrder = !ahriOrder;
            Show_Coefficients();
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
