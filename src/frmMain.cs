/*
 * Builds DataTable filter expressions from what the user checks in two export dialogs, runs a
 * batch report export, and sets up the main form. Both criteria methods read every row of
 * Global_Var.joinGarnedorModelDataTable to fill the dialog lists with distinct values, show the
 * dialog modally, and then join the checked items into OR groups that are combined with AND. The
 * spec variant also copies the checked items into the Global_Var.Export_* lists, and it reads the
 * Dormevo/Garnedor radio buttons to translate platform names. The batch export walks drs_Report
 * row by row, writes each row into Sel_Comp_Name and the frequency and refrigerant combos, and
 * stops early when IsStopSearch is set.
 */
using Microsoft.Win32;
using NLog;
using PdfiumViewer;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using OBVIZA;
using OBVIZA.Common;

namespace OBVIZA
{
    /// <summary>
    /// 主窗体类
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Returns a filter for DataTable.Select and sets res to false only when the dialog is
        /// cancelled. For example, checking power items P1 and P2 and refrigerant R gives "(电制 like
        /// '%P1%' OR 电制 like '%P2%') AND (冷媒 like '%R%')". If the dialog is accepted with nothing
        /// checked, the result is "" and res is true, so the caller has to tell "no filter" apart
        /// from "cancelled" by looking at res.
        /// </summary>
        private string Get_Garnedor_Export_Criteria(out bool res)
        {
            res = false;
            frmExportSpec fSpec = new frmExportSpec();
            string SEA = "";
            string Power_SEA = "";
            string Refrigerant_SEA = "";

            // An empty filter string makes Select return every row, so each lookup value in the
            // table is offered in the dialog.
            DataRow[] dt = Global_Var.joinGarnedorModelDataTable.Select("");
            List<string> Power = new List<string>();
            Power.Sort();
            List<string> ref_str = new List<string>();
            ref_str.Sort();
            List<string> bom_str = new List<string>();
            bom_str.Sort();
            List<string> plat_str = new List<string>();
            plat_str.Sort();

            for (int j = 0; j < dt.Count(); j++)
            {
                Power_SEA = dt[j]["电制"].ToString();
                // Power values of one character or fewer are skipped. The length is tested before
                // Trim, so a value that is only padding can still be added as a trimmed string.
                if (Power_SEA.Length > 1)
                {
                    Power.Add(Power_SEA.Trim());
                }

                //题头制冷剂对应
                Refrigerant_SEA = Global_Var.Get_Ref_Name(dt[j]["冷媒"].ToString());
                // The list holds the text returned by Get_Ref_Name, not the raw 冷媒 cell. Later
                // that same text is put into the 冷媒 like clause.
                if (Refrigerant_SEA.Length > 1)
                {
                    ref_str.Add(Refrigerant_SEA.Trim());
                }
                //获取bom配置
                SEA = dt[j]["BRAND"].ToString();
                // Only BRAND values of four or more characters are used, and only their last four
                // characters are kept. For example, "AB1234" becomes "1234", and the later BRAND
                // like '%1234%' then matches any BRAND that contains those four characters.
                if (SEA.Length > 3)
                {
                    bom_str.Add(SEA.Substring(SEA.Length - 4, 4));
                }
                //获取平台名称
                SEA = dt[j]["平台名称"].ToString();
                if (SEA.Length > 1)
                {
                    string value = string.Empty;
                    // The platform name shown in the dialog depends on which condition radio
                    // button is checked. If neither is checked, value stays empty and an empty
                    // string is added to the list.
                    if (Dormevo_conditionRadioButton.Checked)
                    {
                        value = Utility.dataPlatformToUIPlatform(SEA);
                    }
                    else if (Garnedor_conditionRadioButton.Checked)
                    {
                        value = Utility.Garnedor_dataPlatformToUIPlatform(SEA);
                    }
                    plat_str.Add(value);
                }
            }
            // Distinct drops repeated values and keeps the first one in the order the rows were
            // read, so these lists appear in table order.
            var power = Power.Distinct().ToList();
            var ref_str1 = ref_str.Distinct().ToList();
            var bom_str1 = bom_str.Distinct().ToList();
            var plat_str1 = plat_str.Distinct().ToList();
            fSpec.listPowerSource.Items.AddRange(power.ToArray());
            fSpec.ListRefrigerant.Items.AddRange(ref_str1.ToArray());
            // The application list is a fixed set of six localized entries and does not come from
            // the table.
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XA_Application"));
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XD_Application"));
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XF_Application"));
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XH_Application"));
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XR_Application"));
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XW_Application"));
            fSpec.ListBOMConfig.Items.AddRange(bom_str1.ToArray());
            fSpec.ListPlat.Items.AddRange(plat_str1.ToArray());
            fSpec.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Liq_Injection"));
            fSpec.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Vap_Injection"));
            fSpec.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Cap_Digital"));
            // ShowDialog blocks until the dialog closes. After that, IsOK decides whether any of
            // the selections are read.
            fSpec.ShowDialog();
            string str = "";
            // On cancel the dialog is disposed and "" is returned with res still false. The
            // Global_Var export lists keep their previous contents.
            if (!fSpec.IsOK)
            {
                fSpec.Dispose();
                return str;
            }
            res = true;
            string App_SEA = "";
            // The old list is cleared and then replaced by the list that Get_Application_List
            // returns, so the global reference ends up pointing at the dialog's list.
            Global_Var.Export_App_List.Clear();
            Global_Var.Export_App_List = fSpec.Get_Application_List();
            if (Global_Var.Export_App_List.Count > 0)
            {
                bool IsAdd = true;
                // IsAdd marks the first item, which opens the parenthesis without a leading OR.
                // With items X and Y the result is "(应用代号 like '%X%' OR 应用代号 like '%Y%'".
                for (int i = 0; i < Global_Var.Export_App_List.Count; i++)
                {
                    if (IsAdd)
                    {
                        IsAdd = false;
                        App_SEA = "(应用代号 like '%" + Global_Var.Export_App_List[i].ToString() + "%'";
                    }
                    else
                    {
                        App_SEA = App_SEA + " OR 应用代号 like '%" + Global_Var.Export_App_List[i].ToString() + "%'";
                    }
                }
                // The closing parenthesis is added only inside the non-empty branch, which keeps
                // the group balanced.
                App_SEA = App_SEA + ")";
            }
            Power_SEA = "";
            Global_Var.Export_Power_List.Clear();
            // The guard makes sure at least one item is checked, so "(" has been opened before ")"
            // is appended. Without it, an empty selection would leave a lone ")".
            if (Global_Var.getCheckedItemsCount(fSpec.listPowerSource) > 0)
            {
                bool flag1 = true;
                for (int k = 0; k < fSpec.listPowerSource.Items.Count; k++)
                {
                    if (fSpec.listPowerSource.GetItemCheckState(k) == CheckState.Checked)
                    {
                        // Each checked power item is recorded in Export_Power_List as well as
                        // being added to the filter text.
                        Global_Var.Export_Power_List.Add(fSpec.listPowerSource.Items[k].ToString());
                        if (flag1)
                        {
                            flag1 = false;
                            Power_SEA = "(电制 like '%" + fSpec.listPowerSource.Items[k].ToString() + "%'";
                        }
                        else
                        {
                            Power_SEA = Power_SEA + " OR 电制 like '%" + fSpec.listPowerSource.Items[k].ToString() + "%'";
                        }
                    }
                }
                Power_SEA = Power_SEA + ")";
            }
            Refrigerant_SEA = "";
            // The refrigerant list is cleared even when nothing is checked, so an earlier
            // selection does not carry over.
            Global_Var.Export_Ref_List.Clear();
            if (Global_Var.getCheckedItemsCount(fSpec.ListRefrigerant) > 0)
            {
                bool flag2 = true;
                for (int l = 0; l < fSpec.ListRefrigerant.Items.Count; l++)
                {
                    if (fSpec.ListRefrigerant.GetItemCheckState(l) == CheckState.Checked)
                    {
                        Global_Var.Export_Ref_List.Add(fSpec.ListRefrigerant.Items[l].ToString());
                        if (flag2)
                        {
                            flag2 = false;
                            Refrigerant_SEA = "(冷媒 like '%" + fSpec.ListRefrigerant.Items[l].ToString() + "%'";
                        }
                        else
                        {
                            Refrigerant_SEA = Refrigerant_SEA + " OR 冷媒 like '%" + fSpec.ListRefrigerant.Items[l].ToString() + "%'";
                        }
                    }
                }
                Refrigerant_SEA = Refrigerant_SEA + ")";
            }
            string BOM_SEA = "";
            // Export_BOM_List holds the four-character suffixes exactly as they were listed in the
            // dialog.
            Global_Var.Export_BOM_List.Clear();
            if (Global_Var.getCheckedItemsCount(fSpec.ListBOMConfig) > 0)
            {
                bool flag3 = true;
                for (int m = 0; m < fSpec.ListBOMConfig.Items.Count; m++)
                {
                    if (fSpec.ListBOMConfig.GetItemCheckState(m) == CheckState.Checked)
                    {
                        Global_Var.Export_BOM_List.Add(fSpec.ListBOMConfig.Items[m].ToString());
                        if (flag3)
                        {
                            flag3 = false;
                            BOM_SEA = "(BRAND like '%" + fSpec.ListBOMConfig.Items[m].ToString() + "%'";
                        }
                        else
                        {
                            BOM_SEA = BOM_SEA + " OR BRAND like '%" + fSpec.ListBOMConfig.Items[m].ToString() + "%'";
                        }
                    }
                }
                BOM_SEA = BOM_SEA + ")";
            }
            string Plat_SEA = "";
            // Platforms get no Global_Var export list. Each checked UI name is converted back to a
            // data name by the mapping that matches the radio button checked at this moment.
            if (Global_Var.getCheckedItemsCount(fSpec.ListPlat) > 0)
            {
                bool flag = true;
                for (int n = 0; n < fSpec.ListPlat.Items.Count; ++n)
                {
                    if (fSpec.ListPlat.GetItemCheckState(n) == CheckState.Checked)
                    {
                        // If neither radio button is checked, no clause is written and Plat_SEA
                        // ends up as ")" alone. The Length > 1 test further down then leaves it
                        // out of the result.
                        if (Dormevo_conditionRadioButton.Checked)
                        {
                            if (flag)
                            {
                                flag = false;
                                var platform = Utility.uiPlatformToDataPlatform(fSpec.ListPlat.Items[n].ToString());
                                Plat_SEA = "(平台名称 like '%" + platform + "%'";
                            }
                            else
                            {
                                var platform = Utility.uiPlatformToDataPlatform(fSpec.ListPlat.Items[n].ToString());
                                Plat_SEA = Plat_SEA + " OR 平台名称 like '%" + platform + "%'";
                            }
                        }
                        else if (Garnedor_conditionRadioButton.Checked)
                        {
                            if (flag)
                            {
                                flag = false;
                                var platform = Utility.Garnedor_uiPlatformToDataPlatform(fSpec.ListPlat.Items[n].ToString());
                                Plat_SEA = "(平台名称 like '%" + platform + "%'";
                            }
                            else
                            {
                                var platform = Utility.Garnedor_uiPlatformToDataPlatform(fSpec.ListPlat.Items[n].ToString());
                                Plat_SEA = Plat_SEA + " OR 平台名称 like '%" + platform + "%'";
                            }
                        }
                    }
                }
                Plat_SEA = Plat_SEA + ")";
            }
            // Groups are joined in a fixed order: power, refrigerant, application, BOM, platform.
            // The Length > 1 tests skip empty groups and a lone ")", so AND only appears between
            // groups that were actually built.
            if (Power_SEA.Length > 1)
                str = Power_SEA;
            if (Refrigerant_SEA.Length > 1)
            {
                if (str.Length > 1)
                {
                    str = str + " AND " + Refrigerant_SEA;
                }
                else
                {
                    str = Refrigerant_SEA;
                }
            }
            if (App_SEA.Length > 1)
            {
                if (str.Length > 1)
                {
                    str = str + " AND " + App_SEA;
                }
                else
                {
                    str = App_SEA;
                }
            }
            if (BOM_SEA.Length > 1)
            {
                if (str.Length > 1)
                {
                    str = str + " AND " + BOM_SEA;
                }
                else
                {
                    str = BOM_SEA;
                }
            }
            if (Plat_SEA.Length > 1)
            {
                if (str.Length > 1)
                {
                    str = str + " AND " + Plat_SEA;
                }
                else
                {
                    str = Plat_SEA;
                }
            }
            // The dialog is disposed on the accepted path too, after all of its list state has
            // been read.
            fSpec.Dispose();
            return str;
        }

