/*
 * Fills the main form for the compressor named by Sel_Comp_Name from shared Global_Var tables and
 * settings. Load_Product_Data gathers that model's refrigerants and frequencies, runs the
 * refrigerant handler and then loads the other panels, including the envelope chart. Create_Chart
 * draws Global_Var.Envelope_Sel with the current condition point, and Update_Condition_Show prints
 * single-point results in the current units. After Global_Var unit settings change, Update_Layout
 * compares them with Shown_Units and reconverts the numbers already on screen through
 * Convert_Shown before rewriting the unit captions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        public static frmMain mfrmMain;
        public static int Report_Index = 0;
        public string Sel_Ref_Name = "";
        public Global_Var.Condition_Result Single_Res;
        public PH_Curve PHStateList;
        public bool IsStopSearch = false;
        public Point LED_Point_PH;
        public Point LED_Point_Sys;
        public bool LedFlash = false;
        public Control mFocused_Ctrl;
        private ListViewColumnSorter lvwColumnSorter;
        public DataTable tbl_Tree = new DataTable();
        private PdfiumViewer.PdfViewer pdfview1;
        private PdfiumViewer.PdfViewer pdfview2;
        private PdfiumViewer.PdfViewer pdfview3;
        public double Saft_TD = 0;

        /// <summary>
        /// Win32 call that returns the handle of the console attached to the process, or zero when
        /// there is none.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern IntPtr GetConsoleWindow();

        /// <summary>
        /// 载入选定压缩机的数据：冷媒、频率、电压、包络线、图纸、规格书、附件
        /// </summary>
        public void Load_Product_Data()
        {
            // With no matching row the method returns before clearing anything, so the previous
            // product's lists stay on screen.
            DataRow[] rows = Global_Var.table_TB.Select("产品型号='" + Sel_Comp_Name + "'");
            if (rows.Length <= 0)
                return;
            // Each refrigerant and frequency is added once, in the order its first row appears.
            comRefList.Items.Clear();
            comFrequency.Items.Clear();
            foreach (DataRow dr in rows)
            {
                if (!comRefList.Items.Contains(dr["冷媒"].ToString()))
                    comRefList.Items.Add(dr["冷媒"].ToString());
                if (!comFrequency.Items.Contains(dr["频率"].ToString()))
                    comFrequency.Items.Add(dr["频率"].ToString());
            }
            // Index 0 always exists here because at least one row matched, so each list holds at
            // least one item.
            comRefList.SelectedIndex = 0;
            comFrequency.SelectedIndex = 0;
            comRefList_SelectedIndexChanged(comRefList, EventArgs.Empty);

            butSingleReport.Enabled = false;
            Load_Compressor_System();
            Load_Compressor_Layout(Sel_Comp_Name);
            Load_Compressor_Wires(Sel_Comp_Name);
            // Draws whatever Global_Var.Envelope_Sel holds after the refrigerant handler and the
            // loads above have run.
            Create_Chart();
            Load_Compressor_Spec();
            Load_Product_Accessories();
        }

        /// <summary>
        /// 载入运行范围（包络线），并以其上下限作为性能表的区间
        /// </summary>
        public void Load_Run_Envelope(string comp_name, string refname, string fre, string dataCode)
        {
            DataRow[] rows = Global_Var.table_RT.Select("数据编码='" + dataCode + "'");
            // If the data code has no row or the named envelope cannot be loaded, the range boxes
            // keep their previous values.
            if (rows.Length <= 0 || !Global_Var.Get_Envelope_By_Name(rows[0]["运行范围"].ToString()))
                return;
            Global_Var.Envelope_Sel.name = rows[0]["运行范围"].ToString();
            txtTe0.Text = Global_Var.Show_Temp(Global_Var.MinTe).ToString("0");
            txtTe1.Text = Global_Var.Show_Temp(Global_Var.MaxTe).ToString("0");
            txtTc0.Text = Global_Var.Show_Temp(Global_Var.MinTc).ToString("0");
            txtTc1.Text = Global_Var.Show_Temp(Global_Var.MaxTc).ToString("0");
            // Step widths are temperature differences, so they use Show_TD, the same conversion
            // Update_Layout applies to txtdTe and txtdTc.
            txtdTe.Text = Global_Var.Show_TD(Global_Var.Delta_Te).ToString("0");
            txtdTc.Text = Global_Var.Show_TD(Global_Var.Delta_Tc).ToString("0");
        }

        /// <summary>
        /// 绘制运行范围图和当前工况点
        /// </summary>
        public void Create_Chart()
        {
            // Series are rebuilt on every call, so repeated calls don't stack old regions.
            chart1.Series.Clear();
            if (chart1.ChartAreas.Count == 0)
                chart1.ChartAreas.Add(new ChartArea("ChartArea1"));
            chart1.ChartAreas[0].AxisX.Title = Global_Var.Get_Dictionary_Resource(GetType(), "Str_Axis_Title_X") + "(°" + Global_Var.Units_Temp + ")";
            chart1.ChartAreas[0].AxisY.Title = Global_Var.Get_Dictionary_Resource(GetType(), "Str_Axis_Title_Y") + "(°" + Global_Var.Units_Temp + ")";
            // The title names the Garnedor selection when that radio button is checked, otherwise
            // the compressor.
            chart1.Titles[0].Text = Global_Var.Get_Dictionary_Resource(GetType(), "Envelope_Title_Text") +
                (Garnedor_conditionRadioButton.Checked ? current_GarnedorName : Sel_Comp_Name);
            // With no regions the chart keeps only its titles and no condition point is drawn.
            if (Global_Var.Envelope_Sel.numRgn <= 0)
                return;
            for (int i = 0; i < Global_Var.Envelope_Sel.numRgn; i++)
            {
                Polygon poly = Global_Var.Envelope_Sel.ptPolygons[i];
                Series s = new Series(poly.Name);
                s.ChartType = SeriesChartType.Line;
                s.BorderWidth = 2;
                // j runs one past the last vertex and wraps through the modulo, which closes each
                // outline: with ptCount 4 the indices are 0, 1, 2, 3, 0.
                for (int j = 0; j <= poly.ptCount; j++)
                    s.Points.AddXY(Global_Var.Show_Temp(poly.x[j % poly.ptCount]), Global_Var.Show_Temp(poly.y[j % poly.ptCount]));
                chart1.Series.Add(s);
            }
            Series pt = new Series("Condition");
            pt.ChartType = SeriesChartType.Point;
            pt.MarkerStyle = MarkerStyle.Circle;
            pt.MarkerSize = 8;
            pt.Color = Color.Red;
            // X is the evaporating temperature and Y the condensing temperature, both in display
            // units.
            pt.Points.AddXY(Global_Var.Show_Temp(Global_Var.Temp_Evap), Global_Var.Show_Temp(Global_Var.Temp_Cond));
            chart1.Series.Add(pt);
        }

        /// <summary>
        /// 按当前单位显示单点计算结果
        /// </summary>
        public void Update_Condition_Show()
        {
            txtPressSuc.Text = Global_Var.Show_Pressure(Global_Var.Press_Evap).ToString("0.000");
            txtPressDis.Text = Global_Var.Show_Pressure(Global_Var.Press_Cond).ToString("0.000");
            txtMF.Text = Global_Var.Show_MassF(Global_Var.MassFlow).ToString("0.000");
            txtTempRG.Text = Global_Var.Show_Temp(Global_Var.Temp_RG).ToString("0.0");
            txtTempDis.Text = Global_Var.Show_Temp(Global_Var.Temp_Dis).ToString("0.0");
            txtTempLiq.Text = Global_Var.Show_Temp(Global_Var.Temp_Liq).ToString("0.0");
            txtCapCool.Text = Global_Var.Show_Power(Global_Var.Cap_Cool).ToString("0");
            txtCapHeat.Text = Global_Var.Show_Power(Global_Var.Cap_Heat).ToString("0");
            // COP and isentropic efficiency are ratios, so they are shown without unit conversion.
            txtCOPCool.Text = Global_Var.Cop_Cool.ToString("0.00");
            txtIsentro.Text = Global_Var.Isen.ToString("0.00");
            txtInjPress.Text = Global_Var.Show_Pressure(Global_Var.Inj_Press).ToString("0.000");
            txtSIT.Text = Global_Var.Show_Temp(Global_Var.Inj_SIT).ToString("0.0");
            txtInjMF.Text = Global_Var.Show_MassF(Global_Var.Inj_MF).ToString("0.000");
            txtEccLoad.Text = Global_Var.Show_Power(Global_Var.Inj_Cap).ToString("0");
        }

        /// <summary>
        /// 载入附件列表
        /// </summary>
        public void Load_Product_Accessories()
        {
            // Clearing happens first, so a name with too few parts leaves the grid empty.
            gridAccess.Rows.Clear();
            string[] parts = Sel_Comp_Name.Split('-');
            if (parts.Length < 3 || parts[2].Length < 3)
                return;
            // The configuration code is the first three characters of the third dash-separated
            // part; for a name shaped "AA-BB-CDE9" it is "CDE".
            string str_filter = "平台名称 = '" + Get_Platform_By_Name(Sel_Comp_Name) + "' AND 配置代码 = '" + parts[2].Substring(0, 3) + "'";
            // The UI language is appended to column names to pick the localized columns.
            string lang = Global_Var.UI_Lang;
            foreach (DataRow dr in Global_Var.table_AC.Select(str_filter))
                gridAccess.Rows.Add(dr["物料编码"], dr["规格型号"], dr["物料名称_" + lang], dr["描述_" + lang], dr["数量"], dr["配置_" + lang], dr["图片名称"]);
        }

        /// <summary>
        /// Unit settings the text boxes currently show, ordered temperature, pressure, pressure
        /// type, power, mass flow. It stays null until the first Update_Layout that gets past its
        /// empty-unit check.
        /// </summary>
        private string[] Shown_Units;

        /// <summary>
        /// 单位改变后换算显示值，并更新标题中的单位
        /// </summary>
        public void Update_Layout()
        {
            // An empty temperature unit means no unit settings are available yet, so nothing is
            // recorded or converted.
            if (Global_Var.Units_Temp.Length == 0)
                return;
            string[] units = { Global_Var.Units_Temp, Global_Var.Units_Press, Global_Var.Press_Type, Global_Var.Units_Power, Global_Var.Units_MassF };
            // The first call only records the units; later calls convert only when at least one of
            // the five entries differs.
            if (Shown_Units != null && !units.SequenceEqual(Shown_Units))
            {
                Convert_Shown(new[] { txtTe, txtTc, txtTempRG, txtTempDis, txtTempLiq, txtSIT, textBox5, textBox4, txtTe0, txtTe1, txtTc0, txtTc1 }, Global_Var.Save_Temp, Global_Var.Show_Temp, units);
                Convert_Shown(new[] { txtSH, txtSC, txtEccSH, txtEccTd, textBox3, textBox2, txtdTe, txtdTc }, Global_Var.Save_TD, Global_Var.Show_TD, units);
                Convert_Shown(new[] { txtPressSuc, txtPressDis, txtInjPress }, Global_Var.Save_Pressure, Global_Var.Show_Pressure, units);
                Convert_Shown(new[] { txtCapCool, txtCapHeat, txtEccLoad, textBox1 }, Global_Var.Save_Power, Global_Var.Show_Power, units);
                // Mass flow has no save function here, so the value is divided by the display of
                // one unit. That call runs inside Convert_Shown while the old units are active: if
                // one unit showed as 3600, a box reading 7200 becomes 2 before it is shown in the
                // new unit.
                Convert_Shown(new[] { txtMF, txtInjMF }, mf => mf / Global_Var.Show_MassF(1), Global_Var.Show_MassF, units);
            }
            // Recorded after conversion so the next call compares against what is now on screen.
            Shown_Units = units;
            Set_Unit_Caption(new Control[] { lblTe, lblTc, radioConstRG, lblTempDis, lblTempLiq, lblSIT, lblSearchTe, lblSearchTc }, "°" + units[0]);
            // Difference captions read °F under Fahrenheit and K otherwise.
            Set_Unit_Caption(new Control[] { radioConstSH, lblSC, lblSearchSH, lblSearchSC, lblEccSH, lblEccTd }, units[0] == "F" ? "°F" : "K");
            Set_Unit_Caption(new Control[] { lblPressSuc, lblPressDis, lblInjPress }, Global_Var.Show_Press_Units());
            Set_Unit_Caption(new Control[] { lblCapCool, lblCapHeat, lblEccLoad, lblCapacity }, units[3]);
            Set_Unit_Caption(new Control[] { lblMF, lblInjMF }, units[4]);
        }

        /// <summary>
        /// Drops everything from the first " (" and appends the new unit, so repeated calls replace
        /// the unit instead of stacking it: "Te (°C)" becomes "Te (°F)".
        /// </summary>
        private void Set_Unit_Caption(Control[] labels, string unit)
        {
            foreach (Control l in labels)
                l.Text = l.Text.Split(new[] { " (" }, StringSplitOptions.None)[0] + " (" + unit + ")";
        }

        /// <summary>
        /// 把文本框中按原单位显示的值换算为新单位
        /// </summary>
        private void Convert_Shown(TextBox[] boxes, Func<double, double> save, Func<double, double> show, string[] units)
        {
            // Caller must ensure Shown_Units is set; Update_Layout checks this before calling.
            string[] keep = { Global_Var.Units_Temp, Global_Var.Units_Press, Global_Var.Press_Type, Global_Var.Units_Power, Global_Var.Units_MassF };
            // The old units are swapped back in so save() reads each text as it was displayed.
            Global_Var.Units_Temp = Shown_Units[0]; Global_Var.Units_Press = Shown_Units[1]; Global_Var.Press_Type = Shown_Units[2];
            Global_Var.Units_Power = Shown_Units[3]; Global_Var.Units_MassF = Shown_Units[4];
            // Text that doesn't parse in the current culture becomes null, and that box is left
            // untouched.
            double?[] si = boxes.Select(b => double.TryParse(b.Text, out double v) ? save(v) : (double?)null).ToArray();
            // Current units are restored before show() runs, so results come out in the new units.
            Global_Var.Units_Temp = keep[0]; Global_Var.Units_Press = keep[1]; Global_Var.Press_Type = keep[2];
            Global_Var.Units_Power = keep[3]; Global_Var.Units_MassF = keep[4];
            for (int i = 0; i < boxes.Length; i++)
                if (si[i].HasValue)
                    boxes[i].Text = show(si[i].Value).ToString("0.###");
        }
    }
}
