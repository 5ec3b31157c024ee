using NLog;
using Spire.Xls;
using Spire.Xls.Core;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace OBVIZA
{
    public partial class frmMain : Form
    {
        private void hzABToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool flag = false;
            Global_Var.Load_Report_Save_Path();
            string critiral = this.Get_Export_Critiral(out flag);
            if (!flag)
            {
                return;
            }

            this.drs_Report = Global_Var.table_TB.Select(critiral);
            frmMain.Report_Index = 0;
            if (this.drs_Report.Count<DataRow>() <= 0)
            {
                return;
            }

            string text = "";
            string text2 = "";
            double num2;
            double num3;
            double num4;
            double num5;
            double num6;
            string text3;
            string text4;
            string text5 = "";
            string text6 = "";
            string text7 = "";
            int num7 = 0;
            int num8 = 0;
            Workbook workbook = new Workbook();
            workbook.CreateEmptySheets(Global_Var.Export_App_List.Count);
            text5 = "(产品型号 like '%-A1-%' OR 产品型号 like '%-B1-%')";
            for (int count = 0; count < Global_Var.Export_App_List.Count; count++)
            {
                Worksheet sheet = workbook.Worksheets[count];
                sheet.Name = Global_Var.Export_App_List[count].ToString();
                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XR")
                {
                    text7 = "产品型号 like '%-101%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XW")
                {
                    text7 = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XH")
                {
                    text7 = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XD")
                {
                    text7 = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XA")
                {
                    text7 = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Length >= 3)
                {
                    if (Global_Var.Export_App_List[count].ToString().Substring(0, 3) == "XFV")
                    {
                        text7 = "产品型号 like '%-101%' OR 产品型号 like '%-100%'";
                    }

                    if (Global_Var.Export_App_List[count].ToString().Substring(0, 3) == "XFL")
                    {
                        text7 = "产品型号 like '%-105%' OR 产品型号 like '%-154%'";
                    }
                }

                num8 = 8;
                num7 = 1;
                sheet.Range[num8, num7].Value = "型号";
                num7++;
                sheet.Range[num8, num7].Value = "制冷剂";
                num7++;
                sheet.Range[num8, num7].Value = "电源制式";
                num7++;
                sheet.Range[num8, num7].Value = "名义匹数";
                num7++;
                sheet.Range[num8, num7].Value = "排气量";
                num7++;
                num7++;
                sheet.Range[num8, num7].Value = "制热量";
                num7++;
                num7++;
                sheet.Range[num8, num7].Value = "输入功率";
                num7++;
                sheet.Range[num8, num7].Value = "能效比";
                num7++;
                num7++;
                num8 = 9;
                num7 = 1;
                sheet.Range[num8, num7].Value = "Model";
                num7++;
                sheet.Range[num8, num7].Value = "Refrigerant";
                num7++;
                sheet.Range[num8, num7].Value = "Electrical";
                num7++;
                sheet.Range[num8, num7].Value = "Nominal HP";
                num7++;
                sheet.Range[num8, num7].Value = "Displacement";
                num7++;
                num7++;
                sheet.Range[num8, num7].Value = "Capacity";
                num7++;
                num7++;
                sheet.Range[num8, num7].Value = "Power";
                num7++;
                sheet.Range[num8, num7].Value = "COP";
                num7++;
                sheet.Range[num8, num7].Value = "EER";
                num7++;
                num8 = 10;
                num7 = 1;
                sheet.Range[num8, num7].Value = "";
                num7++;
                sheet.Range[num8, num7].Value = "";
                num7++;
                sheet.Range[num8, num7].Value = "Ph-V(Code)";
                num7++;
                sheet.Range[num8, num7].Value = "HP";
                num7++;
                sheet.Range[num8, num7].Value = "m³/h";
                num7++;
                sheet.Range[num8, num7].Value = "cc/Rev";
                num7++;
                sheet.Range[num8, num7].Value = "W";
                num7++;
                sheet.Range[num8, num7].Value = "BTU/H";
                num7++;
                sheet.Range[num8, num7].Value = "W";
                num7++;
                sheet.Range[num8, num7].Value = "W/W";
                num7++;
                sheet.Range[num8, num7].Value = "(BTU/H)/W";
                num7++;
                text = Global_Var.Getzm(5) + "8:" + Global_Var.Getzm(6) + "8";
                sheet.Range[text].Merge();
                text = Global_Var.Getzm(7) + "8:" + Global_Var.Getzm(8) + "8";
                sheet.Range[text].Merge();
                text = Global_Var.Getzm(10) + "8:" + Global_Var.Getzm(11) + "8";
                sheet.Range[text].Merge();
                text = Global_Var.Getzm(1) + "8:" + Global_Var.Getzm(20) + "9";
                sheet.Range[text].Style.Font.Size = 16.0;
                sheet.Range[text].Style.Font.FontName = "SimSun";
                sheet.Range[text].Style.Font.IsBold = true;
                sheet.Range[text].Style.HorizontalAlignment = HorizontalAlignType.Center;
                sheet.Range[text].Style.VerticalAlignment = VerticalAlignType.Center;
                sheet.Range[text].IsWrapText = false;
                sheet.Range[text].AutoFitRows();
                sheet.Range[text].AutoFitColumns();
                text3 = "应用代号='" + Global_Var.Export_App_List[count].ToString() + "'";
                for (int i = 0; i < Global_Var.Export_Ref_List.Count; i++)
                {
                    string text9 = Global_Var.Export_Ref_List[i].ToString();
                    text4 = "冷媒 like '%" + Global_Var.Export_Ref_List[i].ToString() + "%'";
                    critiral = text3 + " AND " + text5 + " AND " + text4 + " AND (" + text7 + ")";
                    this.drs_Report = Global_Var.table_TB.Select(critiral);
                    if (this.drs_Report.Count<DataRow>() > 0)
                    {
                        double num9 = 0.0;
                        string text8 = "";
                        for (int j = 0; j < this.drs_Report.Count<DataRow>(); j++)
                        {
                            text6 = this.drs_Report[j]["产品型号"].ToString();
                            text9 = this.drs_Report[j]["冷媒"].ToString();
                            text = this.drs_Report[j]["频率"].ToString();
                            text2 = this.drs_Report[j]["电压"].ToString();
                            this.Check_Data_01(text6, text9, text, text2, out num4, out num2, out num3, out num5, out num6);
                            num8++;
                            num7 = 1;
                            sheet.Range[num8, num7].Value = text6;
                            num7++;
                            sheet.Range[num8, num7].Value = Global_Var.Get_Ref_Name(text9);
                            num7++;
                            sheet.Range[num8, num7].Value = this.drs_Report[j]["电制"].ToString();
                            num7++;
                            sheet.Range[num8, num7].Value = this.drs_Report[j]["匹数"].ToString();
                            num7++;
                            num9 = Convert.ToDouble(this.drs_Report[j]["排气量"].ToString());
                            if (this.drs_Report[j]["频率"].ToString() == "50")
                            {
                                num9 = num9 * 2900.0 * 60.0 / 1000000.0;
                            }
                            else
                            {
                                num9 = num9 * 2900.0 * 60.0 * 1.2 / 1000000.0;
                            }

                            text8 = num9.ToString("0.0");
                            sheet.Range[num8, num7].Value = text8;
                            num7++;
                            sheet.Range[num8, num7].Value = this.drs_Report[j]["排气量"].ToString();
                            num7++;
                            sheet.Range[num8, num7].Value = num2.ToString("0");
                            num7++;
                            sheet.Range[num8, num7].Value = (num2 * 3.415179).ToString("0");
                            num7++;
                            sheet.Range[num8, num7].Value = num4.ToString("0");
                            num7++;
                            double num10 = num2 / num4;
                            sheet.Range[num8, num7].Value = num10.ToString("0.0");
                            num7++;
                            sheet.Range[num8, num7].Value = (num10 * 3.415179).ToString("0.0");
                        }

                        text = Global_Var.Getzm(1) + (num8 - this.drs_Report.Count<DataRow>()).ToString() + ":" + Global_Var.Getzm(num7) + num8.ToString();
                        sheet.Range[text].Style.Font.Size = 10.0;
                        sheet.Range[text].Style.Font.IsBold = true;
                        sheet.Range[text].Style.Font.FontName = "SimSun";
                        sheet.Range[text].Style.HorizontalAlignment = HorizontalAlignType.Center;
                        sheet.Range[text].Style.VerticalAlignment = VerticalAlignType.Center;
                        sheet.Range[text].IsWrapText = false;
                    }
                }

                text = Global_Var.Getzm(1) + 8.ToString() + ":" + Global_Var.Getzm(num7) + num8.ToString();
                sheet.Range[text].Style.HorizontalAlignment = HorizontalAlignType.Center;
                sheet.Range[text].Style.VerticalAlignment = VerticalAlignType.Center;
                sheet.Range[text].AutoFitRows();
                sheet.Range[text].AutoFitColumns();
            }

            text3 = DateTime.Now.ToString("yyyyMMdd HH-mm-ss");
            text4 = Global_Var.Report_Save_Path + "/" + text3 + "-50Hz型号对照表.xlsx";
            workbook.SaveToFile(text4, ExcelVersion.Version2016);
            MessageBox.Show("导出成功", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            text6 = Global_Var.Report_Save_Path;
            Process.Start("explorer.exe", text6);
        }

        private void hzCDEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool flag = false;
            Global_Var.Load_Report_Save_Path();
            string critiral = this.Get_Export_Critiral(out flag);
            if (!flag)
            {
                return;
            }

            this.drs_Report = Global_Var.table_TB.Select(critiral);
            frmMain.Report_Index = 0;
            if (this.drs_Report.Count<DataRow>() <= 0)
            {
                return;
            }

            string text = "";
            string text2 = "";
            double num2;
            double num3;
            double num4;
            double num5;
            double num6;
            string text3;
            string text4;
            string text5 = "";
            string text6 = "";
            string text7 = "";
            int num7 = 0;
            int num8 = 0;
            Workbook workbook = new Workbook();
            workbook.CreateEmptySheets(Global_Var.Export_App_List.Count);
            text5 = "(产品型号 like '%-C1-%' OR 产品型号 like '%-D1-%' OR 产品型号 like '%-E1-%')";
            for (int count = 0; count < Global_Var.Export_App_List.Count; count++)
            {
                Worksheet sheet = workbook.Worksheets[count];
                sheet.Name = Global_Var.Export_App_List[count].ToString();
                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XR")
                {
                    text7 = "产品型号 like '%-101%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XW")
                {
                    text7 = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XH")
                {
                    text7 = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XD")
                {
                    text7 = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Substring(0, 2) == "XA")
                {
                    text7 = "产品型号 like '%-100%'";
                }

                if (Global_Var.Export_App_List[count].ToString().Length >= 3)
                {
                    if (Global_Var.Export_App_List[count].ToString().Substring(0, 3) == "XFV")
                    {
                        text7 = "产品型号 like '%-101%' OR 产品型号 like '%-100%'";
                    }

                    if (Global_Var.Export_App_List[count].ToString().Substring(0, 3) == "XFL")
                    {
                        text7 = "产品型号 like '%-105%' OR 产品型号 like '%-154%'";
                    }
                }

                num8 = 8;
                num7 = 1;
                sheet.Range[num8, num7].Value = "型号";
                num7++;
                sheet.Range[num8, num7].Value = "制冷剂";
                num7++;
                sheet.Range[num8, num7].Value = "电源制式";
                num7++;
                sheet.Range[num8, num7].Value = "名义匹数";
                num7++;
                sheet.Range[num8, num7].Value = "排气量";
                num7++;
                num7++;
                sheet.Range[num8, num7].Value = "制热量";
                num7++;
                num7++;
                sheet.Range[num8, num7].Value = "输入功率";
                num7++;
                sheet.Range[num8, num7].Value = "能效比";
                num7++;
                num7++;
                num8 = 9;
                num7 = 1;
                sheet.Range[num8, num7].Value = "Model";
                num7++;
                sheet.Range[num8, num7].Value = "Refrigerant";
                num7++;
                sheet.Range[num8, num7].Value = "Electrical";
                num7++;
                sheet.Range[num8, num7].Value = "Nominal HP";
                num7++;
                sheet.Range[num8, num7].Value = "Displacement";
                num7++;
                num7++;
                sheet.Range[num8, num7].Value = "Capacity";
                num7++;
                num7++;
                sheet.Range[num8, num7].Value = "Power";
                num7++;
                sheet.Range[num8, num7].Value = "COP";
                num7++;
                sheet.Range[num8, num7].Value = "EER";
                num7++;
                num8 = 10;
                num7 = 1;
                sheet.Range[num8, num7].Value = "";
                num7++;
                sheet.Range[num8, num7].Value = "";
                num7++;
                sheet.Range[num8, num7].Value = "Ph-V(Code)";
                num7++;
                sheet.Range[num8, num7].Value = "HP";
                num7++;
                sheet.Range[num8, num7].Value = "m³/h";
                num7++;
                sheet.Range[num8, num7].Value = "cc/Rev";
                num7++;
                sheet.Range[num8, num7].Value = "W";
                num7++;
                sheet.Range[num8, num7].Value = "BTU/H";
                num7++;
                sheet.Range[num8, num7].Value = "W";
                num7++;
                sheet.Range[num8, num7].Value = "W/W";
                num7++;
                sheet.Range[num8, num7].Value = "(BTU/H)/W";
                num7++;
                text = Global_Var.Getzm(5) + "8:" + Global_Var.Getzm(6) + "8";
                sheet.Range[text].Merge();
                text = Global_Var.Getzm(7) + "8:" + Global_Var.Getzm(8) + "8";
                sheet.Range[text].Merge();
                text = Global_Var.Getzm(10) + "8:" + Global_Var.Getzm(11) + "8";
                sheet.Range[text].Merge();
                text = Global_Var.Getzm(1) + "8:" + Global_Var.Getzm(20) + "9";
                sheet.Range[text].Style.Font.Size = 16.0;
                sheet.Range[text].Style.Font.FontName = "SimSun";
                sheet.Range[text].Style.Font.IsBold = true;
                sheet.Range[text].Style.HorizontalAlignment = HorizontalAlignType.Center;
                sheet.Range[text].Style.VerticalAlignment = VerticalAlignType.Center;
                sheet.Range[text].IsWrapText = false;
                sheet.Range[text].AutoFitRows();
                sheet.Range[text].AutoFitColumns();
                text3 = "应用代号='" + Global_Var.Export_App_List[count].ToString() + "'";
                for (int i = 0; i < Global_Var.Export_Ref_List.Count; i++)
                {
                    string text9 = Global_Var.Export_Ref_List[i].ToString();
                    text4 = "冷媒 like '%" + Global_Var.Export_Ref_List[i].ToString() + "%'";
                    critiral = text3 + " AND " + text5 + " AND " + text4 + " AND (" + text7 + ")";
                    this.drs_Report = Global_Var.table_TB.Select(critiral);
                    if (this.drs_Report.Count<DataRow>() > 0)
                    {
                        double num9 = 0.0;
                        string text8 = "";
                        for (int j = 0; j < this.drs_Report.Count<DataRow>(); j++)
                        {
                            text6 = this.drs_Report[j]["产品型号"].ToString();
                            text9 = this.drs_Report[j]["冷媒"].ToString();
                            text = this.drs_Report[j]["频率"].ToString();
                            text2 = this.drs_Report[j]["电压"].ToString();
                            this.Check_Data_01(text6, text9, text, text2, out num4, out num2, out num3, out num5, out num6);
                            num8++;
                            num7 = 1;
                            sheet.Range[num8, num7].Value = text6;
                            num7++;
                            sheet.Range[num8, num7].Value = Global_Var.Get_Ref_Name(text9);
                            num7++;
                            sheet.Range[num8, num7].Value = this.drs_Report[j]["电制"].ToString();
                            num7++;
                            sheet.Range[num8, num7].Value = this.drs_Report[j]["匹数"].ToString();
                            num7++;
                            num9 = Convert.ToDouble(this.drs_Report[j]["排气量"].ToString());
                            if (this.drs_Report[j]["频率"].ToString() == "50")
                            {
                                num9 = num9 * 2900.0 * 60.0 / 1000000.0;
                            }
                            else
                            {
                                num9 = num9 * 2900.0 * 60.0 * 1.2 / 1000000.0;
                            }

                            text8 = num9.ToString("0.0");
                            sheet.Range[num8, num7].Value = text8;
                            num7++;
                            sheet.Range[num8, num7].Value = this.drs_Report[j]["排气量"].ToString();
                            num7++;
                            sheet.Range[num8, num7].Value = num2.ToString("0");
                            num7++;
                            sheet.Range[num8, num7].Value = (num2 * 3.415179).ToString("0");
                            num7++;
                            sheet.Range[num8, num7].Value = num4.ToString("0");
                            num7++;
                            double num10 = num2 / num4;
                            sheet.Range[num8, num7].Value = num10.ToString("0.0");
                            num7++;
                            sheet.Range[num8, num7].Value = (num10 * 3.415179).ToString("0.0");
                        }

                        text = Global_Var.Getzm(1) + (num8 - this.drs_Report.Count<DataRow>()).ToString() + ":" + Global_Var.Getzm(num7) + num8.ToString();
                        sheet.Range[text].Style.Font.Size = 10.0;
                        sheet.Range[text].Style.Font.IsBold = true;
                        sheet.Range[text].Style.Font.FontName = "SimSun";
                        sheet.Range[text].Style.HorizontalAlignment = HorizontalAlignType.Center;
                        sheet.Range[text].Style.VerticalAlignment = VerticalAlignType.Center;
                        sheet.Range[text].IsWrapText = false;
                    }
                }

                text = Global_Var.Getzm(1) + 8.ToString() + ":" + Global_Var.Getzm(num7) + num8.ToString();
                sheet.Range[text].Style.HorizontalAlignment = HorizontalAlignType.Center;
                sheet.Range[text].Style.VerticalAlignment = VerticalAlignType.Center;
                sheet.Range[text].AutoFitRows();
                sheet.Range[text].AutoFitColumns();
            }

            text3 = DateTime.Now.ToString("yyyyMMdd HH-mm-ss");
            text4 = Global_Var.Report_Save_Path + "/" + text3 + "-60Hz型号对照表.xlsx";
            workbook.SaveToFile(text4, ExcelVersion.Version2016);
            MessageBox.Show("导出成功", "温馨提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            text6 = Global_Var.Report_Save_Path;
            Process.Start("explorer.exe", text6);
        }

        private DataTable Get_Label_All()
        {
            DataTable dataTable = new DataTable();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(this.connectionString);
                string cmdStr = "select * from LABEL_LIST";
                if (sqlConnection != null)
                {
                    new SqlDataAdapter(cmdStr, sqlConnection).Fill(dataTable);
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败!", "提醒", MessageBoxButtons.OK);
            }

            return dataTable;
        }

        private DataTable Load_All_Labels()
        {
            DataTable dataTable = new DataTable();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(this.connectionString);
                string cmdStr = "select * from LABEL_LIST";
                if (sqlConnection != null)
                {
                    new SqlDataAdapter(cmdStr, sqlConnection).Fill(dataTable);
                    sqlConnection.Close();
                }
            }
            catch
            {
            }

            return dataTable;
        }
    }
}
