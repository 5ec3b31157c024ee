/*
 * Shows help text for one input of the system or EVI condition, chosen by the name of its control.
 * The caller sets helpContent before the form loads, and Load passes it to Get_Help_Text. That
 * method maps each known control name to a fixed title and explanation, and returns a generic line
 * for any other name, including an empty one.
 */
using System;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// F1 help for the inputs of the system condition (and, through frmHelpEVI, of the EVI condition)
    /// </summary>
    public partial class frmHelp : Form
    {
        /// <summary>Name of the control the help is shown for</summary>
        public string helpContent = "";

        public frmHelp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Help text of one input of the system or EVI condition
        /// </summary>
        public static string Get_Help_Text(string name)
        {
            // Names must match exactly, including case. Each text is a title line, a blank line
            // and then the explanation, separated with \r\n so that a multiline TextBox breaks the
            // lines.
            switch (name)
            {
                case "txtTe":
                    return "Evaporating temperature (Te)\r\n\r\nSaturated (dew point) temperature at the compressor suction pressure. " +
                        "Changing it recalculates the suction pressure. The value must lie inside the operating envelope of the compressor.";
                case "txtTc":
                    return "Condensing temperature (Tc)\r\n\r\nSaturated (dew point) temperature at the compressor discharge pressure. " +
                        "Changing it recalculates the discharge pressure. The value must lie inside the operating envelope of the compressor.";
                case "txtPressSuc":
                    // The pressure texts say values are in the selected unit, absolute or gauge,
                    // as in the unit strings Eng_Format prints.
                    return "Suction pressure\r\n\r\nPressure at the compressor suction, in the selected pressure unit (absolute or gauge). " +
                        "When the condition is given by pressure, the evaporating temperature is calculated from it.";
                case "txtPressDis":
                    return "Discharge pressure\r\n\r\nPressure at the compressor discharge, in the selected pressure unit (absolute or gauge). " +
                        "When the condition is given by pressure, the condensing temperature is calculated from it.";
                case "txtSH":
                    // The superheat and return gas texts describe two alternatives: whichever one
                    // is held constant, the other follows from it.
                    return "Suction superheat (SH)\r\n\r\nTemperature difference between the suction gas and the evaporating temperature. " +
                        "Used when the superheat is kept constant; the return gas temperature follows from it.";
                case "txtSC":
                    return "Subcooling (SC)\r\n\r\nTemperature difference between the condensing temperature and the liquid leaving the condenser. " +
                        "It sets the liquid enthalpy and so the cooling capacity.";
                case "txtTempRG":
                    return "Return gas temperature (RG)\r\n\r\nTemperature of the gas at the compressor suction. " +
                        "Used when the return gas temperature is kept constant; the superheat follows from it.";
                case "txtCapCool":
                    // The result texts for capacity, power, discharge temperature and the EVI
                    // flows and load describe calculated values, not values that are entered.
                    return "Cooling capacity\r\n\r\nRefrigerating capacity of the compressor at this condition: mass flow times the enthalpy difference " +
                        "across the evaporator, in the selected power unit.";
                case "txtPower":
                    return "Power input\r\n\r\nElectrical power taken by the compressor at this condition, from the compressor's 10-coefficient polynomial, " +
                        "in the selected power unit.";
                case "txtTempDis":
                    return "Discharge temperature\r\n\r\nTemperature of the gas leaving the compressor at this condition, " +
                        "in the selected temperature unit.";
                // The cases from here down cover the EVI condition inputs.
                case "txtEccSH":
                    return "Economizer superheat\r\n\r\nSuperheat of the injection vapour leaving the economizer, " +
                        "above the saturation temperature at the injection pressure.";
                case "txtEccTd":
                    return "Economizer temperature difference\r\n\r\nDifference between the liquid leaving the economizer and the " +
                        "saturated injection temperature. It sets how far the main liquid is subcooled by the economizer.";
                case "txtSIT":
                    // The three ways of finding the injection pressure named here match the three
                    // pressure options of frmEVILogic.
                    return "Saturated injection temperature (SIT)\r\n\r\nSaturation temperature at the injection pressure. " +
                        "How it is found is chosen in the EVI settings (geometric mean pressure, empirical temperature or entered pressure).";
                case "txtInjPress":
                    // The wording ties this input to the user-pressure option; frmEVILogic stores
                    // that option as code 2.
                    return "Injection pressure\r\n\r\nPressure at the compressor injection port. It can be entered only when the EVI settings " +
                        "say the pressure is given by the user; otherwise it is calculated.";
                case "txtInjMF":
                    return "Injection mass flow\r\n\r\nMass flow of vapour injected into the compressor through the economizer branch, " +
                        "in the selected mass flow unit.";
                case "txtEccLoad":
                    return "Economizer load\r\n\r\nHeat transferred in the economizer from the main liquid to the injection branch, " +
                        "in the selected power unit.";
                default:
                    // Fallback for any name without a case, including the empty default of
                    // helpContent.
                    return "No help is available for this input.";
            }
        }

        private void frmHelp_Load(object sender, EventArgs e)
        {
            // helpContent is read only here, so setting it after the form has loaded has no
            // effect.
            txtHelp.Text = Get_Help_Text(helpContent);
            // Puts the caret at the start with nothing selected, so the text is not shown
            // highlighted.
            txtHelp.SelectionStart = 0;
            txtHelp.SelectionLength = 0;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