        /// <summary>
        /// 批量导出报告
        /// </summary>
        private void Export_Garnedor_Report_Batch()
        {
            string frequency;
            string voltage;
            string comp_name;
            string refrigerant;
            string bom;
            // The column values are copied into local variables one row at a time, inside the loop
            // below.
            statusSearch.Focus();
            // The progress display is sized to the number of rows in drs_Report, and the loop
            // index i is reported against that total.
            Init_Show_Process(drs_Report.Count());
            // The stop flag is reset first so that a stop requested during an earlier run does not
            // end this run immediately.
            IsStopSearch = false;
            int counts = drs_Report.Count();
            for (int i = 0; i < drs_Report.Count(); i++)
            {
                // The flag is checked before each row, so a stop takes effect only after the
                // current row's export has finished.
                if (IsStopSearch)
                {
                    break;
                }
                // DoEvents processes pending window messages, which lets handlers such as one that
                // sets IsStopSearch run while the loop is busy.
                Application.DoEvents();
                comp_name = drs_Report[i]["产品型号"].ToString();
                refrigerant = drs_Report[i]["冷媒"].ToString();
                frequency = drs_Report[i]["频率"].ToString();
                voltage = drs_Report[i]["电压"].ToString();
                bom = drs_Report[i]["BRAND"].ToString();
                // The form's selected model and the frequency and refrigerant combos are set to
                // the current row before its report is exported, so the UI shows the row being
                // processed.
                this.Sel_Comp_Name = comp_name;
                comFrequency.Text = frequency;
                comRefList.Text = refrigerant;
                Report_Garnedor_Export(comp_name, refrigerant, frequency, voltage, bom);
                Show_Progress_Content(bom, i);
            }
            // This runs whether the loop finished or was stopped. The progress display is closed,
            // a message is shown, and Explorer opens Report_Save_Path.
            Stop_Show_Process();
            MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Export_Specific_File"), "Information", MessageBoxButtons.OK);
            string path = Global_Var.Report_Save_Path;
            System.Diagnostics.Process.Start("explorer.exe", path);
          
        }

