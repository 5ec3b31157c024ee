using System;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// F1 help for the inputs of the EVI (vapour injection) condition
    /// </summary>
    public partial class frmHelpEVI : Form
    {
        /// <summary>Name of the control the help is shown for</summary>
        public string helpContent = "";

        public frmHelpEVI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Help text of one input of the EVI condition
        /// </summary>
        public static string Get_Help_Text(string name)
        {
            switch (name)
            {
                case "txtEccSH":
                    return "Economizer superheat\r\n\r\nSuperheat of the injection vapour leaving the economizer, " +
                        "above the saturation temperature at the injection pressure.";
                case "txtEccTd":
                    return "Economizer temperature difference\r\n\r\nDifference between the liquid leaving the economizer and the " +
                        "saturated injection temperature. It sets how far the main liquid is subcooled by the economizer.";
                case "txtSIT":
                    return "Saturated injection temperature (SIT)\r\n\r\nSaturation temperature at the injection pressure. " +
                        "How it is found is chosen in the EVI settings (geometric mean pressure, empirical temperature or entered pressure).";
                case "txtInjPress":
                    return "Injection pressure\r\n\r\nPressure at the compressor injection port. It can be entered only when the EVI settings " +
                        "say the pressure is given by the user; otherwise it is calculated.";
                case "txtInjMF":
                    return "Injection mass flow\r\n\r\nMass flow of vapour injected into the compressor through the economizer branch, " +
                        "in the selected mass flow unit.";
                case "txtEccLoad":
                    return "Economizer load\r\n\r\nHeat transferred in the economizer from the main liquid to the injection branch, " +
                        "in the selected power unit.";
                default:
                    return "No help is available for this input.";
            }
        }

        private void frmHelpEVI_Load(object sender, EventArgs e)
        {
            txtHelp.Text = Get_Help_Text(helpContent);
            txtHelp.SelectionStart = 0;
            txtHelp.SelectionLength = 0;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
