/*
 * Two menu handlers on the main form. The first copies three ten-value coefficient sets for the
 * current product code from table_RT into shared Global_Var arrays, then opens the frmSEPR_CDU
 * dialog. The second builds a 50 Hz sample parameter workbook from table_TB, with one worksheet
 * per entry in Global_Var.Export_App_List. Inside each worksheet there is one 30-row block for
 * each refrigerant in Export_Ref_List that has matching rows: fixed labels go in column 3 and one
 * product per column from column 4. Power and current figures come from Check_Data, and the file
 * is saved under Report_Save_Path, after which its folder opens in Explorer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        #region 冷凝机组产品
        private void 冷凝机组SEPRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The filter matches 数据编码 exactly against PR_Code, wrapped in the single quotes that
            // DataTable.Select needs around string literals.
            string strExpression = "数据编码='" + PR_Code + "'";
            DataRow[] rows_comp = Global_Var.table_RT.Select(strExpression);
            // The query has already run, but a missing selected name stops the handler even when
            // rows exist; concatenating the null name adds nothing to the message text.
            if (Sel_Comp_Name == null)
            {

                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Select_Err_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            // Zero matching rows stop the handler here; when several rows match, only rows_comp[0]
            // is read below.
            if (rows_comp.Count() <= 0)
            {
                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Content"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            for (int k = 0; k < 10; k++)
            {
                Global_Var.A_P[k] = Convert.ToDouble(rows_comp[0][Global_Var.ColStart_P + k].ToString());
                Global_Var.A_C[k] = Convert.ToDouble(rows_comp[0][Global_Var.ColStart_C + k].ToString());
                Global_Var.A_V[k] = Convert.ToDouble(rows_comp[0][Global_Var.ColStart_V + k].ToString());
            }
            // The arrays are filled before the dialog is created; the dialog also gets the
            // product, refrigerant, voltage and frequency as text, and ShowDialog blocks until it
            // closes.
            frmSEPR_CDU frmdlg = new frmSEPR_CDU();
            frmdlg.comp_name = current_GarnedorName;
            frmdlg.ref_name = comRefList.Text;
            frmdlg.Volts = txtVolts.Text;
            frmdlg.Fre = comFrequency.Text;
            frmdlg.PR_Code = PR_Code;
            frmdlg.ShowDialog();
        }
        #endregion
        #region 50HzCURVE导出
        private void hzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Get_Export_Criteria reports through Is_Action whether to continue; the save path is
            // loaded first so it is ready for SaveToFile at the end.
            bool Is_Action = false;
            Global_Var.Load_Report_Save_Path();
            string Criteria_Str = Get_Export_Criteria(out Is_Action);
            if (!Is_Action)
            {
                return;
            }

            // This query only checks that the user's criteria match something. Criteria_Str and
            // drs_Report are reassigned per refrigerant below, so the exported rows are selected
            // by the per-sheet filters, not by these criteria.
            drs_Report = Global_Var.table_TB.Select(Criteria_Str);
            Report_Index = 0;
            if (drs_Report.Count() <= 0)
            {
                return;
            }

            string tmpFreq = "";
            string tmpVoltage = "";
            string tmpAPPCode = "";
            string tmpFreqCriteria = "";
            string tmpCriteria = "";
            string tmpModel = "";
            double tmpGK_Power, tmpCool_Power, tmpMax_Run_Eer, tmpLRA, tmpGK_Current;
            string tmpref = "";

            string strFont = "";
            int myCol = 0;
            int myRow = 0;


            //新建Excel
            Spire.Xls.Workbook workbook = new Spire.Xls.Workbook();
            // One empty worksheet per app code, addressed by the same index i in the loop below.
            workbook.CreateEmptySheets(Global_Var.Export_App_List.Count);

            // Fixed for every sheet: only 产品型号 values containing -A1- or -B1- are exported.
            tmpCriteria = "(产品型号 like '%-A1-%' OR 产品型号 like '%-B1-%')";

            for (int i = 0; i < Global_Var.Export_App_List.Count; i++)
            {
                Spire.Xls.Worksheet sheet = workbook.Worksheets[i];
                sheet.Name = Global_Var.Export_App_List[i].ToString();
                tmpAPPCode = "应用代号 like '%" + Global_Var.Export_App_List[i].ToString() + "%'";

                // The two-character prefix picks the model filter: XR gives -101, and XW, XH, XD
                // and XA give -100. An app code shorter than two characters makes Substring(0, 2)
                // throw ArgumentOutOfRangeException. If no prefix matches, tmpModel keeps the
                // value from the previous sheet.
                if (Global_Var.Export_App_List[i].ToString().Substring(0, 2) == "XR")
                {
                    tmpModel = "产品型号 like '%-101%'";
                }
                if (Global_Var.Export_App_List[i].ToString().Substring(0, 2) == "XW")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }
                if (Global_Var.Export_App_List[i].ToString().Substring(0, 2) == "XH")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }
                if (Global_Var.Export_App_List[i].ToString().Substring(0, 2) == "XD")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }
                if (Global_Var.Export_App_List[i].ToString().Substring(0, 2) == "XA")
                {
                    tmpModel = "产品型号 like '%-100%'";
                }
                // The length guard keeps Substring(0, 3) from throwing on two-character codes.
                // These checks run after the two-character ones, so XFV ends at -101 and XFL at
                // -105.
                if (Global_Var.Export_App_List[i].ToString().Length >= 3)
                {
                    if (Global_Var.Export_App_List[i].ToString().Substring(0, 3) == "XFV")
                    {
                        tmpModel = "产品型号 like '%-101%'";
                    }
                    if (Global_Var.Export_App_List[i].ToString().Substring(0, 3) == "XFL")
                    {
                        tmpModel = "产品型号 like '%-105%'";
                    }
                }

                // Only 频率 values containing 50 are exported, whatever frequency is chosen on the
                // form.
                tmpFreqCriteria = "频率 like '%50%'";

                // tmpj counts the refrigerant blocks actually filled on this sheet and restarts at
                // 0 for each sheet. It grows only when a refrigerant has rows, so an empty
                // refrigerant's labels are overwritten by the next block at the same rows.
                int tmpj = 0;
                string tmpRefName = "";
                tmpj = 0;
                for (int k = 0; k < Global_Var.Export_Ref_List.Count; k++)
                {
                    tmpRefName = Global_Var.Export_Ref_List[k].ToString();
                    // Blocks are 30 rows apart: tmpj 0 starts at row 2, tmpj 1 at row 32, tmpj 2
                    // at row 62. Column 1 takes the app code, column 2 the refrigerant name and
                    // column 3 the labels.
                    myRow = tmpj * 30 + 2;
                    myCol = 3;
                    sheet.Range[myRow, 1].Value = Global_Var.Export_App_List[i].ToString();
                    sheet.Range[myRow, 2].Value = tmpRefName;
                    // 28 labels, one per row. Their order must match the order of the values
                    // written per product below, since both walk down with myRow += 1.
                    sheet.Range[myRow, myCol].Value = "型号";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "电制";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "名义功率(HP)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "50Hz排量(m3/h)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "制冷剂";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "名义制冷量(W)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "名义输入功率(W)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "名义工况能效比(W/W)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "名义工况电流(A)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "堵转电流(LRA)(A)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "最大运行电流(MOC)(A)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "曲轴箱加热器功率(W)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "运行电容(仅单相)";
                    myRow += 1;
                    // Heading rows such as 接管尺寸, 外形尺寸 and 最大工作压力 get an empty value cell for each
                    // product, so the sub-rows under them stay aligned.
                    sheet.Range[myRow, myCol].Value = "接管尺寸(mm/inch)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "排气接管外径";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "吸气接管外径";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "外形尺寸(mm)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "长(L)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "宽(W)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "高(H)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "底脚安装尺寸(mm)(孔径）";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "润滑油类型";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "润滑油初次充注量(L)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "润滑油重新充注量(L)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "最大工作压力(MPa)";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "高压侧";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "低压侧";
                    myRow += 1;
                    sheet.Range[myRow, myCol].Value = "重量(kg)";
                    myRow += 1;

                    // After the 28 labels, myRow is the block start + 28. For tmpj 0 the range
                    // therefore runs from row 2 to row 30, one row past the last label, built as
                    // Getzm(myCol) + start row + ":" + Getzm(myCol) + myRow.
                    strFont = Global_Var.Getzm(myCol) + (tmpj * 30 + 2).ToString() + ":" + Global_Var.Getzm(myCol) + myRow;
                    sheet.Range[strFont].Style.Font.Size = 15;
                    sheet.Range[strFont].Style.HorizontalAlignment = Spire.Xls.HorizontalAlignType.Left;
                    sheet.Range[strFont].Style.VerticalAlignment = Spire.Xls.VerticalAlignType.Center;
                    sheet.Range[strFont].IsWrapText = true;
                    sheet.Range[strFont].AutoFitColumns();

                    // 冷媒 is matched as a substring, so a refrigerant name contained in a longer
                    // name matches both.
                    tmpref = "冷媒 like '%" + tmpRefName + "%'";
                    // Five conditions joined by AND. For app XR01 and refrigerant R22 this gives
                    // "应用代号 like '%XR01%' AND 频率 like '%50%' AND 冷媒 like '%R22%' AND 产品型号 like
                    // '%-101%' AND (…-A1-… OR …-B1-…)".
                    Criteria_Str = tmpAPPCode + " AND " + tmpFreqCriteria + " AND " + tmpref + " AND " + tmpModel + " AND " + tmpCriteria;
                    drs_Report = Global_Var.table_TB.Select(Criteria_Str);
                    if (drs_Report.Count() > 0)
                    {
                        double out_vol = 0;
                        string out_vol_Str;
                        string tmpProductName;
                        // The progress display is sized to the row count and advanced by
                        // Show_Progress_Content after each product is written.
                        Init_Show_Process(drs_Report.Count());
                        for (int m = 0; m < drs_Report.Count(); m++)
                        {
                            // DoEvents lets the form repaint and handle input between products
                            // during a long export.
                            Application.DoEvents();
                            tmpProductName = drs_Report[m]["产品型号"].ToString();
                            // tmpRefName is replaced by the row's own 冷媒 value, which is what
                            // Check_Data and Get_Ref_Name receive; the next refrigerant block
                            // reads its name from the list again.
                            tmpRefName = drs_Report[m]["冷媒"].ToString();
                            tmpFreq = drs_Report[m]["频率"].ToString();
                            tmpVoltage = drs_Report[m]["电压"].ToString();
                            // Check_Data returns power, cooling capacity, current, EER and LRA for
                            // this model, refrigerant, frequency and voltage through out
                            // parameters. The EER row is recomputed below, and the LRA row takes
                            // 堵转电流 directly from the data row.
                            Check_Data(tmpProductName, tmpRefName, tmpFreq, tmpVoltage, out tmpGK_Power, out tmpCool_Power, out tmpGK_Current, out tmpMax_Run_Eer, out tmpLRA);
                            // Product m goes to column m + 4, so the first product sits in column
                            // 4, just right of the labels, and its rows restart at the block
                            // start.
                            myRow = tmpj * 30 + 2;
                            myCol = m + 4;
                            sheet.Range[myRow, myCol].Value = tmpProductName;
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["电制"].ToString();
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["匹数"].ToString();
                            myRow += 1;
                            // Example: 排气量 100 gives 100 * 2900 * 60 / 1000000 = 17.4, written as
                            // "17.4". A non-numeric cell throws FormatException.
                            out_vol = Convert.ToDouble(drs_Report[m]["排气量"].ToString());
                            out_vol = out_vol * 2900 * 60 / 1000000.0000;    //m3/h
                            out_vol_Str = out_vol.ToString("0.0");    //m3/h
                            sheet.Range[myRow, myCol].Value = out_vol_Str;
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = Global_Var.Get_Ref_Name(tmpRefName);
                            myRow += 1;
                            // Format "0" rounds capacity and power to whole numbers.
                            sheet.Range[myRow, myCol].Value = tmpCool_Power.ToString("0");
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = tmpGK_Power.ToString("0");
                            myRow += 1;
                            // EER is capacity divided by power; 5000 / 2000 = 2.5 is written as
                            // "2.5". A power of 0 gives Infinity or NaN in double division instead
                            // of an exception.
                            tmpMax_Run_Eer = tmpCool_Power / tmpGK_Power;
                            sheet.Range[myRow, myCol].Value = tmpMax_Run_Eer.ToString("0.0");
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = tmpGK_Current.ToString("0.0");
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["堵转电流"].ToString();
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["最大运行电流"].ToString();
                            myRow += 1;

                            // Heater row: 70 for 150平台 and 163平台, 90 for 190平台, 150 for 238平台.
                            // myRow advances only inside a matching branch, so for any other 平台名称
                            // the values that follow start one row higher.
                            if (drs_Report[m]["平台名称"].ToString() == "150平台")
                            {
                                sheet.Range[myRow, myCol].Value = "70";
                                myRow += 1;
                            }
                            if (drs_Report[m]["平台名称"].ToString() == "163平台")
                            {
                                sheet.Range[myRow, myCol].Value = "70";
                                myRow += 1;
                            }
                            if (drs_Report[m]["平台名称"].ToString() == "190平台")
                            {
                                sheet.Range[myRow, myCol].Value = "90";
                                myRow += 1;
                            }
                            if (drs_Report[m]["平台名称"].ToString() == "238平台")
                            {
                                sheet.Range[myRow, myCol].Value = "150";
                                myRow += 1;
                            }
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["运行电容"].ToString();
                            myRow += 1;
                            // Empty cell under the 接管尺寸 heading.
                            sheet.Range[myRow, myCol].Value = "";
                            myRow += 1;
                            // Per platform, seven fixed rows: discharge pipe, suction pipe, an
                            // empty cell for the 外形尺寸 heading, length, width, height and foot
                            // mounting. As with the heater row, myRow moves only when a platform
                            // name matches.
                            if (drs_Report[m]["平台名称"].ToString() == "150平台")
                            {
                                sheet.Range[myRow, myCol].Value = "12(1/2'')";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "22(7/8'')";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "237";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "237";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "413";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "190.5*190.5(φ8.5)";
                                myRow += 1;
                            }
                            if (drs_Report[m]["平台名称"].ToString() == "163平台")
                            {
                                sheet.Range[myRow, myCol].Value = "12(1/2'')";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "22(7/8'')";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "237";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "244";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "436";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "190.5*190.5(φ8.5)";
                                myRow += 1;
                            }
                            if (drs_Report[m]["平台名称"].ToString() == "190平台")
                            {
                                sheet.Range[myRow, myCol].Value = "22(7/8'')";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "28(1-1/8'')";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "255";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "274";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "547";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "190.5*190.5(φ8.5)";
                                myRow += 1;
                            }
                            if (drs_Report[m]["平台名称"].ToString() == "238平台")
                            {
                                sheet.Range[myRow, myCol].Value = "28(1-1/8'')";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "41(1-5/8'')";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "316";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "366";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "705";
                                myRow += 1;
                                sheet.Range[myRow, myCol].Value = "232*232(φ8.5)";
                                myRow += 1;
                            }
                            // Oil type, first charge and recharge come straight from the data row.
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["润滑油型号"].ToString();
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["初次注油"].ToString();
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["再次注油"].ToString();
                            myRow += 1;
                            // Empty cell under the 最大工作压力 heading; the high side takes 最大排气压力 and
                            // the low side 最大吸气压力.
                            sheet.Range[myRow, myCol].Value = "";
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["最大排气压力"].ToString();
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["最大吸气压力"].ToString();
                            myRow += 1;
                            sheet.Range[myRow, myCol].Value = drs_Report[m]["压缩机重量"].ToString();
                            myRow += 1;
                            // Covers this product's column from the block start to myRow, which is
                            // start + 28 when a platform matched. Values are centred, while the
                            // labels are left-aligned.
                            strFont = Global_Var.Getzm(myCol) + (tmpj * 30 + 2).ToString() + ":" + Global_Var.Getzm(myCol) + myRow;
                            sheet.Range[strFont].Style.Font.Size = 15;

                            sheet.Range[strFont].Style.HorizontalAlignment = Spire.Xls.HorizontalAlignType.Center;
                            sheet.Range[strFont].Style.VerticalAlignment = Spire.Xls.VerticalAlignType.Center;
                            sheet.Range[strFont].IsWrapText = true;
                            sheet.Range[strFont].AutoFitColumns();
                            Show_Progress_Content(tmpProductName, m);
                        }
                        tmpj += 1;
                    }
                }
            }
            //保存Excel并打开所在目录
            string tmpSavePath, tmpExcelname;
            // Eight-digit date, a space, then the time with hyphens, because colons are not
            // allowed in Windows file names.
            tmpExcelname = DateTime.Now.ToString("yyyyMMdd HH-mm-ss");
            tmpSavePath = Global_Var.Report_Save_Path + "/" + tmpExcelname + "-50Hz样本参数表.xlsx";
            workbook.SaveToFile(tmpSavePath, Spire.Xls.ExcelVersion.Version2016);
            MessageBox.Show("导出成功", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            string tmpPath;
            tmpPath = Global_Var.Report_Save_Path;
            // Explorer opens the save folder, not the workbook itself.
            System.Diagnostics.Process.Start("explorer.exe", tmpPath);
        }
        #endregion

        #region 测试功能
        private void toolTest_Click(object sender, EventArgs e)
        {

        }

        #endregion

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

    }
}
