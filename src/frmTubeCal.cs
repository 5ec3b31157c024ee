/*
 * Recommends a pipe size for each of the suction, liquid and discharge lines from the volume flows
 * the caller sets. It lists every size in table_Tube together with the velocity each flow would
 * have in it. Sizes are sorted by inner diameter, so the first size whose velocity does not exceed
 * a line's limit is the smallest acceptable one; that size is highlighted and named in the result
 * text. Load runs the calculation once with the limits already in the boxes, and each Calculate
 * click repeats it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Sizes the suction, liquid and discharge pipes from the volume flows (m3/s)
    /// </summary>
    public partial class frmTubeCal : Form
    {
        public string Sel_Comp_Name = "";
        public double VolF_Suc;    // 吸气体积流量 m3/s
        public double VolF_Liq;    // 排液体积流量 m3/s
        public double VolF_Dis;    // 排气体积流量 m3/s

        public frmTubeCal()
        {
            InitializeComponent();
        }

        private void frmTubeCal_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Sel_Comp_Name))
                this.Text = "Pipe sizing - " + Sel_Comp_Name;
            butCalculate_Click(sender, e);
        }

        /// <summary>管内流速 m/s = 体积流量 / (π·d²/4)，d 为内径</summary>
        public static double Velocity(double volf_m3s, double id_mm)
        {
            double d = id_mm / 1e3;
            // Example: 0.01 m3/s in a 25 mm bore gives 0.01 / (π·0.025²/4) ≈ 20.4 m/s. A diameter
            // of zero or below returns 0 instead of dividing.
            return id_mm > 0 ? volf_m3s / (Math.PI * d * d / 4) : 0;
        }

        private void butCalculate_Click(object sender, EventArgs e)
        {
            double sucMax, sucMin, liqMax, disMax;
            if (!Eng_Format.Parse(txtSucMax.Text, out sucMax) || !Eng_Format.Parse(txtSucMin.Text, out sucMin)
                || !Eng_Format.Parse(txtLiqMax.Text, out liqMax) || !Eng_Format.Parse(txtDisMax.Text, out disMax))
            {
                lblResult.Text = "Enter the velocity limits in m/s.";
                return;
            }
            gridTube.Rows.Clear();
            // Holds the grid row index of the recommended size for each line, -1 until one is
            // found. The grid is cleared and rows are added in sorted order, so a grid index is
            // also an index into rows.
            int[] best = { -1, -1, -1 };
            double[] volf = { VolF_Suc, VolF_Liq, VolF_Dis };
            double[] vmax = { sucMax, liqMax, disMax };
            // 按内径从小到大：第一个不超过上限的规格即推荐规格
            DataRow[] rows = Global_Var.table_Tube.Select("", "");
            // An empty filter returns every row; the rows are then sorted in place by inner
            // diameter, smallest first.
            Array.Sort(rows, (a, b) => Eng_Format.Cell(a, "内径_mm").CompareTo(Eng_Format.Cell(b, "内径_mm")));
            foreach (DataRow row in rows)
            {
                double id = Eng_Format.Cell(row, "内径_mm");
                int i = gridTube.Rows.Add(row["名称"].ToString() + "\"", Eng_Format.Cell(row, "外径_mm").ToString("0.00"), id.ToString("0.00"), "", "", "");
                for (int k = 0; k < 3; k++)
                {
                    double v = Velocity(volf[k], id);
                    DataGridViewCell cell = gridTube.Rows[i].Cells[3 + k];
                    cell.Value = v.ToString("0.00");
                    // Sizes over the limit are marked red even after the recommendation. A line
                    // with no flow never gets a recommendation, although its zero velocity passes
                    // the limit.
                    if (v > vmax[k])
                        cell.Style.ForeColor = Color.Firebrick;
                    else if (best[k] < 0 && volf[k] > 0)
                    {
                        best[k] = i;
                        cell.Style.BackColor = Color.PaleGreen;
                    }
                }
            }
            string s = (string.IsNullOrEmpty(Sel_Comp_Name) ? "" : Sel_Comp_Name + Environment.NewLine)
                + "Volume flow: suction " + (VolF_Suc * 3600).ToString("0.000") + " m³/h, liquid " + (VolF_Liq * 3600).ToString("0.000")
                + " m³/h, discharge " + (VolF_Dis * 3600).ToString("0.000") + " m³/h" + Environment.NewLine;
            string[] names = { "Suction", "Liquid", "Discharge" };
            for (int k = 0; k < 3; k++)
            {
                s += names[k] + " line: ";
                if (!(volf[k] > 0))
                    s += "no flow";
                else if (best[k] < 0)
                    s += "every size exceeds " + vmax[k].ToString("0.##") + " m/s";
                else
                {
                    s += gridTube.Rows[best[k]].Cells[0].Value + " (" + gridTube.Rows[best[k]].Cells[3 + k].Value + " m/s)";
                    // Only suction has a lower limit. Its velocity is recomputed from
                    // rows[best[k]], which is the same size as the grid row because both follow
                    // the sorted order.
                    if (k == 0 && Velocity(volf[k], Eng_Format.Cell(rows[best[k]], "内径_mm")) < sucMin)
                        s += " – below " + sucMin.ToString("0.##") + " m/s: oil return in risers is not assured";
                }
                // Suction and liquid share the first result line, and discharge follows on the
                // next.
                s += k == 0 ? "    " : (k == 1 ? Environment.NewLine : "");
            }
            lblResult.Text = s;
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
