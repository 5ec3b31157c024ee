/*
 * Loads a refrigerant's pressure-enthalpy curves into the shared Global_Var.ph_Diagram, fits its
 * transform to picDiagram, shows the name and repaints. An empty name changes nothing.
 */
using System.Windows.Forms;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 载入冷媒的压焓图（曲线计算在 PH_Diagram.Load_Refrigerant），显示冷媒名并刷新
        /// </summary>
        public void Load_PH_Diagram(string refName)
        {
            if (string.IsNullOrEmpty(refName)) return;
            Cursor old = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            Global_Var.ph_Diagram.Load_Refrigerant(refName);
            Global_Var.ph_Diagram.Update_PH_Transform(picDiagram);
            this.Cursor = old;
            refInformation.Text = refName;
            picDiagram.Refresh();
        }
    }
}
