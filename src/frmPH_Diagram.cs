/*
 * Lets the user pick one refrigerant from those named in the product table and hands it to the
 * main form, which loads and redraws its P-h diagram.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Creates the P-h diagram of a refrigerant chosen from the product data
    /// </summary>
    public partial class frmPH_Diagram : Form
    {
        public frmPH_Diagram()
        {
            InitializeComponent();
            Load_Ref_List();
        }

        /// <summary>
        /// Fills the combo with the distinct 冷媒 (refrigerant) values of table_TB
        /// </summary>
        private void Load_Ref_List()
        {
            List<string> refs = new List<string>();
            DataTable tb = Global_Var.table_TB;
            // With no table or no 冷媒 column the list stays empty, and OK is disabled below.
            if (tb != null && tb.Columns.Contains("冷媒"))
            {
                foreach (DataRow row in tb.Rows)
                {
                    string refName = row["冷媒"].ToString().Trim();
                    // Blank cells are skipped and each name is kept once before sorting.
                    if (refName.Length > 0 && !refs.Contains(refName))
                        refs.Add(refName);
                }
            }
            refs.Sort();
            comRefList.Items.AddRange(refs.ToArray());
            if (comRefList.Items.Count > 0)
                comRefList.SelectedIndex = 0;
            butOK.Enabled = comRefList.Items.Count > 0;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
            string refName = comRefList.Text;
            // Without a name or a main form the click does nothing and the dialog stays open.
            if (refName.Length == 0 || frmMain.mfrmMain == null)
                return;
            frmMain.mfrmMain.Load_PH_Diagram(refName);
            frmMain.mfrmMain.Update_PH_Diagram();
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