        /// <summary>
        /// 获取续话筛选条件
        /// </summary>
        /// <param name="res">结果</param>
        private string Get_Garnedor_Polys_Criteria(out bool res, out double sc, out double sh, out double rg,out bool isConstSH,out bool IsMetric)
        {
            // Works like Get_Garnedor_Export_Criteria but with frmExportPolys. It returns power,
            // refrigerant, application and BOM groups only, leaves the Global_Var export lists
            // unchanged, and passes back the dialog's SC, SH, RG, isConstSH and IsMetric through
            // out parameters. These defaults (zeros, false, true) are what the caller receives
            // when the dialog is cancelled.
            sc = 0;sh = 0;rg = 0;isConstSH = false;IsMetric= true;
            res = false;
            frmExportPolys fSpec = new frmExportPolys();
            string SEA = "";
            string Power_SEA = "";
            string Refrigerant_SEA = "";
            string App_SEA = "";
            DataRow[] dt = Global_Var.joinGarnedorModelDataTable.Select("");
            List<string> Power = new List<string>();
            List<string> ref_str = new List<string>();
            List<string> bom_str = new List<string>();
            List<string> plat_str = new List<string>();

            for (int j = 0; j < dt.Count(); j++)
            {
                Power_SEA = dt[j]["电制"].ToString();
                if (Power_SEA.Length > 1)
                {
                    Power.Add(Power_SEA.Trim());
                }

                //题头制冷剂对应
                Refrigerant_SEA = Global_Var.Get_Ref_Name(dt[j]["冷媒"].ToString());
                if (Refrigerant_SEA.Length > 1)
                {
                    ref_str.Add(Refrigerant_SEA.Trim());
                }
                //获取bom配置
                SEA = dt[j]["BRAND"].ToString();
                if (SEA.Length > 3)
                {
                    bom_str.Add(SEA.Substring(SEA.Length - 4, 4));
                }
                //获取平台名称
                SEA = dt[j]["平台名称"].ToString();
                if (SEA.Length > 1)
                {
                    string value = string.Empty;
                    if (Dormevo_conditionRadioButton.Checked)
                    {
                        value = Utility.dataPlatformToUIPlatform(SEA);
                    }
                    else if (Garnedor_conditionRadioButton.Checked)
                    {
                        value = Utility.Garnedor_dataPlatformToUIPlatform(SEA);
                    }
                    plat_str.Add(value);
                }
            }
            // Here the lists are sorted with the default string comparer before Distinct, so the
            // dialog lists appear in sorted order rather than table order.
            Power.Sort();
            ref_str.Sort();
            bom_str.Sort();
            plat_str.Sort();
            var power = Power.Distinct().ToList();
            var ref_str1 = ref_str.Distinct().ToList();
            var bom_str1 = bom_str.Distinct().ToList();
            var plat_str1 = plat_str.Distinct().ToList();
            fSpec.listPowerSource.Items.AddRange(power.ToArray());
            fSpec.ListRefrigerant.Items.AddRange(ref_str1.ToArray());
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XA_Application"));
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XD_Application"));
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XF_Application"));
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XH_Application"));
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XR_Application"));
            fSpec.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XW_Application"));
            fSpec.ListBOMConfig.Items.AddRange(bom_str1.ToArray());
            fSpec.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Liq_Injection"));
            fSpec.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Vap_Injection"));
            fSpec.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Cap_Digital"));
            // The modal result is read through IsOK in the same way as the spec dialog. On cancel,
            // res stays false and "" is returned.
            fSpec.ShowDialog();
            string str = "";
            if (!fSpec.IsOK)
            {
                fSpec.Dispose();
                return str;
            }
            res = true;

            // The numeric and option values are copied only after the dialog has been accepted.
            sc = fSpec.SC;sh = fSpec.SH;rg = fSpec.RG;isConstSH = fSpec.isConstSH;IsMetric = fSpec.IsMetric;     
            List<string> lstApplication = new List<string>();
            // The application selections stay in a local list here, unlike the spec variant, which
            // stores them in Global_Var.Export_App_List.
            lstApplication = fSpec.Get_Application_List();
            if (lstApplication.Count > 0)
            {
                bool IsAdd = true;
                for (int i = 0; i < lstApplication.Count; i++)
                {
                    if (IsAdd)
                    {
                        IsAdd = false;
                        App_SEA = "(应用代号 like '%" + lstApplication[i].ToString() + "%'";
                    }
                    else
                    {
                        App_SEA = App_SEA + " OR 应用代号 like '%" + lstApplication[i].ToString() + "%'";
                    }
                }
                App_SEA = App_SEA + ")";
            }
            Power_SEA = "";
            // The checked-count guard plays the same role as in the spec variant. It keeps the
            // closing ")" from being appended to an empty string.
            if (Global_Var.getCheckedItemsCount(fSpec.listPowerSource) > 0)
            {
                bool flag1 = true;
                for (int k = 0; k < fSpec.listPowerSource.Items.Count; k++)
                {
                    if (fSpec.listPowerSource.GetItemCheckState(k) == CheckState.Checked)
                    {
                        if (flag1)
                        {
                            flag1 = false;
                            Power_SEA = "(电制 like '%" + fSpec.listPowerSource.Items[k].ToString() + "%'";
                        }
                        else
                        {
                            Power_SEA = Power_SEA + " OR 电制 like '%" + fSpec.listPowerSource.Items[k].ToString() + "%'";
                        }
                    }
                }
                Power_SEA = Power_SEA + ")";
            }
            Refrigerant_SEA = "";
            if (Global_Var.getCheckedItemsCount(fSpec.ListRefrigerant) > 0)
            {
                bool flag2 = true;
                for (int l = 0; l < fSpec.ListRefrigerant.Items.Count; l++)
                {
                    if (fSpec.ListRefrigerant.GetItemCheckState(l) == CheckState.Checked)
                    {
                        if (flag2)
                        {
                            flag2 = false;
                            Refrigerant_SEA = "(冷媒 like '%" + fSpec.ListRefrigerant.Items[l].ToString() + "%'";
                        }
                        else
                        {
                            Refrigerant_SEA = Refrigerant_SEA + " OR 冷媒 like '%" + fSpec.ListRefrigerant.Items[l].ToString() + "%'";
                        }
                    }
                }
                Refrigerant_SEA = Refrigerant_SEA + ")";
            }
            string str2_BOM = "";
            if (Global_Var.getCheckedItemsCount(fSpec.ListBOMConfig) > 0)
            {
                bool flag3 = true;
                for (int m = 0; m < fSpec.ListBOMConfig.Items.Count; m++)
                {
                    if (fSpec.ListBOMConfig.GetItemCheckState(m) == CheckState.Checked)
                    {
                        if (flag3)
                        {
                            flag3 = false;
                            str2_BOM = "(BRAND like '%" + fSpec.ListBOMConfig.Items[m].ToString() + "%'";
                        }
                        else
                        {
                            str2_BOM = str2_BOM + " OR BRAND like '%" + fSpec.ListBOMConfig.Items[m].ToString() + "%'";
                        }
                    }
                }
                str2_BOM = str2_BOM + ")";
            }

            // The join order is power, refrigerant, application, BOM. There is no platform group
            // in this method.
            if (Power_SEA.Length > 1)
                str = Power_SEA;
            if (Refrigerant_SEA.Length > 1)
            {
                if (str.Length > 1)
                {
                    str = str + " AND " + Refrigerant_SEA;
                }
                else
                {
                    str = Refrigerant_SEA;
                }
            }
            if (App_SEA.Length > 1)
            {
                if (str.Length > 1)
                {
                    str = str + " AND " + App_SEA;
                }
                else
                {
                    str = App_SEA;
                }
            }
            if (str2_BOM.Length > 1)
            {
                if (str.Length > 1)
                {
                    str = str + " AND " + str2_BOM;
                }
                else
                {
                    str = str2_BOM;
                }
            }
            fSpec.Dispose();
            return str;
        }


