/*
 * Builds a single-point performance report for the selected compressor model and a Te/Tc matrix
 * table of capacity and power for a Word section, plus a few lookup helpers for the same form. The
 * report handler looks the model up in Global_Var.table_TB and fills one string-only DataTable row
 * with localized captions, current form values and the chart as Base64 text. It then binds that
 * row to an RDLC report shown in a modal dialog. The frequency handler resolves a data code and
 * voltage from table_TB and table_RT. Add_Matrix_Table writes the grid settings into Global_Var,
 * lays out the table, loads coefficients from table_RT and fills each grid point inside the
 * selected envelope by calling Global_Var.Cal_Single_Condition.
 */
using MPFitLib;
using Microsoft.Reporting.WinForms;
using Spire.Doc;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using Spire.Xls;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection.Emit;
using System.Resources;
using System.Runtime.Remoting.Contexts;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Linq;
using HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Needs Sel_Comp_Name to exist in table_TB; product data comes from the first matching
        /// row, and all other figures are taken as already-formatted text from the form's boxes.
        /// </summary>
        private void butSingleReport_Click(object sender, EventArgs e)//生成单点报告
        {
            // The model name is spliced directly into the DataTable filter expression, so the
            // filter only matches names stored exactly as Sel_Comp_Name.
            DataRow[] sel1 = Global_Var.table_TB.Select("产品型号='" + Sel_Comp_Name + "'");
            if (sel1.Count() <= 0)
            {
                // The dialog result is ignored: OK and Cancel both end the handler without
                // building a report.
                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Content"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            frmSingleReport form = new frmSingleReport();//报告输出显示Form 

            // Every column is a string so the report receives display text as-is; the Cap_ columns
            // hold captions and the unprefixed columns hold values, and the report binds fields to
            // these column names.
            DataTable dt = new DataTable();//报告报表
            dt.Columns.Add("压机型号", System.Type.GetType("System.String"));
            dt.Columns.Add("匹数", System.Type.GetType("System.String"));
            dt.Columns.Add("电制", System.Type.GetType("System.String"));
            dt.Columns.Add("运行电压", System.Type.GetType("System.String"));
            dt.Columns.Add("运行频率", System.Type.GetType("System.String"));
            dt.Columns.Add("RLA", System.Type.GetType("System.String"));
            dt.Columns.Add("LRA", System.Type.GetType("System.String"));
            dt.Columns.Add("MOC", System.Type.GetType("System.String"));
            dt.Columns.Add("制冷剂", System.Type.GetType("System.String"));
            dt.Columns.Add("蒸发温度", System.Type.GetType("System.String"));
            dt.Columns.Add("冷凝温度", System.Type.GetType("System.String"));
            dt.Columns.Add("过热度", System.Type.GetType("System.String"));
            dt.Columns.Add("过冷度", System.Type.GetType("System.String"));
            dt.Columns.Add("回气温度", System.Type.GetType("System.String"));
            dt.Columns.Add("液体温度", System.Type.GetType("System.String"));
            dt.Columns.Add("制冷量", System.Type.GetType("System.String"));
            dt.Columns.Add("制热量", System.Type.GetType("System.String"));
            dt.Columns.Add("输入功率", System.Type.GetType("System.String"));
            dt.Columns.Add("质量流量", System.Type.GetType("System.String"));
            dt.Columns.Add("运行电流", System.Type.GetType("System.String"));
            dt.Columns.Add("制冷COP", System.Type.GetType("System.String"));
            dt.Columns.Add("制热COP", System.Type.GetType("System.String"));
            dt.Columns.Add("等熵效率", System.Type.GetType("System.String"));
            dt.Columns.Add("蒸发压力", System.Type.GetType("System.String"));
            dt.Columns.Add("冷凝压力", System.Type.GetType("System.String"));
            dt.Columns.Add("排气温度", System.Type.GetType("System.String"));
            dt.Columns.Add("运行范围", System.Type.GetType("System.String"));
            dt.Columns.Add("公司名称", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_压机型号", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_匹数", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_电制", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_运行电压", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_运行频率", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_RLA", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_LRA", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_制冷剂", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最大运行电流", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_蒸发温度", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_冷凝温度", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_过热度", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_过冷度", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_回气温度", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_液体温度", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_制冷量", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_制热量", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_输入功率", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_质量流量", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_运行电流", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_制冷COP", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_制热COP", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_等熵效率", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_蒸发压力", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_冷凝压力", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_排气温度", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_计算输入", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_计算输出", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_技术参数", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_运行电容", System.Type.GetType("System.String"));
            dt.Columns.Add("运行电容", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_Notes", System.Type.GetType("System.String"));
            DataRow row = dt.NewRow();
            // Captions are looked up by key through Get_Dictionary_Resource for this form's type,
            // so the report follows the form's current language.
            row["公司名称"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "str_CompanyName");
            row["Cap_压机型号"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Mode");
            row["Cap_匹数"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_HP");
            row["Cap_电制"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_PowerSource");
            row["Cap_运行电压"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Volts");
            row["Cap_运行频率"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Freq");
            row["Cap_RLA"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_RLA");
            row["Cap_LRA"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_LRA");
            row["Cap_制冷剂"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Ref");
            row["Cap_最大运行电流"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_MOC");
            // Temperature captions get a unit suffix built from Units_Temp; for example, a
            // Units_Temp of "C" gives a caption ending in "(°C)".
            row["Cap_蒸发温度"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Axis_Title_X") + "(°" + Global_Var.Units_Temp + ")";
            row["Cap_冷凝温度"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Axis_Title_Y") + "(°" + Global_Var.Units_Temp + ")";
            row["Cap_过热度"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_SuperHeat") + "(°" + Global_Var.Units_Temp + ")";
            row["Cap_过冷度"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_SubCooling") + "(°" + Global_Var.Units_Temp + ")";
            row["Cap_回气温度"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_SuctTemp") + "(°" + Global_Var.Units_Temp + ")";
            row["Cap_液体温度"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_LiqTemp") + "(°" + Global_Var.Units_Temp + ")";
            row["Cap_制冷量"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Cooling_Cap") + "(" + Global_Var.Units_Power + ")";
            row["Cap_制热量"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Heating_Cap") + "(" + Global_Var.Units_Power + ")";
            // Unlike capacity, which follows Units_Power, the input-power caption always carries a
            // fixed "(W)" suffix.
            row["Cap_输入功率"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Power") + "(W)";
            row["Cap_质量流量"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_MFlow") + "(" + Global_Var.Units_MassF + ")";
            row["Cap_运行电流"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_RunCurrent");
            row["Cap_制冷COP"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_CoolingCOP");
            row["Cap_制热COP"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_HeatingCOP");
            row["Cap_等熵效率"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_IsentropicEff");
            row["Cap_蒸发压力"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_EvapPress") + "(" + Global_Var.Show_Press_Units() + ")";
            row["Cap_冷凝压力"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_CondPress") + "(" + Global_Var.Show_Press_Units() + ")";
            row["Cap_排气温度"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_DisTemp") + "(°" + Global_Var.Units_Temp + ")";
            row["Cap_计算输入"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Input");
            row["Cap_计算输出"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Results");
            row["Cap_技术参数"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Product_Infor");
            row["Cap_运行电容"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_RunCapacitor");
            // The note joins two resource strings with Show_TD(5) and Show_Temp(308.15), both
            // converted to display units and shown with one decimal; the second line is indented
            // by six spaces.
            row["Cap_Notes"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Notes_SingleReport") + Global_Var.Show_TD(5).ToString("0.0") + "(°" + Global_Var.Units_Temp + ")" + System.Environment.NewLine+ "      " + Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Notes_Ambient") +Global_Var.Show_Temp(308.15).ToString("0.0") + "(°" + Global_Var.Units_Temp + ")" ;

            // If neither condition radio button is checked, the model column is left DBNull.
            if (Dormevo_conditionRadioButton.Checked == true)
            {
                row["压机型号"] = Sel_Comp_Name;
            } 
            else if (Garnedor_conditionRadioButton.Checked == true) 
            {
                row["压机型号"] = current_GarnedorName;
            }
            // These product ratings come from the first table_TB row for the model, not from the
            // form.
            row["匹数"] = sel1[0]["匹数"];
            row["电制"] = sel1[0]["电制"];
            row["运行电压"] = txtVolts.Text;
            row["制冷剂"] = comRefList.Text;
            row["运行频率"] = comFrequency.Text;
            row["LRA"] = sel1[0]["堵转电流"];
            row["MOC"] = sel1[0]["最大运行电流"];
            row["蒸发温度"] = txtTe.Text;
            row["冷凝温度"] = txtTc.Text;
            row["过热度"] = txtSH.Text;
            row["过冷度"] = txtSC.Text;
            row["回气温度"] = txtTempRG.Text;
            row["液体温度"] = txtTempLiq.Text;
            row["排气温度"] = txtTempDis.Text;
            row["蒸发压力"] = txtPressSuc.Text;
            row["冷凝压力"] = txtPressDis.Text;
            row["制冷量"] = txtCapCool.Text;
            row["制热量"] = txtCapHeat.Text;
            row["输入功率"] = txtPower.Text;
            row["制冷COP"] = txtCOPCool.Text;
            // Heating COP is computed from the Global_Var results instead of being read from a
            // text box, and it is formatted to two decimals.
            row["制热COP"] = (Global_Var.Cap_Heat / Global_Var.Power_Input).ToString("0.00");
            row["运行电流"] = txtRunCurrent.Text;
            row["质量流量"] = txtMF.Text;
            row["等熵效率"] = txtIsentro.Text;
            row["运行电容"] = sel1[0]["运行电容"];

            // The chart is rendered to an in-memory BMP so it can go into the row without a
            // temporary file.
            MemoryStream st = new MemoryStream();
            chart1.SaveImage(st, ImageFormat.Bmp);
            Bitmap btp = new Bitmap(st);
            byte[] cbyte = new byte[st.Length];
            cbyte = st.ToArray();
            // Base64 text lets the image travel in a string column; the report side must decode it
            // for display.
            string strDBImage = Convert.ToBase64String(cbyte);
            row["运行范围"] = strDBImage;
            btp.Dispose();
            st.Close();
            // The row is added only after every field is set, and the table then has exactly one
            // row for the report.
            dt.Rows.Add(row);
            // This is a relative path, so the .rdlc file must be found relative to the running
            // process.
            form.reportViewer1.LocalReport.ReportPath = "SinglePointReport.rdlc";
            form.reportViewer1.LocalReport.DataSources.Clear();
            // The name passed here must equal the dataset name inside the .rdlc; otherwise the
            // report finds no data. Existing sources are cleared first so only this table is
            // bound.
            ReportDataSource rds = new ReportDataSource("DataSet_SingleReport", dt);
            form.reportViewer1.LocalReport.DataSources.Add(rds);
            form.reportViewer1.RefreshReport();
            form.reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            form.reportViewer1.ZoomMode = ZoomMode.PageWidth;
            // The report form is modal, so this handler blocks until the dialog closes.
            form.ShowDialog();//以对话框方式
        }

        /// <summary>
        /// Runs when a frequency is picked. It finds the table_TB row for the current model,
        /// refrigerant and frequency, stores that row's data code in PR_Code and copies the
        /// matching voltage from table_RT into txtVolts.
        /// </summary>
        private void comFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            string str_PrCode;
            // All three form values are quoted into one filter, so the combination must match a
            // table_TB row exactly.
            string szSelPtr = "产品型号='" + Sel_Comp_Name + "'and 冷媒='" + comRefList.Text + "'and 频率='" + comFrequency.Text + "'";
            DataRow[] sel = Global_Var.table_TB.Select(szSelPtr);
            if (sel.Count() <= 0)
            {
                // When nothing matches, PR_Code and txtVolts keep their previous values.
                return;
            }
            else
            {
                // Only the first matching row is used if several share model, refrigerant and
                // frequency.
                str_PrCode = sel[0]["数据编码"].ToString();
                PR_Code = str_PrCode;
                // Requires table_RT to hold a row for this code; an empty result makes sel1[0]
                // throw IndexOutOfRangeException.
                DataRow[] sel1 = Global_Var.table_RT.Select("数据编码='" + str_PrCode + "'");
                txtVolts.Text = sel1[0]["电压"].ToString();
            }
        }
        /// <summary>
        /// Returns the first node found under any root of the collection, or null. The roots
        /// themselves are never compared, because FindNode only checks the descendants of the node
        /// it is given.
        /// </summary>
        public TreeNode FindNodeByValue(TreeNodeCollection trCollection, string szTxtName)
        {
            TreeNode FindTreeNode = null;
            foreach (TreeNode trTmp in trCollection)
            {
                // Roots are searched in collection order, and the first hit stops the search.
                FindTreeNode = FindNode(trTmp, szTxtName);
                if (FindTreeNode != null)
                {
                    return FindTreeNode;
                }
            }
            return FindTreeNode;
        }
        /// <summary>
        /// Depth-first search of a node's descendants for a node whose Text equals name; returns
        /// null when none matches.
        /// </summary>
        private TreeNode FindNode(TreeNode node, string name)
        {
            TreeNode result = null;
            foreach (TreeNode child in node.Nodes)
            {
                // A child that has children is searched before its own text is compared, so a
                // deeper match is returned ahead of the child itself.
                if (child.Nodes.Count != 0)
                {
                    result = this.FindNode(child, name);
                    if (result != null)
                    {
                        return result;
                    }
                }
                // string.Equals compares ordinally and case-sensitively, so text that differs in
                // case or spacing does not match.
                if (string.Equals(child.Text, name))
                {
                    return child;
                }
            }
            return result;
        }

        //根据机型判断应用类型：制冷或制热
        private string Get_App_Type(string comp_name)
        {
            // Reads the Sel_Comp_Name field and returns "" for a null name or one shorter than
            // four characters.
            if (Sel_Comp_Name == null) return "";
            if ((Sel_Comp_Name.Length < 4)) return "";
            // Requires at least two '-' separators; a name with fewer parts throws when split[1]
            // or split[2] is read.
            string[] split = Sel_Comp_Name.Split(new char[] { '-' });
            string first = split[0];
            string second = split[1];
            string third = split[2];

            // Only the first two characters of the first segment decide the type, so that segment
            // needs at least two characters.
            string szFirstVal = first.Substring(0, 2);
            string appType;
            // A first segment starting with "XW" or "XD" yields "H"; anything else, for example
            // "XR", yields "C".
            if ((szFirstVal == "XW") || (szFirstVal == "XD"))
            {
                appType = "H";
            }
            else
            {
                appType = "C";
            }
            return appType;
        }
        /// <summary>
        /// Adds to the section a Word table of capacity and power over a grid of Te columns and Tc
        /// rows. Grid limits come from the form's text boxes, coefficients come from the first
        /// table_RT row matching sel_string, and only points inside Global_Var.Envelope_Sel get
        /// values; the rest stay empty.
        /// </summary>
        private void Add_Matrix_Table(Spire.Doc.Section section, string app, string refname, string sel_string)
        {
            // The text boxes are parsed with the current culture, and invalid text throws
            // FormatException. Save_TD and Save_Temp convert display values to the units stored in
            // Global_Var.
            Global_Var.Delta_Te = Global_Var.Save_TD(Convert.ToDouble(txtdTe.Text));
            Global_Var.Delta_Tc = Global_Var.Save_TD(Convert.ToDouble(txtdTc.Text));
            Global_Var.MinTe = Global_Var.Save_Temp(Convert.ToDouble(txtTe0.Text));
            Global_Var.MaxTe = Global_Var.Save_Temp(Convert.ToDouble(txtTe1.Text));
            Global_Var.MinTc = Global_Var.Save_Temp(Convert.ToDouble(txtTc0.Text));
            Global_Var.MaxTc = Global_Var.Save_Temp(Convert.ToDouble(txtTc1.Text));
            // The grid settings are saved before the model and data checks below, so they persist
            // even when no table data is produced.
            Global_Var.Write_Condition_Config();
            // i and j count Te and Tc steps, rounded up. For example, MinTe -20, MaxTe 12 and step
            // 5 give ceil(6.4) = 7. A zero step makes the quotient infinite, and Convert.ToInt32
            // then throws OverflowException.
            int i = Convert.ToInt32(Math.Ceiling((Global_Var.MaxTe - Global_Var.MinTe) / Global_Var.Delta_Te));
            int j = Convert.ToInt32(Math.Ceiling((Global_Var.MaxTc - Global_Var.MinTc) / Global_Var.Delta_Tc));
            Table table4 = section.AddTable();//This is an instance of the 'Table' class.
            // Layout: rows 0-1 are headers, capacity uses rows 2..j+2, row j+3 is a separator, and
            // power uses rows j+4..2j+4. Column 0 holds block labels, column 1 holds Tc, and
            // columns 2..i+2 hold Te.
            table4.ResetCells(((j + 1) * 2 + 3), (i + 3));
            table4.IndentFromLeft = 0;
            table4.ApplyStyle(DefaultTableStyle.MediumList1Accent2);
            table4.TableFormat.HorizontalAlignment = RowAlignment.Center;
            table4.Rows[0].RowFormat.BackColor = Color.LightBlue;
            table4.Rows[1].RowFormat.BackColor = Color.LightBlue;
            // Row 0 columns 2..i+2 merge into one Te title cell spanning all Te columns.
            table4.ApplyHorizontalMerge(0, 2, (i + 2));
            Paragraph paragraph = table4.Rows[0].Cells[2].AddParagraph();
            paragraph.AppendText(Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Table_Title_X") + "(°" + Global_Var.Units_Temp + ")");
            paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;
            // Column 1 rows 0-1 merge so the Tc title sits above the Tc values; column 0 rows 0-1
            // hold the "kW" unit label.
            table4.ApplyVerticalMerge(1, 0, 1);
            paragraph = table4.Rows[0].Cells[1].AddParagraph();
            paragraph.AppendText(Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Table_Title_Y") + "(°" + Global_Var.Units_Temp + ")");
            paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;
            table4[0, 1].CellFormat.VerticalAlignment = VerticalAlignment.Middle;//'垂直居中。
            table4.ApplyVerticalMerge(0, 0, (1));
            paragraph = table4.Rows[0].Cells[0].AddParagraph();
            paragraph.AppendText("kW");
            paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;
            table4[0, 0].CellFormat.VerticalAlignment = VerticalAlignment.Middle;//垂直居中。
            // Column 0 rows 2..j+2 merge into the capacity label, which spans the whole capacity
            // block.
            table4.ApplyVerticalMerge(0, 2, j + (1) + 1);
            paragraph = table4.Rows[2].Cells[0].AddParagraph();
            table4[2, 0].CellFormat.BackColor = Color.LightBlue;
            table4[2, 0].CellFormat.VerticalAlignment = VerticalAlignment.Middle;//垂直居中。
            paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;

            // "XW" and "XD" label the block as heating capacity; every other app code labels it as
            // cooling capacity, matching which result is written below.
            if ((app == "XW") || (app == "XD"))
                paragraph.AppendText(Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Heating_Cap"));
            else
                paragraph.AppendText(Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Cooling_Cap"));
            // Row j+3 merges across all columns into a single separator between the two blocks.
            table4.ApplyHorizontalMerge((j + (1) + 2), 0, i + 2);
            // Column 0 rows j+4..2j+4 merge into the power label; for j = 4 that is rows 8..12.
            table4.ApplyVerticalMerge(0, j + (1) + 3, (j + (1)) * 2 + 2);
            paragraph = table4.Rows[j + (1) + 3].Cells[0].AddParagraph();
            paragraph.AppendText(Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Power"));
            paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;
            table4[j + (1) + 3, 0].CellFormat.BackColor = Color.LightBlue;
            table4[j + (1) + 3, 0].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
            double Ti = Global_Var.MinTe;
            int iCnt = 2;

            // Steps from MinTe while below MaxTe, then writes MaxTe into the last column, so a
            // last step shorter than the rest still ends exactly at MaxTe. With -20, 12 and step 5
            // the columns read -20, -15, -10, -5, 0, 5, 10, 12 in columns 2..9.
            while (Ti < Global_Var.MaxTe)
            {
                paragraph = table4.Rows[1].Cells[iCnt].AddParagraph();
                paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;
                table4[1, iCnt].CellFormat.VerticalAlignment = VerticalAlignment.Middle;

                // Headers are rounded to whole display degrees, and the calculation later reads
                // these rounded texts back.
                paragraph.AppendText(Global_Var.Show_Temp(Ti).ToString("0"));

                Ti += Global_Var.Delta_Te;
                iCnt++;
            }
            paragraph = table4.Rows[1].Cells[iCnt].AddParagraph();
            table4[1, iCnt].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
            paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;

            paragraph.AppendText(Global_Var.Show_Temp(Global_Var.MaxTe).ToString("0"));

            // Tc rows run from MaxTc down, and MinTc is forced into the last row, mirroring the Te
            // columns.
            double T = Global_Var.MaxTc;

            iCnt = 2;
            while (T > Global_Var.MinTc)
            {
                paragraph = table4.Rows[iCnt].Cells[1].AddParagraph();
                paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;
                paragraph.AppendText(Global_Var.Show_Temp(T).ToString("0"));
                T -= Global_Var.Delta_Tc;
                iCnt++;
            }
            paragraph = table4.Rows[iCnt].Cells[1].AddParagraph();
            paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;
            paragraph.AppendText(Global_Var.Show_Temp(Global_Var.MinTc).ToString("0"));

            // Skipping two rows passes the separator so the power block gets the same Tc labels
            // starting at row j+4.
            T = Global_Var.MaxTc;
            iCnt++;
            iCnt++;
            while (T > Global_Var.MinTc)
            {
                paragraph = table4.Rows[iCnt].Cells[1].AddParagraph();
                paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;
                paragraph.AppendText(Global_Var.Show_Temp(T).ToString("0"));
                T -= Global_Var.Delta_Tc;
                iCnt++;
            }
            paragraph = table4.Rows[iCnt].Cells[1].AddParagraph();
            paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;
            paragraph.AppendText(Global_Var.Show_Temp(Global_Var.MinTc).ToString("0"));


            Global_Var.Condition_Result cal_result = new Global_Var.Condition_Result { };

            string szTe, szTc;

            // These defaults are overwritten for every computed cell below.
            double tempSC = 11.1, tempSH = 0.0;
            double Cal_Te, Cal_Tc;

            DataRow[] sel = Global_Var.table_RT.Select(sel_string);
            // On either early return the table is already in the section and keeps its headers but
            // has no data cells.
            if (Sel_Comp_Name == null)
            {
                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Select_Err_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            if (sel.Count() <= 0)
            {
                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Content"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            // Ten coefficients each for A_P, A_C and A_V are read from consecutive columns
            // starting at ColStart_P, ColStart_C and ColStart_V of the first matching row.
            for (int iStageNum = 0; iStageNum < 10; iStageNum++)
            {
                Global_Var.A_P[iStageNum] = Convert.ToDouble(sel[0][Global_Var.ColStart_P + iStageNum].ToString());
                Global_Var.A_C[iStageNum] = Convert.ToDouble(sel[0][Global_Var.ColStart_C + iStageNum].ToString());
                Global_Var.A_V[iStageNum] = Convert.ToDouble(sel[0][Global_Var.ColStart_V + iStageNum].ToString());
            }
            // The global superheat and subcooling are set from the app code: "XR", "XF" and "XC"
            // use 0 subcooling, and all others use 8.3; superheat is 11.1 in both cases.
            if ((app == "XR") || (app == "XF") || (app == "XC"))
            {
                Global_Var.Temp_SH = 11.1;
                Global_Var.Temp_SC = 0;
            }
            else
            {
                Global_Var.Temp_SH = 11.1;
                Global_Var.Temp_SC = 8.3;
                
            }
            // Walks every Te column against every capacity-block Tc row; power rows are filled
            // from the same iteration.
            for (int i1 = 2; i1 < table4.DefaultColumnsNumber; i1++)
            {
                for (int j1 = 2; j1 < (j + (1) + 2); j1++)
                {
                    // Temperatures come back from the header text and are converted again, so each
                    // point uses the rounded displayed temperature rather than the exact grid
                    // step.
                    szTe = table4.Rows[1].Cells[i1].Paragraphs[0].Text;
                    szTc = table4.Rows[j1].Cells[1].Paragraphs[0].Text;
                    Cal_Te = Global_Var.Save_Temp(Convert.ToDouble(szTe));
                    Cal_Tc = Global_Var.Save_Temp(Convert.ToDouble(szTc));
                    // Points outside the selected envelope are skipped, and their cells stay empty
                    // in both blocks.
                    if (Global_Var.Is_PtIn_Envelope(new XYZ(Cal_Te, Cal_Tc), Global_Var.Envelope_Sel))
                    {
                        if ((app == "XR") || (app == "XF") || (app == "XC"))
                        {
                            tempSH = 11.1;
                            tempSC = 0;
                        }
                        else
                        {
                            tempSH = 11.1;
                            tempSC = 8.3;

                        }
                        // This switch to mode 1 is written to the shared global and not restored,
                        // so it remains 1 after the table is built.
                        if (Global_Var.EVI_Press_Logic == 2)
                        {
                            Global_Var.EVI_Press_Logic = 1; //压比计算时： 1--计算中压 2--使用输入中压
                        }
                        // Each call fills cal_result for one Te/Tc point from the coefficients
                        // loaded into Global_Var above.
                        Global_Var.Cal_Single_Condition(refname, Cal_Te, Cal_Tc, tempSH, tempSC, 5.6, 5.6, 0.0, IsEVIMode, out cal_result);
                        // Capacity is divided by 1000 to match the "kW" header and shown with two
                        // decimals in 8-point Arial.
                        if ((app == "XW") || (app == "XD"))
                        {
                            paragraph = table4.Rows[j1].Cells[i1].AddParagraph();
                            TextRange txtCap =paragraph.AppendText((cal_result.cap_heat / 1000).ToString("0.00"));
                            txtCap.CharacterFormat.FontSize = 8;
                            txtCap.CharacterFormat.FontName = "Arial";
                        }
                        else
                        {
                            paragraph = table4.Rows[j1].Cells[i1].AddParagraph();
                            TextRange txtCap = paragraph.AppendText((cal_result.cap_cool / 1000).ToString("0.00"));
                            txtCap.CharacterFormat.FontSize = 8;
                            txtCap.CharacterFormat.FontName = "Arial";
                        }

                        // Capacity row j1 maps to power row j1 + j + 2; for j = 4, row 2 maps to
                        // row 8, the first power row.
                        paragraph = table4.Rows[(j + (1) + j1 + 1)].Cells[i1].AddParagraph();
                        TextRange txtPWR = paragraph.AppendText((cal_result.power / 1000).ToString("0.00"));
                        txtPWR.CharacterFormat.FontSize = 8;
                        txtPWR.CharacterFormat.FontName = "Arial";
                    }
                }
            }
            // Column 0 is 50 points wide, and every other column is set to 38 points in every row.
            float width = 38;
            table4[0, 3].GetCellWidth();
            for (int h = 0; h < table4.DefaultColumnsNumber; h++)
            {
                for (int w = 0; w < table4.Rows.Count; w++)
                {
                    if (h == 0)
                        table4[w, h].SetCellWidth(50f, CellWidthType.Point);
                    else
                        table4[w, h].SetCellWidth(width, CellWidthType.Point);
                }
            }
            // AutoFit then resizes columns to their contents, and the table style is applied again
            // once all cells are filled.
            table4.AutoFit(AutoFitBehaviorType.AutoFitToContents);
            table4.ApplyStyle(DefaultTableStyle.MediumList1Accent2);
        }
    }
}
