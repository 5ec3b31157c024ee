using System;
using System.IO;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// P-h diagram setup: which curve families and labels are drawn.
    /// config/PHVisibility.config holds one True/False line per item, in this order:
    /// saturation dome, isotherms, isochores (density), isentropes, quality lines, labels.
    /// PH_Diagram.Load_PH_Visibility reads the same file.
    /// </summary>
    public partial class frmPHSetup : Form
    {
        public bool IsOK = false;

        public frmPHSetup()
        {
            InitializeComponent();
            Load_PH_Visibility();
        }

        private static string Get_Config_File()
        {
            return Global_Var.LocalApplicationData + "/config/PHVisibility.config";
        }

        private CheckBox[] Get_Check_Boxes()
        {
            return new CheckBox[] { chkSaturation, chkIsotherm, chkIsochore, chkIsentrope, chkQuality, chkLabels };
        }

        /// <summary>
        /// Reads the visibility file; every item missing from it stays visible
        /// </summary>
        private void Load_PH_Visibility()
        {
            CheckBox[] boxes = Get_Check_Boxes();
            for (int i = 0; i < boxes.Length; i++)
                boxes[i].Checked = true;

            string file = Get_Config_File();
            if (!File.Exists(file))
                return;
            string[] lines = File.ReadAllLines(file);
            for (int i = 0; i < boxes.Length && i < lines.Length; i++)
            {
                bool visible;
                if (bool.TryParse(lines[i].Trim(), out visible))
                    boxes[i].Checked = visible;
            }
        }

        private void Write_PH_Visibility()
        {
            string file = Get_Config_File();
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            StreamWriter fs = new StreamWriter(file);
            foreach (CheckBox box in Get_Check_Boxes())
                fs.WriteLine(box.Checked.ToString());
            fs.Close();
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            Write_PH_Visibility();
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