        #region 获取控制台窗口句柄
        // 布尔变量，表示是否有控制台窗口
        public static bool HasConsole => GetConsoleWindow() != IntPtr.Zero;
        #endregion

        public string Sel_Node_Name = "";
        /// <summary>
        /// Missing.Value is the value used for an omitted optional argument in late-bound or COM
        /// calls.
        /// </summary>
        public object Nothing = System.Reflection.Missing.Value;
        /// <summary>
        /// One NLog logger per class, named after frmMain.
        /// </summary>
        private readonly NLog.Logger _logger = LogManager.GetCurrentClassLogger();
        string current_GarnedorName = string.Empty;
        /// <summary>
        /// This is read when the field is initialized, before the constructor body runs. If the
        /// config has no DORMEVO_PR_DB entry, the indexer returns null and reading ConnectionString
        /// throws while the form is being constructed.
        /// </summary>
        public string connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["DORMEVO_PR_DB"].ConnectionString;
        /// <summary>
        /// The batch export overwrites this for every row it exports.
        /// </summary>
        public string Sel_Comp_Name = "";
        public string PR_Code = "";
        private List<string> listOnit = new List<string>();

        /// <summary>
        /// 重写的主窗体的构造
        /// </summary>
        public frmMain()
        {
            // Taking over painting, skipping background erase and double buffering reduce flicker.
            // UpdateStyles applies the new flags.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();

            // Language config, report template and message dictionary are loaded, and the UI
            // culture is set, before InitializeComponent. This way culture-dependent resource
            // lookups while the controls are built see the chosen language.
            Global_Var.Load_Lang_Config();
            Global_Var.Load_Report_Template();
            Global_Var.Get_Message_Dictionary(Global_Var.UI_Lang);
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Global_Var.UI_Lang);
            InitializeComponent();
            // The title is set after InitializeComponent so the designer text does not overwrite
            // it.
            this.Text = Global_Var.Get_Dictionary_Resource(this.GetType(), "Main_Title");
            mfrmMain = this;

