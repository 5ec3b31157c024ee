/*
 * Edits two EVI settings kept in Global_Var. The constructor maps the stored codes onto radio
 * buttons. OK maps the buttons back to codes, saves them with Write_EVI_Config and closes with
 * DialogResult.OK, while Cancel closes without changing either value.
 */
using System;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// EVI settings: how the injection pressure is found and where the injection valve sits
    /// </summary>
    public partial class frmEVILogic : Form
    {
        public frmEVILogic()
        {
            InitializeComponent();
            Load_EVI_Logic();
        }

        private void Load_EVI_Logic()
        {
            // Code 1 selects radioPressTemp and code 2 selects radioPressUser. Any other value
            // selects radioPressGeo, which OK then stores as 0.
            switch (Global_Var.EVI_Press_Logic)
            {
                case 1:
                    radioPressTemp.Checked = true;
                    break;
                case 2:
                    radioPressUser.Checked = true;
                    break;
                default:
                    radioPressGeo.Checked = true;
                    break;
            }
            // Only 1 selects radioEXVDown; every other value shows radioEXVUp and is saved back as
            // 0.
            if (Global_Var.EVI_EXV_Logic == 1)
                radioEXVDown.Checked = true;
            else
                radioEXVUp.Checked = true;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            if (radioPressUser.Checked)
                Global_Var.EVI_Press_Logic = 2;
            else if (radioPressTemp.Checked)
                Global_Var.EVI_Press_Logic = 1;
            else
                Global_Var.EVI_Press_Logic = 0;
            Global_Var.EVI_EXV_Logic = radioEXVDown.Checked ? 1 : 0;
            // Saving happens only here, after both globals have been set.
            Global_Var.Write_EVI_Config();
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
