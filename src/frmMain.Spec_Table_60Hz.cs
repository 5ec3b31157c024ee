/*
 * Builds a 60 Hz compressor specification workbook from the rows of Global_Var.table_TB. The menu
 * handler first gathers the distinct values of several columns and loads them into the check lists
 * of an frmExportSpec dialog. After the dialog confirms, the checked items become DataTable.Select
 * filter strings. The handler writes one worksheet per checked application: each checked
 * refrigerant gets a block of 29 label rows, and each matching product fills one column of that
 * block. The workbook is saved under the data folder; the second menu handler has an empty body.
 */
using Spire.Xls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using OBVIZA.Common;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        //查询变量


        //导出规格参数
        private void 规格参数60HzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // strSql is reused as a general string holder for model, platform and application
            // values, not only for filter text.
            string strSql = "";
            string str_C_Power = "";
            string Ref_Code = "";
            // An empty filter makes Select return every row, so the dialog choices are drawn from
            // the whole table.
            DataRow[] DataRows = Global_Var.table_TB.Select("");
            List<string> li_Power = new List<string>();
            li_Power.Sort();
            List<string> li_Ref = new List<string>();
            li_Ref.Sort();
            List<string> li_pingtai = new List<string>();
            li_pingtai.Sort();
            List<string> li_pingtai1 = new List<string>();
            li_pingtai1.Sort();
            List<string> li_yingyong = new List<string>();
            li_yingyong.Sort();

            // Each column value is kept only if it passes a length check, so blank cells never
            // become list items.
            for (int j = 0; j < DataRows.Count(); j++)
            {
                str_C_Power = DataRows[j]["电制"].ToString();
                // Length > 1 drops empty and single-character values; the kept value is trimmed
                // before it is stored.
                if (str_C_Power.Length > 1)
                {
                    li_Power.Add(str_C_Power.Trim());
                }

                strSql = DataRows[j]["产品型号"].ToString();
                // Only the last four characters of the model are kept, and Length > 3 guarantees
                // Substring has them; for example, a model ending in "1234" contributes "1234" to
                // the BOM list.
                if (strSql.Length > 3)
                {
                    li_pingtai.Add(strSql.Substring(strSql.Length - 4, 4));
                }

                strSql = DataRows[j]["平台名称"].ToString();
                if (strSql.Length > 1)
                {
                    li_pingtai1.Add(strSql);
                }


                // The refrigerant column is passed through Global_Var.Get_Ref_Name, so the dialog
                // lists the returned names rather than the raw cell values.
                Ref_Code = Global_Var.Get_Ref_Name(DataRows[j]["冷媒"].ToString());
                if (Ref_Code.Length > 1)
                {
                    li_Ref.Add(Ref_Code.Trim());
                }
                strSql = DataRows[j]["应用代号"].ToString();
                if (strSql.Length > 1)
                {
                    li_yingyong.Add(strSql);
                }
            }
            // Distinct keeps the first occurrence of each value in table order, so the dialog
            // lists appear in the order the rows were read.
            List<string> s = li_Power.Distinct().ToList();//不重复
            List<string> r = li_Ref.Distinct().ToList();
            List<string> q = li_pingtai.Distinct().ToList();
            List<string> q1 = li_pingtai1.Distinct().ToList();
            List<string> q2 = li_yingyong.Distinct().ToList();
            //将去重数据赋值给checklist
            frmExportSpec Report_Form = new frmExportSpec();
            // q2, the distinct application codes, also sets the sheet count below, so sheet index
            // k lines up with item k of listApplication.
            Report_Form.listPowerSource.Items.AddRange(s.ToArray());
            Report_Form.ListRefrigerant.Items.AddRange(r.ToArray());
            Report_Form.listApplication.Items.AddRange(q2.ToArray());
            // The four-character model suffixes go into ListBOMConfig and later become LIKE
            // patterns on 产品型号.
            Report_Form.ListBOMConfig.Items.AddRange(q.ToArray());
            Report_Form.ListPlat.Items.AddRange(q1.ToArray());
            // ShowDialog blocks until the dialog closes; a result without IsOK disposes the dialog
            // and exports nothing.
            Report_Form.ShowDialog();
            if (!Report_Form.IsOK)
            {
                Report_Form.Dispose();
                return;
            }

            string str_App = "";
            string str_Model = "";
            // The filter is built only when at least one item is checked, so str_Model stays empty
            // otherwise and the Length > 1 test below leaves it out of the query.
            if (Global_Var.getCheckedItemsCount(Report_Form.ListBOMConfig) > 0)
            {
                bool flg = true;
                for (int i1 = 0; i1 < Report_Form.ListBOMConfig.Items.Count; i1++)
                {
                    if (Report_Form.ListBOMConfig.GetItemCheckState(i1) == CheckState.Checked)
                    {
                        if (flg)
                        {
                            flg = false;
                            // The first checked item opens the parenthesis and later ones append
                            // OR terms; checked "1234" and "5678" give (产品型号 like '%1234%' OR 产品型号
                            // like '%5678%').
                            str_Model = "(产品型号 like '%" + Report_Form.ListBOMConfig.Items[i1].ToString() + "%'";
                        }
                        else
                        {
                            str_Model += " OR 产品型号 like '%" + Report_Form.ListBOMConfig.Items[i1] + "%'";
                        }
                    }
                }
                // The closing parenthesis keeps the OR group bound together when it is joined to
                // the other conditions with AND.
                str_Model += ")";
            }

            string str_Power = "";
            // The power supply filter follows the same pattern as the model filter: an OR group of
            // LIKE terms on 电制, or an empty string when nothing is checked.
            if (Global_Var.getCheckedItemsCount(Report_Form.listPowerSource) > 0)
            {
                bool flg = true;
                for (int i1 = 0; i1 < Report_Form.listPowerSource.Items.Count; i1++)
                {
                    if (Report_Form.listPowerSource.GetItemCheckState(i1) == CheckState.Checked)
                    {
                        if (flg)
                        {
                            flg = false;
                            str_Power = "(电制 like '%" + Report_Form.listPowerSource.Items[i1].ToString() + "%'";
                        }
                        else
                        {
                            str_Power += " OR 电制 like '%" + Report_Form.listPowerSource.Items[i1].ToString() + "%'";
                        }
                    }
                }
                str_Power += ")";
            }

            string str_Ener = "";
            string str_Volt = "";
            int row = 0;
            int col = 0;

            // A new Workbook is created here and is written only by the SaveToFile call at the
            // end.
            Workbook workbook = new Workbook();
            // One empty sheet is created per distinct application, and sheets are picked by index
            // k.
            workbook.CreateEmptySheets(q2.Count());
            // Unchecked applications are skipped, so their sheets keep the default name and stay
            // empty.
            for (int k = 0; k < Report_Form.listApplication.Items.Count; k++)
            {
                if (Report_Form.listApplication.GetItemCheckState(k) == CheckState.Checked)
                {
                    //创建Worksheet
                    Worksheet sheet = workbook.Worksheets[k];
                    // The worksheet takes the application text exactly as shown in the dialog.
                    sheet.Name = Report_Form.listApplication.Items[k].ToString();
                    //运行条件（SQL语句）
                    string str_AppCond = "应用代号='" + OBVIZA.Common.Utility.uiApplicationCodeToDataApplicationCode(Report_Form.listApplication.Items[k].ToString()) + "'";
                    // str_Ener is reset from str_Power for each application, so each sheet uses
                    // the same power supply condition.
                    str_Ener = str_Power;

                    //查询数据
                    DataRow[] dr2 = Global_Var.table_TB.Select(str_AppCond);
                    // li_Ref is cleared and refilled with the refrigerant names found for the
                    // current application only.
                    li_Ref.Clear();
                    for (int j = 0; j < dr2.Count(); j++)
                    {
                        Ref_Code = Global_Var.Get_Ref_Name(dr2[j]["冷媒"].ToString());
                        if (Ref_Code.Length > 1)
                        {
                            li_Ref.Add(Ref_Code.Trim());
                        }
                    }
                    List<string> r2 = li_Ref.Distinct().ToList();
                    // i counts the refrigerant blocks already placed on this sheet and sets where
                    // the next block starts.
                    int i = 0;
                    for (int i1 = 0; i1 < Report_Form.ListRefrigerant.Items.Count; i1++)
                    {
                        Ref_Code = Report_Form.ListRefrigerant.Items[i1].ToString();
                        if (Report_Form.ListRefrigerant.GetItemCheckState(i1) == CheckState.Checked)
                        {
                            // Each block takes 4 + 29 = 33 rows, starting at row 2. With i = 0 the
                            // labels fill rows 2 to 30; with i = 1 the block starts at row 35,
                            // which leaves four spare rows between blocks.
                            row = (i) * (4 + 29) + 2;
                            col = 3;
                            //获取应用代号
                            sheet.Range[row, 1].Value = Report_Form.listApplication.Items[k].ToString();
                            //获取制冷剂
                            sheet.Range[row, 2].Value = Ref_Code;
                            //加拼头部分
                            sheet.Range[row, col].Value = "Model";
                            // Each label advances row by one, so after the last of the 29 labels
                            // row points one past the block (31 when i = 0).
                            row++;
                            sheet.Range[row, col].Value = "Power Supply(V-Ph)";
                            row++;
                            sheet.Range[row, col].Value = "Nonimal Capacity(HP)";
                            row++;
                            sheet.Range[row, col].Value = "Displacement(m3/h)";
                            row++;
                            sheet.Range[row, col].Value = "Displacement(cc/rev)";
                            row++;
                            sheet.Range[row, col].Value = "Refrgerant";
                            row++;
                            sheet.Range[row, col].Value = "Capacity(W)";
                            row++;
                            sheet.Range[row, col].Value = "Capacity(BTU/h)";
                            row++;
                            sheet.Range[row, col].Value = "Power Input(W)";
                            row++;
                            sheet.Range[row, col].Value = "COP(W/W)";
                            row++;
                            sheet.Range[row, col].Value = "EER(BTU/H/W)";
                            row++;
                            sheet.Range[row, col].Value = "Crankcase Heater Power(W)";
                            row++;
                            sheet.Range[row, col].Value = "Running Capacitor(Single Phase Only)";
                            row++;
                            sheet.Range[row, col].Value = "Connection Tube(mm/inch)";
                            row++;
                            sheet.Range[row, col].Value = "Discharge Tube ID";
                            row++;
                            sheet.Range[row, col].Value = "Suction Tube ID";
                            row++;
                            sheet.Range[row, col].Value = "Dimensions(mm)";
                            row++;
                            sheet.Range[row, col].Value = "LengthL)";
                            row++;
                            sheet.Range[row, col].Value = "Width(W)";
                            row++;
                            sheet.Range[row, col].Value = "Height(H)";
                            row++;
                            sheet.Range[row, col].Value = "4 Foot Mounting(mm)";
                            row++;
                            sheet.Range[row, col].Value = "Oil Type";
                            row++;
                            sheet.Range[row, col].Value = "Initial Oil Charge Volume(L)";
                            row++;
                            sheet.Range[row, col].Value = "Refill Oil Charge Volume(L)";
                            row++;
                            sheet.Range[row, col].Value = "Max. Operation Pressure(MPa)";
                            row++;
                            sheet.Range[row, col].Value = "High Pressure Side";
                            row++;
                            sheet.Range[row, col].Value = "Low Pressure Side";
                            row++;
                            sheet.Range[row, col].Value = "Sound Pressure(SPL)";
                            row++;
                            sheet.Range[row, col].Value = "Weight(kg)";
                            row++;

                            //设置各列对齐
                            string strRa = Global_Var.Getzm(col) + ((i) * (4 + 29) + 2).ToString() + ":" + Global_Var.Getzm(col) + row.ToString();
                            //列宽
                            sheet.Range[strRa].Style.Font.Size = 15;//设置字体
                            // The range runs from the block's first row to row, the one past the
                            // last label, in column col. Font, alignment, wrap and auto-fit apply
                            // only to that strip of the label column.
                            sheet.Range[strRa].Style.HorizontalAlignment = HorizontalAlignType.Left;//左对齐
                            sheet.Range[strRa].Style.VerticalAlignment = VerticalAlignType.Center;//单元格垂直居中
                            sheet.Range[strRa].IsWrapText = true;//单元格内容自动换行
                            // AutoFitColumns runs after wrapping is switched on, so the width is
                            // fitted to the long label texts.
                            sheet.Range[strRa].AutoFitColumns();//自动适配列宽

                            //获取工况
                            string str_RefCond = "冷媒 like '%" + Report_Form.ListRefrigerant.Items[i1].ToString() + "%'";
                            //合并查询条件
                            str_App = str_AppCond + (str_Ener.Length > 1 ? " AND " + str_Ener : "") + " AND " + str_RefCond + (str_Model.Length > 1 ? " AND " + str_Model : "");

                            //查询数据
                            drs_Report = Global_Var.table_TB.Select(str_App);
                            // The full condition joins the application, the power group if any,
                            // the refrigerant LIKE term and the model group if any, all with AND.
                            // For example: 应用代号='X' AND (电制 like '%a%') AND 冷媒 like '%R%'.
                            if (drs_Report.Count() > 0)
                            {
                                //计算数值
                                double S_Jzl = 0;
                                string S_jzl = "";
                                // Each matching row becomes one data column, so model ii is
                                // written to column ii + 4, just right of the labels in column 3.
                                for (int ii = 0; ii < drs_Report.Count(); ii++)
                                {

                                    strSql = drs_Report[ii]["产品型号"].ToString();
                                    Ref_Code = drs_Report[ii]["冷媒"].ToString();
                                    str_C_Power = drs_Report[ii]["频率"].ToString();
                                    str_Volt = drs_Report[ii]["电压"].ToString();

                                    double Jzs = 0;//COP
                                    double Lnl = 0;
                                    double Dll = 0;
                                    double Dgl = 0;//电功率
                                    double Bwd = 0;

                                    // Check_Data receives the model, refrigerant value, frequency
                                    // and voltage and fills the out variables. Of these, Lnl and
                                    // Dgl feed the capacity, power and COP rows; Jzs is recomputed
                                    // below.
                                    Check_Data(strSql, Ref_Code, str_C_Power, str_Volt, out Dgl, out Lnl, out Dll, out Jzs, out Bwd);

                                    // Row is reset to the block's first row for every model, so
                                    // each column lines up with the labels from row i * 33 + 2.
                                    row = (i) * (4 + 29) + 2;//获取行位置
                                    col = ii + 4;

                                    //Model
                                    sheet.Range[row, col].Value =strSql;
                                    row++;
                                    //power
                                    sheet.Range[row, col].Value = drs_Report[ii]["电制"].ToString();
                                    row++;
                                    //匹数
                                    sheet.Range[row, col].Value = drs_Report[ii]["匹数"].ToString();
                                    row++;
                                    //排气量m3/h
                                    S_Jzl = Convert.ToDouble(drs_Report[ii]["排气量"].ToString());//创建数值类型

                                    //根据不同频率换算数值
                                    if (drs_Report[ii]["频率"].ToString() == "50")
                                    {
                                        S_Jzl = S_Jzl * 2900 * 60 / 1000000;
                                    }
                                    else
                                    {
                                        S_Jzl = S_Jzl * 2900 * 60 * 1.2 / 1000000;
                                    }
                                    // The "0.0" format rounds to one decimal, so 1.74 is shown as
                                    // "1.7" and 2.088 as "2.1".
                                    S_jzl = S_Jzl.ToString("0.0");
                                    sheet.Range[row, col].Value = S_jzl;
                                    row++;
                                    //排气量cc/rev
                                    sheet.Range[row, col].Value = drs_Report[ii]["排气量"].ToString();
                                    // The raw displacement value goes unchanged into the cc/rev
                                    // row, below the converted m3/h row.
                                    row++;
                                    //制冷剂
                                    sheet.Range[row, col].Value = Global_Var.Get_Ref_Name(Ref_Code);
                                    row++;
                                    //制冷量W
                                    sheet.Range[row, col].Value = Lnl.ToString("0");
                                    // The next row multiplies the capacity in W by 3.415179 for
                                    // the BTU/h row, so 1000 W is written as "3415".
                                    row++;
                                    //制冷量Btu/h
                                    sheet.Range[row, col].Value = (Lnl * 3.415179).ToString("0");
                                    row++;
                                    //电功率W
                                    sheet.Range[row, col].Value =Dgl.ToString("0");
                                    // Power input is written rounded to whole units with the "0"
                                    // format.
                                    row++;
                                    //COP
                                    Jzs = Lnl / Dgl;
                                    // COP is recomputed as Lnl / Dgl, replacing whatever
                                    // Check_Data returned in Jzs. If Dgl is 0, double division
                                    // gives Infinity or NaN, and that text is written to the cell.
                                    sheet.Range[row, col].Value = Jzs.ToString("0.0");
                                    // EER is the COP times the same 3.415179 factor; a COP of 3.0
                                    // is written as "10.2".
                                    row++;
                                    //EER
                                    sheet.Range[row, col].Value = (Jzs * 3.415179).ToString("0.0");
                                    row++;

                                    //曲轴箱加热器，直接赋值吧
                                    if (drs_Report[ii]["平台名称"].ToString() == "150平台")
                                    {
                                        // The crankcase heater value comes from the platform name
                                        // rather than from the table. The four name checks are
                                        // mutually exclusive, so at most one of them writes a
                                        // value and advances row.
                                        sheet.Range[row, col].Value ="70";
                                        row++;
                                    }
                                    if (drs_Report[ii]["平台名称"].ToString() == "163平台")
                                    {
                                        sheet.Range[row, col].Value = "70";
                                        row++;
                                    }
                                    if (drs_Report[ii]["平台名称"].ToString() == "190平台")
                                    {
                                        sheet.Range[row, col].Value = "90";
                                        row++;
                                    }
                                    if (drs_Report[ii]["平台名称"].ToString() == "238平台")
                                    {
                                        sheet.Range[row, col].Value = "150";
                                        row++;
                                    }
                                    //运行电容
                                    sheet.Range[row, col].Value = drs_Report[ii]["运行电容"].ToString();
                                    // The running capacitor comes straight from the 运行电容 column.
                                    row++;


                                    //螺纹接头尺寸
                                    sheet.Range[row, col].Value = "";
                                    // The Connection Tube label row is left blank. The platform
                                    // blocks below fill the next seven rows in label order:
                                    // discharge, suction, the blank Dimensions row, length, width,
                                    // height and foot mounting.
                                    row++;
                                    // Each of the four platform names has its own fixed tube,
                                    // dimension and mounting texts. Only the branch that matches
                                    // writes its seven rows and moves row forward.
                                    if (drs_Report[ii]["平台名称"].ToString()=="150平台")
                                    {
                                        sheet.Range[row, col].Value = "12(1/2'')";
                                        row++;
                                        sheet.Range[row, col].Value = "22(7/8'')";
                                        row++;
                                        sheet.Range[row, col].Value = "";
                                        row++;
                                        sheet.Range[row, col].Value = "237";
                                        row++;
                                        sheet.Range[row, col].Value = "237";
                                        row++;
                                        sheet.Range[row, col].Value = "413";
                                        row++;
                                        sheet.Range[row, col].Value = "190.5*190.5(φ8.5)";
                                        row++;

                                    }
                                    if (drs_Report[ii]["平台名称"].ToString() == "163平台")
                                    {
                                        sheet.Range[row, col].Value = "12(1/2'')";
                                        row++;
                                        sheet.Range[row, col].Value = "22(7/8'')";
                                        row++;
                                        sheet.Range[row, col].Value = "";
                                        row++;
                                        sheet.Range[row, col].Value = "237";
                                        row++;
                                        sheet.Range[row, col].Value = "244";
                                        row++;
                                        sheet.Range[row, col].Value = "436";
                                        row++;
                                        sheet.Range[row, col].Value = "190.5*190.5(φ8.5)";
                                        row++;
                                    }
                                    if (drs_Report[ii]["平台名称"].ToString() == "190平台")
                                    {
                                        sheet.Range[row, col].Value = "22(7/8'')";
                                        row++;
                                        sheet.Range[row, col].Value = "28(1-1/8'')";
                                        row++;
                                        sheet.Range[row, col].Value = "";
                                        row++;
                                        sheet.Range[row, col].Value = "255";
                                        row++;
                                        sheet.Range[row, col].Value = "274";
                                        row++;
                                        sheet.Range[row, col].Value = "547";
                                        row++;
                                        sheet.Range[row, col].Value = "190.5*190.5(φ8.5)";
                                        row++;
                                    }
                                    if (drs_Report[ii]["平台名称"].ToString() == "238平台")
                                    {
                                        sheet.Range[row, col].Value = "28(1-1/8'')";
                                        row++;
                                        sheet.Range[row, col].Value = "41(1-5/8'')";
                                        row++;
                                        sheet.Range[row, col].Value = "";
                                        row++;
                                        sheet.Range[row, col].Value = "316";
                                        row++;
                                        sheet.Range[row, col].Value = "366";
                                        row++;
                                        sheet.Range[row, col].Value = "705";
                                        row++;
                                        sheet.Range[row, col].Value = "232*232(φ8.5)";
                                        row++;
                                    }

                                    //润滑油型号
                                    sheet.Range[row, col].Value = drs_Report[ii]["润滑油型号"].ToString();
                                    // The oil type, initial charge and refill charge values are
                                    // copied from the table as text, in the order of their labels.
                                    row++;
                                    //初次注油
                                    sheet.Range[row, col].Value = drs_Report[ii]["初次注油"].ToString();
                                    row++;
                                    //再次注油
                                    sheet.Range[row, col].Value = drs_Report[ii]["再次注油"].ToString();
                                    row++;

                                    //max工作压力
                                    sheet.Range[row, col].Value = "";
                                    // The Max. Operation Pressure row only heads the two pressure
                                    // rows, so it is left blank. The discharge and suction maxima
                                    // then fill the High and Low Pressure Side rows.
                                    row++;
                                    //排气压力
                                    sheet.Range[row, col].Value = drs_Report[ii]["最大排气压力"].ToString();
                                    row++;
                                    //吸气压力
                                    sheet.Range[row, col].Value = drs_Report[ii]["最大吸气压力"].ToString();
                                    row++;
                                    //噪音
                                    sheet.Range[row, col].Value = drs_Report[ii]["噪音"].ToString();
                                    row++;
                                    //压缩机重量
                                    sheet.Range[row, col].Value = drs_Report[ii]["压缩机重量"].ToString();
                                    // After the weight row, row points one past the last value
                                    // written for this model and closes the formatting range
                                    // below.
                                    row++;

                                    //设置各列对齐
                                    strRa = Global_Var.Getzm( col) + ((i) * (4 + 29) + 2).ToString() + ":" + Global_Var.Getzm( col) + row.ToString();
                                    //列宽
                                    sheet.Range[strRa].Style.Font.Size = 15;//设置字体
                                    // Each data column is formatted from the block start down to
                                    // row, the same way as the label column but centred
                                    // horizontally.
                                    sheet.Range[strRa].Style.HorizontalAlignment = HorizontalAlignType.Center;//居中
                                    sheet.Range[strRa].Style.VerticalAlignment = VerticalAlignType.Center;//单元格垂直居中
                                    sheet.Range[strRa].IsWrapText = true;//单元格内容自动换行
                                    sheet.Range[strRa].AutoFitColumns();//自动适配列宽

                                }
                                // i advances only after a query that returned rows. A checked
                                // refrigerant with no matching product keeps the same block
                                // position, so the next checked refrigerant writes its labels over
                                // that block.
                                i = i + 1;
                            }
                        }
                    }

                }
            }

            //保存文件excel文件
            Report_Form.Dispose();
            // The dialog is disposed before saving, because all of its checked items have already
            // been read. The relative path resolves against the process's current directory, and
            // the file is written in the Excel 2013 format.
            workbook.SaveToFile("data/tech_res_60Hz.xlsx", ExcelVersion.Version2013);
        }

        private void 型号对照表ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