            // The chained assignment sets the first ten entries of A_P, A_C and A_V to 0.
            for (int i = 0; i < 10; i++)
                Global_Var.A_P[i] = Global_Var.A_C[i] = Global_Var.A_V[i] = 0;
            //初始化文档
            pdfview1 = new PdfiumViewer.PdfViewer();
            pdfview2 = new PdfiumViewer.PdfViewer();
            pdfview3 = new PdfiumViewer.PdfViewer();
            pdfview1.Dock = pdfview2.Dock = pdfview3.Dock = DockStyle.Fill;
            tabPageLayout.Controls.Add(pdfview1);
            tabPageWires.Controls.Add(pdfview2);
            tabPageSystem.Controls.Add(pdfview3);

            this.Refresh_UI_Lang();
            // Double buffering is turned on for dataSheet through a helper, which reduces redraw
            // flicker while scrolling.
            DoubleBufferDataGridView.DoubleBufferedDataGridView(dataSheet, true);//设置 DataGridView 的双缓冲 
            LED_Point_PH = new Point(0, 0);
            LED_Point_Sys = new Point(0, 0);
            // The PH state lists start out empty and non-null, so later code can add points
            // without creating the lists first.
            PHStateList.DataH = new List<double>();
            PHStateList.DataP = new List<double>();
            PHStateList.DataLabels = new List<string>();
            PHStateList.DataDescriptions = new List<string>();
            // The diagram object is given the picture box before its handlers are attached, so
            // those handlers have a control to draw on.
            Global_Var.ph_Diagram.PicDiagram = picDiagram;
            this.picDiagram.MouseWheel += new MouseEventHandler(Global_Var.ph_Diagram.phDiagram_MouseWheel);//winform必须要加这一行之后才能进入到wheel事件中去
            this.picDiagram.MouseMove += new MouseEventHandler(Global_Var.ph_Diagram.phDiagram_MouseMove);
            this.picDiagram.MouseUp += new MouseEventHandler(Global_Var.ph_Diagram.phDiagram_MouseUp);
            this.picDiagram.MouseDown += new MouseEventHandler(Global_Var.ph_Diagram.phDiagram_MouseDown);
            this.picDiagram.Resize += new EventHandler(Global_Var.ph_Diagram.Resize);
            // The key handler is attached to the form, not the picture box, so key presses reach
            // the diagram through the form's KeyDown.
            this.KeyDown += new KeyEventHandler(Global_Var.ph_Diagram.phDiagram_KeyDown);
            lvwColumnSorter = new ListViewColumnSorter();
            // The sorter has to be assigned to the list view so that its column comparisons are
            // used when items are sorted.
            this.dataCompressor.ListViewItemSorter = lvwColumnSorter;//对于列表的排序
                                                                     //获取设定条件
            Global_Var.Load_STD_Conditions();
            // Both combo boxes receive the same names in the same order, so an index in either one
            // refers to the same entry in STD_Conditions.
            for (int i = 0; i < Global_Var.STD_Conditions.Count; i++)
            {
                this.comSTDCondition.Items.Add(Global_Var.STD_Conditions[i].Name);
                this.cmdSTDConditions.Items.Add(Global_Var.STD_Conditions[i].Name);
            }
            Global_Var.Delete_Update_History();
            Global_Var.Delete_Temp_Update();
            // This assumes the chart already has at least one title. Clearing the series leaves
            // the chart empty until data is added.
            this.chart1.Titles[0].Text = string.Empty;
            this.chart1.Series.Clear();
        }
    }

}
