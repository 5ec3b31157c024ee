using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OBVIZA.Common;

namespace OBVIZA
{
    /// <summary>
    /// Filter dialog for the batch exports: power source, refrigerant, application, BOM suffix, platform, machine type
    /// </summary>
    public partial class frmExportSpec : Form
    {
        public bool IsOK = false;

        public frmExportSpec()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the data application codes (XA, XFV, XFL ...) of the checked applications and machine types
        /// </summary>
        public List<string> Get_Application_List()
        {
            return Get_Application_Codes(listApplication, listMachineType);
        }

        /// <summary>
        /// Machine type letters of the checked items: L (liquid injection), V (vapour injection), D (digital; J with L or V)
        /// </summary>
        internal static List<string> Get_Scroll_Type_Code(CheckedListBox listType)
        {
            List<string> scrollCols = new List<string>();

            bool liq = Is_Item_Checked(listType, 0);
            bool vap = Is_Item_Checked(listType, 1);
            bool dig = Is_Item_Checked(listType, 2);
            if (liq)
            {
                scrollCols.Add("L");
            }
            if (vap)
            {
                scrollCols.Add("V");
            }
            if (dig)
            {
                scrollCols.Add("D");
                if (liq || vap)
                {
                    scrollCols.Add("J");
                }
            }

            return scrollCols;
        }

        /// <summary>
        /// Application codes as frmMain.Get_Application_Search builds them: the checked applications (all when none is checked),
        /// each followed by every checked machine type letter
        /// </summary>
        internal static List<string> Get_Application_Codes(CheckedListBox listApp, CheckedListBox listType)
        {
            List<string> apCols = new List<string>();
            List<string> scrollTypes = Get_Scroll_Type_Code(listType);
            bool anyChecked = listApp.CheckedIndices.Count > 0;

            for (int i = 0; i < listApp.Items.Count; i++)
            {
                if (anyChecked && listApp.GetItemCheckState(i) != CheckState.Checked)
                    continue;

                string text = listApp.GetItemText(listApp.Items[i]);
                string sel_ApCode = Utility.uiApplicationCodeToDataApplicationCode(text.Length >= 2 ? text.Substring(0, 2) : text);

                if (scrollTypes.Count == 0)
                {
                    apCols.Add(sel_ApCode);
                }
                else
                {
                    for (int j = 0; j < scrollTypes.Count; j++)
                    {
                        apCols.Add(sel_ApCode + scrollTypes[j]);
                    }
                }
            }

            return apCols;
        }

        private static bool Is_Item_Checked(CheckedListBox list, int index)
        {
            return index < list.Items.Count && list.GetItemCheckState(index) == CheckState.Checked;
        }

        private void butOK_Click(object sender, EventArgs e)
        {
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
