/*
 * Shows the unit choices held in Global_Var. On OK, it stores the chosen ones back there and
 * writes them to Units.config under the local application data folder. Cancel leaves both the
 * globals and the file unchanged.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Unit settings: temperature, pressure (absolute or gauge), power and mass flow
    /// </summary>
    public partial class frmUnits : Form
    {
        public frmUnits()
        {
            InitializeComponent();
            Load_Units();
        }

        /// <summary>
        /// Fills the combos with the units Global_Var converts and selects the current ones
        /// </summary>
        private void Load_Units()
        {
            comTemp.Items.AddRange(new object[] { "K", "C", "F", "R" });
            comPress.Items.AddRange(new object[] { "Pa", "kPa", "MPa", "bar", "atm", "mmHg", "psia" });
            comPressType.Items.AddRange(new object[] { "A", "G" });
            comPower.Items.AddRange(new object[] { "W", "kW", "Btu/Hour", "Btu/Min", "Btu/Sec", "H.P." });
            comMassF.Items.AddRange(new object[] { "g/s", "kg/s", "kg/h", "lb/h" });

            Select_Item(comTemp, Global_Var.Units_Temp, "C");
            Select_Item(comPress, Global_Var.Units_Press, "MPa");
            Select_Item(comPressType, Global_Var.Press_Type, "A");
            Select_Item(comPower, Global_Var.Units_Power, "W");
            Select_Item(comMassF, Global_Var.Units_MassF, "kg/s");
        }

        private static void Select_Item(ComboBox com, string value, string defaultValue)
        {
            // A null or unlisted setting falls back to the default item, e.g. a temperature
            // setting of "kW" selects "C".
            int index = com.Items.IndexOf(value ?? "");
            if (index < 0)
                index = com.Items.IndexOf(defaultValue);
            com.SelectedIndex = index;
        }

        /// <summary>
        /// Writes config/Units.config in the order Global_Var.Load_Units_Config reads it
        /// </summary>
        private void Write_Units_Config()
        {
            string dir = Global_Var.LocalApplicationData + "/config";
            Directory.CreateDirectory(dir);
            StreamWriter fs = new StreamWriter(dir + "/Units.config");

            fs.WriteLine(Global_Var.Units_Temp);
            fs.WriteLine(Global_Var.Units_Press);
            fs.WriteLine(Global_Var.Units_Power);
            fs.WriteLine(Global_Var.Units_MassF);
            // Press_Type goes last, after mass flow, although the dialog shows it next to
            // pressure; reordering these lines changes the file layout.
            fs.WriteLine(Global_Var.Press_Type);

            fs.Close();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            // The globals are set before writing because Write_Units_Config reads them, not the
            // combos.
            Global_Var.Units_Temp = comTemp.Text;
            Global_Var.Units_Press = comPress.Text;
            Global_Var.Units_Power = comPower.Text;
            Global_Var.Units_MassF = comMassF.Text;
            Global_Var.Press_Type = comPressType.Text;
            Write_Units_Config();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
