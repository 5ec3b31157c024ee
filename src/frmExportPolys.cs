using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Filter and settings dialog for exporting the 10-coefficient polynomials (settings of Polynomial_Solver)
    /// </summary>
    public partial class frmExportPolys : Form
    {
        /// <summary>
        /// Becomes true only after OK with valid numbers.
        /// </summary>
        public bool IsOK = false;
        /// <summary>Subcooling, K (temperature difference)</summary>
        public double SC = 8.3;
        /// <summary>Suction superheat, K (temperature difference)</summary>
        public double SH = 11.1;
        /// <summary>Return gas temperature, K (absolute, as Polynomial_Solver uses RG - Te with Te in K)</summary>
        public double RG = 18.3 + Global_Var.CtoK;
        /// <summary>true: constant superheat; false: constant return gas temperature</summary>
        public bool isConstSH = true;
        /// <summary>true: polynomials in SI units (°C, kg/s, W); false: imperial (°F, lb/h, Btu/h)</summary>
        public bool IsMetric = true;

        public frmExportPolys()
        {
            InitializeComponent();
            Update_Unit_Labels();
        }

        /// <summary>
        /// Gets the data application codes (XA, XFV, XFL ...) of the checked applications and machine types
        /// </summary>
        public List<string> Get_Application_List()
        {
            return frmExportSpec.Get_Application_Codes(listApplication, listMachineType);
        }

        private void Update_Unit_Labels()
        {
            string td = radioMetric.Checked ? "K" : "°F";
            string t = radioMetric.Checked ? "°C" : "°F";
            labSCUnit.Text = td;
            labSHUnit.Text = td;
            labRGUnit.Text = t;
            // Return gas temperature is editable only in constant return gas mode.
            txtRG.Enabled = radioConstRG.Checked;
        }

        private void radioMetric_CheckedChanged(object sender, EventArgs e)
        {
            // convert the entered values to the other unit system
            double sc, sh, rg;
            // Non-short-circuit & so that all three TryParse calls run and every out variable is
            // assigned before use.
            bool ok = double.TryParse(txtSC.Text, out sc) & double.TryParse(txtSH.Text, out sh) & double.TryParse(txtRG.Text, out rg);
            if (ok)
            {
                // Runs after the check state has changed, so a checked Metric button means the
                // texts still hold °F values. Differences scale by 1.8 only; return gas also
                // shifts by 32, e.g. 65 °F becomes (65 - 32) / 1.8 = 18.33 °C.
                if (radioMetric.Checked)
                {
                    sc = sc / 1.8;
                    sh = sh / 1.8;
                    rg = (rg - 32) / 1.8;
                }
                else
                {
                    sc = sc * 1.8;
                    sh = sh * 1.8;
                    rg = rg * 1.8 + 32;
                }
                // Rounding to two decimals means repeated toggling can shift values slightly.
                txtSC.Text = Math.Round(sc, 2).ToString();
                txtSH.Text = Math.Round(sh, 2).ToString();
                txtRG.Text = Math.Round(rg, 2).ToString();
            }
            Update_Unit_Labels();
        }

        private void radioConstSH_CheckedChanged(object sender, EventArgs e)
        {
            Update_Unit_Labels();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            double sc, sh, rg;
            // All three fields must parse, even txtRG while it is disabled in constant-superheat
            // mode.
            if (!double.TryParse(txtSC.Text, out sc) || !double.TryParse(txtSH.Text, out sh) || !double.TryParse(txtRG.Text, out rg))
            {
                MessageBox.Show("Please enter numbers for subcooling, superheat and return gas temperature.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            IsMetric = radioMetric.Checked;
            isConstSH = radioConstSH.Checked;
            // Results are always stored in SI: SC and SH as K differences, RG as absolute K.
            if (IsMetric)
            {
                SC = sc;
                SH = sh;
                RG = rg + Global_Var.CtoK;
            }
            else
            {
                SC = sc / 1.8;
                SH = sh / 1.8;
                RG = (rg - 32) / 1.8 + Global_Var.CtoK;
            }
            IsOK = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            IsOK = false;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
