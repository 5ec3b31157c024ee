/*
 * Handles the operating-condition inputs on the main form and fills the two result views: the
 * state-point list and the rating grid. Each temperature box converts its text from display units
 * into internal units through Global_Var.Save_Temp or Save_TD. On Enter it checks the value
 * against the selected envelope or against its partner box, and it writes corrected text back.
 * Setting that text raises the TextChanged handlers, which store the final values in the shared
 * Global_Var fields. The grid button reads those fields, loads the compressor coefficients from
 * Global_Var.table_RT, and calls Cal_Single_Condition once for each grid point inside the
 * envelope. Refrigerant property calls pass results back through static CRefProp fields, so each
 * property call must come before the reads that use it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using REFPROP;
using System.Management;
using System.Runtime.InteropServices.ComTypes;
using System.Data.OleDb;


namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Rebuilds the state-point list from the parallel arrays in PHStateList. Entry i of
        /// DataLabels, DataDescriptions, DataP and DataH describe the same point, so the arrays
        /// must be the same length.
        /// </summary>
        private void Update_PH_Status()
        {
            // BeginUpdate suspends repainting while all rows are replaced, and every exit path
            // below must reach EndUpdate.
            listPHInfor.BeginUpdate();
            listPHInfor.Clear();
            Set_PHInfor_Header();
            // With no points the header is kept and the list stays empty. EndUpdate is still
            // called here so that painting resumes.
            if (PHStateList.DataP.Count <= 0)
            {
                listPHInfor.EndUpdate();
                return;
            }
            for (int i = 0; i < PHStateList.DataP.Count; i++)
            {
                System.Windows.Forms.ListViewItem vi = new System.Windows.Forms.ListViewItem();
                vi.Text = PHStateList.DataLabels[i];
                vi.SubItems.Add(PHStateList.DataDescriptions[i]);
                string str_temp;
                // DataP is scaled by 0.1 for display and by 0.1 × 1000 for the property call, so
                // the two uses differ by a factor of 1000.
                string str_p = Global_Var.Show_Pressure(PHStateList.DataP[i] * 0.1).ToString("0.000");
                string str_h = PHStateList.DataH[i].ToString("0.000");
                // Get_State_Prop_By_PH leaves its results in the static fields q_sta, s_sta, D_sta
                // and t_sta. These are read right after, so this call must stay ahead of them.
                REFPROP.CRefProp.Get_State_Prop_By_PH(Sel_Ref_Name, PHStateList.DataP[i] * 0.1 * 1000, PHStateList.DataH[i]);

                string str_q, str_s, str_v;
                // A quality outside 0 to 1 means the point is not in the two-phase region, so it
                // is shown as N/A rather than as a number.
                if (CRefProp.q_sta < 0 || CRefProp.q_sta > 1)
                    str_q = "N/A";
                else
                    str_q = CRefProp.q_sta.ToString("0.000");

                str_s = CRefProp.s_sta.ToString("0.000");

                // Specific volume is the reciprocal of D_sta. For example, D_sta = 25 gives
                // 0.04000.
                str_v = (1 / CRefProp.D_sta).ToString("0.00000"); //比容

                string str_density = (1 * CRefProp.D_sta).ToString("0.000");

                str_temp = Global_Var.Show_Temp(CRefProp.t_sta).ToString("0.000");
                // The order of these SubItems.Add calls decides which column each value lands in:
                // temperature, pressure, enthalpy, volume, density, entropy, quality.
                vi.SubItems.Add(str_temp);
                vi.SubItems.Add(str_p);
                vi.SubItems.Add(str_h);
                vi.SubItems.Add(str_v);
                vi.SubItems.Add(str_density);
                vi.SubItems.Add(str_s); // 把熵加入到状态点表里
                vi.SubItems.Add(str_q);
                listPHInfor.Items.Add(vi);
            }
            // Columns are sized to their content first and then to their headers. The HeaderSize
            // pass runs last, so its widths are the ones kept.
            listPHInfor.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.ColumnContent);
            listPHInfor.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.HeaderSize);
            listPHInfor.EndUpdate();
        }

        /// <summary>
        /// Opens the units dialog modally. The layout and the state-point list are redrawn whatever
        /// the result, but the chart is rebuilt only when the dialog returns OK.
        /// </summary>
        private void eMUnits_Setup_Click(object sender, EventArgs e)
        {
            frmUnits setting = new frmUnits();
            setting.ShowDialog();
            Update_Layout();
            Update_PH_Status();
            if (setting.DialogResult == DialogResult.OK) Create_Chart();
            // The dialog is disposed only after its DialogResult has been read.
            setting.Dispose();
        }

        /// <summary>
        /// Stores the evaporating temperature in internal units whenever the text parses. Partial
        /// input such as "-" is ignored, so the previous value stays.
        /// </summary>
        private void txtTe_TextChanged(object sender, EventArgs e)
        {
            double d;
            if (!double.TryParse(txtTe.Text.ToString(), out d))
                return;
            Global_Var.Temp_Evap = Global_Var.Save_Temp(Convert.ToDouble(txtTe.Text));
        }

        /// <summary>
        /// Runs on Enter only and does nothing until a compressor is selected. It clamps the
        /// evaporating temperature to the envelope's X range, keeps the superheat and return-gas
        /// boxes consistent, and refreshes the suction saturation pressure. Other keys pass through
        /// unfiltered.
        /// </summary>
        private void txtTe_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((Sel_Comp_Name == null) || (Sel_Comp_Name.Length <= 0))
                return; // 如果没有选择压缩机，则直接跳转 20231224

            // 添加回车赋值的
            if (e.KeyChar == 13)
            {
                System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
                double d;
                if (!double.TryParse(txtBox.Text.ToString(), out d))
                    return; // 如果不是数字则返回

                double data = Convert.ToDouble(txtBox.Text.ToString());
                // Rewriting the text raises txtTe_TextChanged, which stores the reformatted value
                // in Global_Var.Temp_Evap.
                txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数


                double temp = Global_Var.Save_Temp(Convert.ToDouble(txtTe.Text)); // 保存单位

                // Evaporating temperature is checked against the X limits of Envelope_Sel. When it
                // is out of range, the limit is written back to the box and used for the steps
                // below.
                if (temp > Global_Var.Envelope_Sel.max_X)
                {
                    MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Evap_Temp_Too_High_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "蒸发温度过高，可能会导致数据错误", "输入错误"
                    data = Global_Var.Show_Temp(Global_Var.Envelope_Sel.max_X); // 20231218
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                    temp = Global_Var.Envelope_Sel.max_X;
                }

                if (temp < Global_Var.Envelope_Sel.min_X) // 20231218
                {
                    MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Evap_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "蒸发温度过低，可能会导致数据错误", "输入错误"
                    data = Global_Var.Show_Temp(Global_Var.Envelope_Sel.min_X); // 20231218
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                    temp = Global_Var.Envelope_Sel.min_X;
                }


                // In constant-superheat mode the return-gas temperature follows the evaporating
                // temperature. For example, Te = -10 and SH = 8 give RGT = -2.
                if (Global_Var.ConstSH) // 保持过热度，SH不变
                {

                    double SH = Global_Var.Save_TD(System.Convert.ToDouble(txtSH.Text));
                    double RGT = temp + SH;
                    txtTempRG.Text = Global_Var.Show_Temp(RGT).ToString("0.00");
                }
                else
                {
                    // In constant-return-gas mode the superheat is recomputed instead. If RGT is
                    // below Te, the superheat would be negative, so SH becomes 0 and RGT becomes
                    // Te.
                    double RGT0 = Global_Var.Save_Temp(Convert.ToDouble(txtTempRG.Text));
                    double NowSH = RGT0 - temp;

                    if (NowSH < 0)
                    {
                        MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "RG_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "回气温度过低，可能会导致数据错误", "输入错误"
                        NowSH = 0; // 20231218
                        RGT0 = temp; // 20231218
                    }

                    txtTempRG.Text = Global_Var.Show_Temp(RGT0).ToString("0.00");
                    txtSH.Text = Global_Var.Show_TD(NowSH).ToString("0.00");
                }


                // The saturation pressure is taken from the box text after clamping. It reads the
                // static CRefProp.P_Vap that this call fills.
                CRefProp.Get_Sat_Prop_By_Temp(comRefList.Text, Global_Var.Save_Temp(Convert.ToDouble(txtBox.Text)));
                // P_Vap is divided by 1000 before it is stored and displayed. For example, 350000
                // becomes 350.
                Global_Var.Press_Evap = CRefProp.P_Vap / 1000.0;

                txtPressSuc.Text = Global_Var.Show_Pressure(CRefProp.P_Vap / 1000.0).ToString("#0.00");

                // Marking Enter as handled keeps the text box from acting on the key itself.
                e.Handled = true;
            }
        }

        private void txtSH_TextChanged(object sender, EventArgs e)
        {
            double d;
            if (!double.TryParse(txtSH.Text.ToString(), out d))
                return;
            // Superheat is stored as a temperature difference through Save_TD. A negative entry is
            // stored as 0, but the box keeps its text.
            Global_Var.Temp_SH = Global_Var.Save_TD(Convert.ToDouble(txtSH.Text));
            if (Global_Var.Temp_SH < 0) Global_Var.Temp_SH = 0;


        }

        /// <summary>
        /// Allows only digits, backspace, '.' and '-'. Every other key, Enter included, is
        /// suppressed by e.Handled. On Enter the superheat is recomputed as RGT - Te, and RGT is
        /// raised to Te if it is lower.
        /// </summary>
        private void txtTempRG_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                if (e.KeyChar == 13)
                {
                    System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
                    double d;
                    if (!double.TryParse(txtBox.Text.ToString(), out d))
                        return; // 如果不是数字则返回

                    double data = Convert.ToDouble(txtBox.Text.ToString());
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数

                    // 20231231
                    double Te = Global_Var.Save_Temp(Convert.ToDouble(txtTe.Text));
                    double RGT = Global_Var.Save_Temp(Convert.ToDouble(txtTempRG.Text));
                    double NewSH = RGT - Te;

                    // For example, Te = -10 and RGT = -12 would give SH = -2. RGT is reset to -10
                    // and SH to 0 instead.
                    if (RGT < Te) // 如果回气温度过低，则重新赋值为蒸发温度和过热度0
                    {
                        MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "RG_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "回气温度过低，可能会导致数据错误","输入错误"
                        RGT = Te;
                        NewSH = 0;
                    }

                    // Writing both boxes raises their TextChanged handlers. Global_Var.Temp_SH
                    // then follows the new superheat.
                    txtTempRG.Text = Global_Var.Show_Temp(RGT).ToString("0.00");
                    txtSH.Text = Global_Var.Show_TD(NewSH).ToString("0.00");
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// '-' is not in the allowed set here, so the superheat box cannot receive a minus sign
        /// from the keyboard. On Enter the return-gas temperature is recomputed as Te + SH.
        /// </summary>
        private void txtSH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                if (e.KeyChar == 13)
                {
                    System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
                    double d;
                    if (!double.TryParse(txtBox.Text.ToString(), out d))
                        return; // 如果不是数字则返回

                    double data = Convert.ToDouble(txtBox.Text.ToString());
                    double Te = Global_Var.Save_Temp(Convert.ToDouble(txtTe.Text));
                    double SH = Global_Var.Save_TD(Convert.ToDouble(txtSH.Text));
                    // Uses txtSH.Text as it was before reformatting. Because the display text is
                    // rounded to two decimals afterwards, this can differ slightly from the value
                    // that is finally shown.
                    double NewRGT = Te + SH;

                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                    txtTempRG.Text = Global_Var.Show_Temp(NewRGT).ToString("0.00");
                }
                e.Handled = true;
            }
        }

        private void txtSC_TextChanged(object sender, EventArgs e)
        {
            double d;
            if (!double.TryParse(txtSC.Text.ToString(), out d))
                return; // 如果不是数字则返回
            // Subcooling is stored as a temperature difference, and negative results are stored as
            // 0.
            Global_Var.Temp_SC = Global_Var.Save_TD(Convert.ToDouble(txtSC.Text));
            if (Global_Var.Temp_SC < 0) Global_Var.Temp_SC = 0;
        }

        /// <summary>
        /// Accepts digits, backspace and '.'. On Enter it only reformats the text to two decimals,
        /// and TextChanged then stores the value.
        /// </summary>
        private void txtSC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                if (e.KeyChar == 13)
                {
                    System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
                    double d;
                    if (!double.TryParse(txtBox.Text.ToString(), out d))
                        return; // 如果不是数字则返回

                    double data = Convert.ToDouble(txtBox.Text.ToString());
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                }
                e.Handled = true;
            }
        }

        private void txtTc_TextChanged(object sender, EventArgs e)
        {
            double d;
            if (!double.TryParse(txtTc.Text.ToString(), out d))
                return;
            Global_Var.Temp_Cond = Global_Var.Save_Temp(Convert.ToDouble(txtTc.Text));
        }

        /// <summary>
        /// Works like the evaporating-temperature handler, but against the envelope's Y limits, and
        /// it fills the discharge saturation pressure. A compressor must be selected first. Only
        /// digits, backspace, '.' and '-' reach the box.
        /// </summary>
        private void txtTc_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((Sel_Comp_Name == null) || (Sel_Comp_Name.Length <= 0))
                return; // 如果没有选择压缩机，则直接跳转 20231224

            // 添加回车赋值的
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-')
            {
                if (e.KeyChar == 13)
                {
                    System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
                    double d;
                    if (!double.TryParse(txtBox.Text.ToString(), out d))
                        return; // 如果不是数字则返回

                    double data = Convert.ToDouble(txtBox.Text.ToString());
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数

                    double temp = Global_Var.Save_Temp(Convert.ToDouble(txtTc.Text));
                    // When out of range, only the box text is corrected to the Y limit. The
                    // pressure below reads that corrected text, not temp.
                    if (temp > Global_Var.Envelope_Sel.max_Y)
                    {
                        MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cond_Temp_Too_High_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "冷凝温度过高，可能会导致数据错误", "输入错误"
                        data = Global_Var.Show_Temp(Global_Var.Envelope_Sel.max_Y); // 20231218
                        txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                    }

                    if (temp < Global_Var.Envelope_Sel.min_Y) // 20231218
                    {
                        MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cond_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "冷凝温度过低，可能会导致数据错误", "输入错误"
                        data = Global_Var.Show_Temp(Global_Var.Envelope_Sel.min_Y); // 20231218
                        txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                    }


                    // The saturation call must run before P_Vap is read. The result is shown and
                    // stored in Global_Var.Press_Cond, scaled down by 1000.
                    CRefProp.Get_Sat_Prop_By_Temp(comRefList.Text, Global_Var.Save_Temp(Convert.ToDouble(txtBox.Text)));
                    txtPressDis.Text = Global_Var.Show_Pressure(CRefProp.P_Vap / 1000.0).ToString("#0.00");
                    Global_Var.Press_Cond = CRefProp.P_Vap / 1000.0;
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Lets the user pick a workbook and reads its Product_Rating sheet into a DataSet. It
        /// returns null when the dialog is cancelled, when the file has no extension, or when no
        /// table was filled.
        /// </summary>
        public DataSet Load_Rating_Data()
        {
            System.Windows.Forms.OpenFileDialog excelFile = new System.Windows.Forms.OpenFileDialog();
            excelFile.Filter = "Excel(*.xlsx)|*.xlsx";
            excelFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory); //选择桌面作为默认的导入文件路径
            excelFile.Multiselect = false;
            if (excelFile.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return null;
            string path = excelFile.FileName;
            string strExtension = System.IO.Path.GetExtension(path); //Path.GetExtension 方法 (String) 的作用是返回指定路径字符串的扩展名。 例如： ".txt"

            if (string.IsNullOrEmpty(strExtension))
                return null;

            using (DataSet buffer_SQL = new DataSet())
            {

                string strConnectExcel = "";

                // The provider is chosen by extension: .xls uses the Jet 4.0 provider and any
                // other extension uses ACE 12.0. HDR=YES treats the first sheet row as column
                // names, and IMEX=1 reads mixed-type columns as text.
                if (strExtension == ".xls")
                {
                    //2003版本-配置excel连接字符串
                    strConnectExcel = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + path + ";;Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"";
                }
                else
                {
                    //2007版本及以上-配置excel连接字符串
                    strConnectExcel = "Provider=Microsoft.ACE.OLEDB.12.0;" + "Data Source=" + path + ";;Extended Properties=\"Excel 12.0;HDR=YES;IMEX=1\"";
                }

                //sql 语句，
                //SELECT * FROM [sheet1$] 表示 sheet1 里的所有数据
                //SELECT * FROM [aa$] as strExcel_sheet WHERE AAA=BBB 表示查询sheet内名为aa内所有满足条件AAA=BBB的数据

                string strsqlExcel = " SELECT * FROM [Product_Rating$]";

                using (OleDbConnection connExcel = new OleDbConnection(strConnectExcel))
                {
                    //通过Excel 连接字符串和Excel sql 语句进行查询
                    using (OleDbDataAdapter sqlDataAdapter = new OleDbDataAdapter(strsqlExcel, connExcel))
                    {
                        // Fill needs an open connection or opens one itself. Both the connection
                        // and the adapter are released by their using blocks once the sheet is
                        // loaded.
                        connExcel.Open();
                        sqlDataAdapter.Fill(buffer_SQL);
                    }
                }

                if ((buffer_SQL == null) || (buffer_SQL.Tables.Count <= 0))
                    return null;
                return buffer_SQL;
            }
        }

        /// <summary>
        /// Constant return-gas mode: the return-gas box becomes editable and superheat becomes the
        /// derived, read-only value.
        /// </summary>
        private void radioConstRG_CheckedChanged(object sender, EventArgs e)
        {
            Global_Var.ConstSH = false;
            txtSH.ReadOnly = true;
            txtTempRG.ReadOnly = false;
        }

        /// <summary>
        /// Constant-superheat mode: superheat is editable and the return-gas temperature is derived
        /// from it in txtTe_KeyPress.
        /// </summary>
        private void radioConstSH_CheckedChanged(object sender, EventArgs e)
        {
            Global_Var.ConstSH = true;
            txtSH.ReadOnly = false;
            txtTempRG.ReadOnly = true;
        }

        /// <summary>
        /// Builds the rating grid. Row 1 holds evaporating temperatures from column 2 on. Column 0
        /// holds condensing temperatures, with six rows per value, and column 1 labels those six
        /// rows. Each cell whose Te/Tc point lies inside the envelope is then filled from
        /// Cal_Single_Condition.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            double d;
            // Both steps must be positive. A zero step would stop the header loops below from
            // advancing.
            if (!double.TryParse(txtdTe.Text, out d) || d <= 0 || !double.TryParse(txtdTc.Text, out d) || d <= 0 || !double.TryParse(txtTe0.Text, out d)
                || !double.TryParse(txtTe1.Text, out d) || !double.TryParse(txtTc0.Text, out d) || !double.TryParse(txtTc1.Text, out d))
            {
                MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OK);
                return;
            }
            // 首先进行参数赋值
            Global_Var.Delta_Te = Global_Var.Save_TD(Convert.ToDouble(txtdTe.Text));
            Global_Var.Delta_Tc = Global_Var.Save_TD(Convert.ToDouble(txtdTc.Text));
            Global_Var.MinTe = Global_Var.Save_Temp(Convert.ToDouble(txtTe0.Text));
            Global_Var.MaxTe = Global_Var.Save_Temp(Convert.ToDouble(txtTe1.Text));
            Global_Var.MinTc = Global_Var.Save_Temp(Convert.ToDouble(txtTc0.Text));
            Global_Var.MaxTc = Global_Var.Save_Temp(Convert.ToDouble(txtTc1.Text));

            // The range and step values are saved through Write_Condition_Config before the grid
            // is sized.
            Global_Var.Write_Condition_Config();

            // Column count example: MinTe = -30, MaxTe = 12 and step 5 give ceil(42/5) = 9 stepped
            // columns. Adding one MaxTe column and the two label columns gives 12.
            int ColCount = Convert.ToInt32(Math.Ceiling(((Global_Var.MaxTe - Global_Var.MinTe) / Global_Var.Delta_Te)));
            int RowCount = Convert.ToInt32(Math.Ceiling(((Global_Var.MaxTc - Global_Var.MinTc) / Global_Var.Delta_Tc)));
            dataSheet.DataSource = null;
            dataSheet.Rows.Clear();
            dataSheet.ColumnCount = ColCount + 3;
            // Six rows are used for each condensing value. With MinTc = 30, MaxTc = 60 and step
            // 10, RowCount = 3, so there are 4 blocks, giving 24 rows plus 4 = 28.
            dataSheet.RowCount = (RowCount + 1) * 6 + 4;

            Global_Var.Load_EVI_Config(); // 读取或读取上一次使用的EVI配置

            // 设置蒸发温度值
            double temp;

            temp = Global_Var.MinTe;
            int col = 2;
            // Writes MinTe, MinTe + step, and so on while below MaxTe. MaxTe itself is always
            // added last, even when the step does not land on it exactly.
            while (temp < Global_Var.MaxTe)
            {
                dataSheet.Rows[1].Cells[col].Value = Global_Var.Show_Temp(temp).ToString("0.0");
                dataSheet.Rows[1].Cells[col].Style.BackColor = Color.LightBlue;
                temp += Global_Var.Delta_Te;
                col++;
            }
            dataSheet.Rows[1].Cells[col].Value = Global_Var.Show_Temp(Global_Var.MaxTe).ToString("0.0");
            DataGridViewCellStyle cellStyle = dataSheet.Rows[1].DefaultCellStyle;
            cellStyle.Font = new Font(dataSheet.Font, FontStyle.Bold);
            cellStyle.BackColor = Color.LightBlue;

            // 冷凝温度值
            temp = Global_Var.MaxTc;
            int row = 2;
            while (temp > Global_Var.MinTc)
            {
                for (int i = 0; i < 6; i++)
                {
                    dataSheet.Rows[row].Cells[0].Value = Global_Var.Show_Temp(temp).ToString("0.0");
                    row++;
                }
                temp -= Global_Var.Delta_Tc;
            }

            for (int i = 0; i < 6; i++)
            {
                dataSheet.Rows[row].Cells[0].Value = Global_Var.Show_Temp(Global_Var.MinTc).ToString("0.0");
                row++;
            }

            // 设置数据表字段
            row = 2;
            string sAppType = Get_App_Type(Sel_Comp_Name);
            // Labels one six-row block per condensing value. The loop stops RowCount - 6 rows from
            // the end, so in the 28-row example i runs 0, 6, 12 and 18.
            for (int i = 0; i < dataSheet.RowCount - 6; i += 6)
            {
                // The first row of each block shows heating capacity when the application type is
                // "H" and cooling capacity otherwise.
                if (sAppType == "H")
                    dataSheet.Rows[row + i].Cells[1].Value = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Heating_Cap") + "(" + Global_Var.Units_Power + ")"; // "制热量(kW)";
                else
                    dataSheet.Rows[row + i].Cells[1].Value = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Cooling_Cap") + "(" + Global_Var.Units_Power + ")"; // "制冷量(kW)"; // 20231215
                dataSheet.Rows[row + i + 1].Cells[1].Value = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Power") + "(W)"; // "功率(W)";
                dataSheet.Rows[row + i + 2].Cells[1].Value = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Current") + "(A)"; // "电流(A)";
                dataSheet.Rows[row + i + 3].Cells[1].Value = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_MFlow") + "(" + Global_Var.Units_MassF + ")"; // "流量(" + Global_Var.Units_MassF + ")";
                dataSheet.Rows[row + i + 4].Cells[1].Value = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_COP"); // "性能系数";
                dataSheet.Rows[row + i + 5].Cells[1].Value = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_IsentropicEff"); // "等熵效率";
            }


            // Single quotes in PR_Code are doubled so the DataTable.Select expression stays well
            // formed. A null code is matched as an empty string.
            string condition = "数据编码='" + (PR_Code ?? "").Replace("'", "''") + "'";

            //查询中用PR_Code来进行条件查询，计算质量流率和功率中用Sel_Comp_Name进行条件查询
            DataRow[] foundRows = Global_Var.table_RT.Select(condition);

            if (Sel_Comp_Name == null)
            {
                MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Select_Err_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }

            if (foundRows.Count() <= 0)
            {
                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Content"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "型号计算数据缺失，无法保存计算数据", "型号计算数据缺失"
                return;
            }

            // The first matching row supplies ten consecutive coefficients each for A_P, A_C and
            // A_V, starting at the ColStart columns. They are loaded into the shared arrays before
            // any performance calculation runs.
            for (int i = 0; i < 10; i++)
            {
                Global_Var.A_P[i] = Convert.ToDouble(foundRows[0][Global_Var.ColStart_P + i].ToString());
                Global_Var.A_C[i] = Convert.ToDouble(foundRows[0][Global_Var.ColStart_C + i].ToString());
                Global_Var.A_V[i] = Convert.ToDouble(foundRows[0][Global_Var.ColStart_V + i].ToString());
            }


            Update_Single_Condition();

            // 给数据进行赋值

            Global_Var.Condition_Result cr = new Global_Var.Condition_Result();
            col = 2;
            for (; col < dataSheet.ColumnCount; col++)
            {
                row = 2;
                // Steps through the first row of each six-row block, matching the labelled blocks
                // above. Te is read from header row 1 and Tc from column 0, and both are converted
                // back from display text.
                for (; row < dataSheet.RowCount - 6; row += 6)
                {
                    string vstr_t = dataSheet.Rows[1].Cells[col].Value.ToString();
                    string vstr_c = dataSheet.Rows[row].Cells[0].Value.ToString();

                    temp = Global_Var.Save_Temp(Convert.ToDouble(vstr_t));
                    double tc = Global_Var.Save_Temp(Convert.ToDouble(vstr_c));

                    // 添加点是否在包络线中进行控制
                    if (Global_Var.Is_PtIn_Envelope(new XYZ(temp, tc), Global_Var.Envelope_Sel))
                    {
                        // An EVI_Press_Logic value of 2 is changed to 1 before the calculation.
                        // Because this is a shared field, it stays 1 after the grid is built.
                        if (Global_Var.EVI_Press_Logic == 2)
                            Global_Var.EVI_Press_Logic = 1;

                        // 正常计算性能
                        Global_Var.Cal_Single_Condition(comRefList.Text, temp, tc, Global_Var.Temp_SH, Global_Var.Temp_SC, Global_Var.Inj_TD, Global_Var.Inj_SH, 0, IsEVIMode, out cr);
                        // The six result rows per point are capacity, power, current, mass flow,
                        // COP and isentropic efficiency, in that order.
                        if (sAppType == "H")
                            dataSheet.Rows[row].Cells[col].Value = Global_Var.Show_Power(cr.cap_heat).ToString("0");
                        else
                            dataSheet.Rows[row].Cells[col].Value = Global_Var.Show_Power(cr.cap_cool).ToString("0");
                        dataSheet.Rows[row + 1].Cells[col].Value = cr.power.ToString("0");
                        dataSheet.Rows[row + 2].Cells[col].Value = cr.amps.ToString("0.0");
                        dataSheet.Rows[row + 3].Cells[col].Value = Global_Var.Show_MassF(cr.massf).ToString("0.0");
                        // For type "H", the displayed COP is cr.cop plus one. For example, 2.40 is
                        // shown as 3.40.
                        if (sAppType == "H") // 如果是加热型的话，+1
                        {
                            double cop_temp = cr.cop + 1;
                            dataSheet.Rows[row + 4].Cells[col].Value = cop_temp.ToString("0.00");

                        }
                        else
                            dataSheet.Rows[row + 4].Cells[col].Value = cr.cop.ToString("0.00");

                        dataSheet.Rows[row + 5].Cells[col].Value = cr.isen.ToString("0.00");
                    }
                }
            }

            // Column 1, the label column, is shown in bold on a light-blue background.
            using (Font aFont = new Font(dataSheet.Font, FontStyle.Bold))
            {
                dataSheet.Columns[1].DefaultCellStyle.Font = new Font(aFont, FontStyle.Bold);
                dataSheet.Columns[1].DefaultCellStyle.BackColor = Color.LightBlue; // 20231129
            }

        }

        /// <summary>
        /// On Enter, this keeps the lower evaporating bound at least 5 degrees below the upper
        /// bound and not below the envelope's X minimum. Both checks test the value as typed. When
        /// both apply, the envelope correction is written last and is the one that stays.
        /// </summary>
        private void txtTe0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
                double d;
                if (!double.TryParse(txtBox.Text.ToString(), out d))
                    return; // 如果不是数字则返回

                double data = Convert.ToDouble(txtBox.Text.ToString());
                txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数

                double temp0 = Global_Var.Save_Temp(Convert.ToDouble(txtTe0.Text));
                double temp1 = Global_Var.Save_Temp(Convert.ToDouble(txtTe1.Text));

                // For example, with an upper bound of 10, typing 7 fails 7 >= 5, so the box is set
                // to 5.
                if (temp0 >= (temp1 - 5))
                {
                    MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Evap_Temp_Too_High_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "蒸发温度过高，可能会导致数据错误", "输入错误"
                    data = Global_Var.Show_Temp(temp1 - 5); 
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                }

                if (temp0 < Global_Var.Envelope_Sel.min_X) // 20231218
                {
                    MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Evap_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "蒸发温度过低，可能会导致数据错误", "输入错误"
                    data = Global_Var.Show_Temp(Global_Var.Envelope_Sel.min_X); // 20231218
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Limits the lower condensing bound to digits, backspace and '.'. On Enter it must stay
        /// more than 5 degrees below the upper bound and not below the envelope's Y minimum. Here
        /// the gap check uses strict &gt;, so a gap of exactly 5 is accepted.
        /// </summary>
        private void txtTc0_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                if (e.KeyChar == 13)
                {
                    System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
                    double d;
                    if (!double.TryParse(txtBox.Text.ToString(), out d))
                        return; // 如果不是数字则返回

                    double data = Convert.ToDouble(txtBox.Text.ToString());
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数

                    double temp0 = Global_Var.Save_Temp(Convert.ToDouble(txtTc0.Text));
                    double temp1 = Global_Var.Save_Temp(Convert.ToDouble(txtTc1.Text));

                    // For example, with an upper bound of 60, typing 56 is corrected to 55, while
                    // typing 55 is left unchanged.
                    if (temp0 > (temp1 - 5))
                    {
                        MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cond_Temp_Too_High_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "冷凝温度过高，可能会导致数据错误", "输入错误"
                        data = Global_Var.Show_Temp(temp1 - 5);
                        txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                    }

                    if (temp0 < Global_Var.Envelope_Sel.min_Y) // 20231218
                    {
                        MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cond_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "冷凝温度过低，可能会导致数据错误", "输入错误"
                        data = Global_Var.Show_Temp(Global_Var.Envelope_Sel.min_Y); // 20231218
                        txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                    }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// On Enter, this keeps the upper evaporating bound more than 5 degrees above the lower
        /// bound and not above the envelope's X maximum. The envelope check runs last, so its value
        /// wins when both corrections apply.
        /// </summary>
        private void txtTe1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
                double d;
                if (!double.TryParse(txtBox.Text.ToString(), out d))
                    return; // 如果不是数字则返回

                double data = Convert.ToDouble(txtBox.Text.ToString());
                txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数

                double temp0 = Global_Var.Save_Temp(Convert.ToDouble(txtTe0.Text));
                double temp1 = Global_Var.Save_Temp(Convert.ToDouble(txtTe1.Text));

                // For example, with a lower bound of -30, typing -27 fails -27 <= -25, so the box
                // is set to -25.
                if (temp1 <= (temp0 + 5))
                {
                    MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Evap_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "蒸发温度过低，可能会导致数据错误", "输入错误"
                    data = Global_Var.Show_Temp(temp0 + 5);
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                }

                if (temp1 > Global_Var.Envelope_Sel.max_X) // 20231218
                {
                    MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Evap_Temp_Too_High_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "蒸发温度过高，可能会导致数据错误", "输入错误"
                    data = Global_Var.Show_Temp(Global_Var.Envelope_Sel.max_X); // 20231218
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Limits the upper condensing bound to the envelope's Y maximum and to at least 5 degrees
        /// above the lower bound. The gap check runs last, so its value wins when both corrections
        /// apply.
        /// </summary>
        private void txtTc1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                if (e.KeyChar == 13)
                {
                    System.Windows.Forms.TextBox txtBox = sender as System.Windows.Forms.TextBox;
                    double d;
                    if (!double.TryParse(txtBox.Text.ToString(), out d))
                        return; // 如果不是数字则返回

                    double data = Convert.ToDouble(txtBox.Text.ToString());
                    txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数

                    double temp0 = Global_Var.Save_Temp(Convert.ToDouble(txtTc0.Text));
                    double temp1 = Global_Var.Save_Temp(Convert.ToDouble(txtTc1.Text));

                    if (temp1 > Global_Var.Envelope_Sel.max_Y) // 20231218
                    {
                        MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cond_Temp_Too_High_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "冷凝温度过高，可能会导致数据错误", "输入错误"
                        data = Global_Var.Show_Temp(Global_Var.Envelope_Sel.max_Y); // 20231218
                        txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                    }

                    // For example, with a lower bound of 30, typing 33 is raised to 35.
                    if (temp1 < temp0 + 5)
                    {
                        MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cond_Temp_Too_Low_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question); // "冷凝温度过低，可能会导致数据错误", "输入错误"
                        data = Global_Var.Show_Temp(temp0 + 5);
                        txtBox.Text = string.Format("{0:#0.00}", data); // 为文本框赋值为两位小数
                    }
                }

                e.Handled = true;
            }
        }
    }
}
