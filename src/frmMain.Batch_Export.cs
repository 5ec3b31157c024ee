/*
 * Builds a DataTable filter from an export-spec dialog, selects matching rows into the shared
 * drs_Report array, and runs batch exports over them. The batch exports either write one report
 * per row through Report_Export, or merge every row into a single matrix document that is saved as
 * .docx and converted to PDF. Which table, platform converter and export routine are used depends
 * on whether Dormevo_conditionRadioButton or Garnedor_conditionRadioButton is checked. Every batch
 * loop follows the same order: Init_Show_Process sets the progress maximum, each row is processed
 * with Application.DoEvents so the StopSearch button can set IsStopSearch, and Stop_Show_Process
 * hides the progress UI. The remaining handlers cover tab visibility, list sorting, the
 * right-click menu, the save-path choice and standard-condition fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBVIZA.Common;
using System.IO.Ports;
using System.Management;
using Spire.Xls;

using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using System.Diagnostics;
using Spire.Doc;
using System.Drawing;



namespace OBVIZA
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Returns a filter string for DataTable.Select and sets res to false only when the dialog
        /// is not confirmed. Each checked list becomes a parenthesised OR group of LIKE '%x%'
        /// tests, and the groups are joined with AND in a fixed order: volt, ref, app, config,
        /// platform. For example, volts A and B plus refrigerant R give "(电制 like '%A%' OR 电制 like
        /// '%B%') AND (冷媒 like '%R%')". If the dialog is confirmed with nothing checked, res is
        /// true and the result is "", and Select("") then returns every row.
        /// </summary>
        private string Get_Export_Criteria(out bool res)
        {
            frmExportSpec myfrm = new frmExportSpec();
            string ret = "";
            string strApp = "";
            string strVolt = "";
            string strRef = "";
            // An empty filter expression makes Select return all rows, so the dialog's choices are
            // built from the whole table.
            DataRow[] drs = Global_Var.table_TB.Select("");
            List<string> voltList = new List<string>();
            voltList.Sort();
            List<string> refList = new List<string>();
            refList.Sort();
            List<string> Config_List = new List<string>();
            Config_List.Sort();
            List<string> platform_List = new List<string>();
            platform_List.Sort();
            res = false;
            for (int i = 0; i < drs.Count(); i++)
            {
                strVolt = drs[i]["电制"].ToString();
                // Values of zero or one character are not offered as choices.
                if (strVolt.Length > 1)
                {
                    voltList.Add(strVolt.Trim());
                }
                // The list shows the name returned by Get_Ref_Name, and that displayed text is
                // what later goes into the 冷媒 LIKE test.
                strRef = Global_Var.Get_Ref_Name(drs[i]["冷媒"].ToString());
                if (strRef.Length > 1)
                {
                    refList.Add(strRef.Trim());
                }
                strApp = drs[i]["产品型号"].ToString();
                // The guard of more than three characters keeps Substring(Length - 4, 4) in range.
                // For example, a model "AB12345C" contributes its last four characters, "345C".
                if (strApp.Length > 3)
                {
                    Config_List.Add(strApp.Substring(strApp.Length - 4, 4));
                }
                strApp = drs[i]["平台名称"].ToString();
                if (strApp.Length > 1)
                {
	            // The platform is converted to its display form with the converter that matches
	            // the checked radio button. If neither button is checked, no platform is listed.
	            if (Dormevo_conditionRadioButton.Checked)
                    {
                        platform_List.Add(Utility.dataPlatformToUIPlatform(strApp));
                    }
                    else if(Garnedor_conditionRadioButton.Checked)
                    {
                        platform_List.Add(Utility.Garnedor_dataPlatformToUIPlatform(strApp));
                    }
                }
                
            }
            // Distinct keeps the first occurrence of each value, so the lists appear in table row
            // order.
            platform_List = platform_List.Distinct().ToList();
            refList = refList.Distinct().ToList();
            voltList = voltList.Distinct().ToList();
            Config_List = Config_List.Distinct().ToList();
            myfrm.listPowerSource.Items.AddRange(voltList.ToArray());
            myfrm.ListRefrigerant.Items.AddRange (refList.ToArray());
            // Unlike the other lists, the application choices are six fixed resource strings and
            // are not taken from the data.
            myfrm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XA_Application"));
            myfrm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XD_Application"));
            myfrm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XF_Application"));
            myfrm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XH_Application"));
            myfrm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XR_Application"));
            myfrm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "XW_Application"));
            myfrm.ListBOMConfig.Items.AddRange(Config_List.ToArray());
            myfrm.ListPlat.Items.AddRange(platform_List.ToArray());

            myfrm.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Liq_Injection"));
            myfrm.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Vap_Injection"));
            myfrm.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "Scroll_Cap_Digital"));
            // Shown modally; IsOK is read only after the dialog closes.
            myfrm.ShowDialog();
            ret = "";
            if (!myfrm.IsOK)
            {
                // The dialog is disposed on the cancel path as well as at the end.
                myfrm.Dispose();
                return ret;
            }
            res = true;
            string str_filter_App = "";
            Global_Var.Export_App_List.Clear();
            // The dialog's application list replaces the global list, and its items are matched as
            // substrings of 应用代号.
            Global_Var.Export_App_List = myfrm.Get_Application_List();
            if (Global_Var.Export_App_List.Count > 0)
            {
                bool First = true;
                for (int i = 0; i < Global_Var.Export_App_List.Count; i++)
                {
                    if (First)
                    {
                        First = false;
                        // The first checked item opens the group with "("; later items append " OR
                        // ...". The closing ")" is added once after the loop.
                        str_filter_App = "(应用代号 like '%" + Global_Var.Export_App_List[i].ToString() + "%'";
                    }
                    else
                    {
                        str_filter_App = str_filter_App + " OR 应用代号 like '%" + Global_Var.Export_App_List[i].ToString() + "%'";
                    }
                }
                str_filter_App = str_filter_App + ")";
            }
            string str_filter_Volt = "";
            // The power list is cleared even when nothing is checked, so it always reflects only
            // this dialog's choices.
            Global_Var.Export_Power_List.Clear();
            if (Global_Var.getCheckedItemsCount(myfrm.listPowerSource) > 0)
            {
                bool First = true;
                for (int i = 0; i < myfrm.listPowerSource.Items.Count; i++)
                {
                    if (myfrm.listPowerSource.GetItemCheckState(i) == CheckState.Checked)
                    {
                        Global_Var.Export_Power_List.Add(myfrm.listPowerSource.Items[i].ToString());
                        if (First)
                        {
                            First = false;
                            str_filter_Volt = "(电制 like '%" + myfrm.listPowerSource.Items[i].ToString() + "%'";
                        }
                        else
                        {
                            str_filter_Volt = str_filter_Volt + " OR 电制 like '%" + myfrm.listPowerSource.Items[i].ToString() + "%'";
                        }
                    }
                }
                str_filter_Volt = str_filter_Volt + ")";
            }
            string str_filter_Ref = "";
            Global_Var.Export_Ref_List.Clear();
            if (Global_Var.getCheckedItemsCount(myfrm.ListRefrigerant) > 0)
            {
                bool First = true;
                for (int i = 0; i < myfrm.ListRefrigerant.Items.Count; i++)
                {
                    if (myfrm.ListRefrigerant.GetItemCheckState(i) == CheckState.Checked)
                    {
                        Global_Var.Export_Ref_List.Add(myfrm.ListRefrigerant.Items[i].ToString());
                        if (First)
                        {
                            First = false;
                            str_filter_Ref = "(冷媒 like '%" + myfrm.ListRefrigerant.Items[i].ToString() + "%'";
                        }
                        else
                        {
                            str_filter_Ref = str_filter_Ref + " OR 冷媒 like '%" + myfrm.ListRefrigerant.Items[i].ToString() + "%'";
                        }
                    }
                }
                str_filter_Ref = str_filter_Ref + ")";
            }
            string Str_filter_Config = "";
            Global_Var.Export_BOM_List.Clear();
            if (Global_Var.getCheckedItemsCount(myfrm.ListBOMConfig) > 0)
            {
                bool First = true;
                for (int i = 0; i < myfrm.ListBOMConfig.Items.Count; i++)
                {
                    if (myfrm.ListBOMConfig.GetItemCheckState(i) == CheckState.Checked)
                    {
                        Global_Var.Export_BOM_List.Add(myfrm.ListBOMConfig.Items[i].ToString());
                        if (First)
                        {
                            First = false;
                            Str_filter_Config = "(产品型号 like '%" + myfrm.ListBOMConfig.Items[i].ToString() + "%'";
                        }
                        else
                        {
                            Str_filter_Config = Str_filter_Config + " OR 产品型号 like '%" + myfrm.ListBOMConfig.Items[i].ToString() + "%'";
                        }
                    }
                }
                Str_filter_Config = Str_filter_Config + ")";
            }

            string Str_filter_Platform = "";
            // The platform group records no global list. Checked display names are turned back
            // into data names with the reverse converter for the same radio button, so the LIKE
            // test compares against 平台名称 values.
            if (Global_Var.getCheckedItemsCount(myfrm.ListPlat) > 0)
            {
                bool First = true;
                for (int i = 0; i < myfrm.ListPlat.Items.Count; i++)
                {
                    if (myfrm.ListPlat.GetItemCheckState(i) == CheckState.Checked)
                    {
                        if (Dormevo_conditionRadioButton.Checked)
                        {
                            if (First)
                            {
                                First = false;
                                Str_filter_Platform = "(平台名称 like '%" + Utility.uiPlatformToDataPlatform(myfrm.ListPlat.Items[i].ToString()) + "%'";
                            }
                            else
                            {
                                Str_filter_Platform = Str_filter_Platform + " OR 平台名称 like '%" + Utility.uiPlatformToDataPlatform (myfrm.ListPlat.Items[i].ToString()) + "%'";
                            }
                        }
                        else if (Garnedor_conditionRadioButton.Checked)
                        {
                            if (First)
                            {
                                First = false;
                                Str_filter_Platform = "(平台名称 like '%" + Utility.Garnedor_uiPlatformToDataPlatform(myfrm.ListPlat.Items[i].ToString()) + "%'";
                            }
                            else
                            {
                                Str_filter_Platform = Str_filter_Platform + " OR 平台名称 like '%" + Utility.Garnedor_uiPlatformToDataPlatform(myfrm.ListPlat.Items[i].ToString()) + "%'";
                            }
                        }
                    }
                }
                Str_filter_Platform = Str_filter_Platform + ")";
            }
            // An unused group is "" and a used one is at least "()", so a length above one means
            // the group exists. The first group found starts ret; each later group is prefixed
            // with " AND ".
            if (str_filter_Volt.Length > 1)
            {
                ret = str_filter_Volt;
            }
            if (str_filter_Ref.Length > 1)
            {
                if (ret.Length > 1)
                {
                    ret = ret + " AND " + str_filter_Ref;
                }
                else
                {
                    ret = str_filter_Ref;
                }
            }
            if (str_filter_App.Length > 1)
            {
                if (ret.Length > 1)
                {
                    ret = ret + " AND " + str_filter_App;
                }
                else
                {
                    ret = str_filter_App;
                }
            }
            if (Str_filter_Config.Length > 1)
            {
                if (ret.Length > 1)
                {
                    ret = ret + " AND " + Str_filter_Config;
                }
                else
                {
                    ret = Str_filter_Config;
                }
            }
            if (Str_filter_Platform.Length > 1)
            {
                if (ret.Length > 1)
                {
                    ret = ret + " AND " + Str_filter_Platform;
                }
                else
                {
                    ret = Str_filter_Platform;
                }
            }
            myfrm.Dispose();
            return ret;
        }


        /// <summary>
        /// Loads the report template and save path, then builds the criteria, selects rows and runs
        /// the per-row report export on the table that matches the checked radio button. The method
        /// returns without any message when the dialog is cancelled or no rows match.
        /// </summary>
        private void ExportMulti_Click(object sender, EventArgs e)
        {
            Global_Var.Load_Report_Template();
            Global_Var.Load_Report_Save_Path();
	    if (Dormevo_conditionRadioButton.Checked)
            {
                bool Selected = false; 
                string Str_Export = Get_Export_Criteria(out Selected);
                if (!Selected)
                {
                    return;
                }
                drs_Report = Global_Var.table_TB.Select(Str_Export);
                // Report_Index is reset alongside each new drs_Report selection.
                Report_Index = 0;
                if (drs_Report.Count() <= 0)
                {
                    return;
                }
                Export_Report_Batch();
            }
            else if (Garnedor_conditionRadioButton.Checked)
            {
                bool Selected = false; 
                string Str_Export = Get_Garnedor_Export_Criteria(out Selected);
                if (!Selected)
                {
                    return;
                }
                drs_Report = Global_Var.joinGarnedorModelDataTable.Select(Str_Export);
                Report_Index = 0;
                if (drs_Report.Count() <= 0)
                {
                    return;
                }
                Export_Garnedor_Report_Batch();
            }
        }

        /// <summary>
        /// Sets the bar value to index and the label to index divided by Maximum, formatted with
        /// "P". For example, Maximum 40 and index 10 give 0.25, shown as 25 percent. Because
        /// callers pass the zero-based loop index, the last item shows (n-1)/n. The text is then
        /// drawn straight onto the progress bar's surface, so the next repaint of the bar clears
        /// it.
        /// </summary>
        private void Show_Progress_Content(String text, int index)
        {
            // Converting to double before dividing avoids integer division, which would show 0 for
            // every item before the last.
            double dMax = toolStripProgressBar1.Maximum;
            double dCur = index / dMax;
            // Value must not exceed Maximum. Init_Show_Process sets Maximum to the row count, and
            // loop indexes stay below it.
            toolStripProgressBar1.Value = index;
            toolStripStatusLabel2.Text = dCur.ToString("P");
            Graphics gr = toolStripProgressBar1.ProgressBar.CreateGraphics();
            Font f = new System.Drawing.Font("Arial", 10, System.Drawing.FontStyle.Bold);
            Brush b = System.Drawing.Brushes.Black;
            Rectangle r = toolStripProgressBar1.ProgressBar.ClientRectangle;
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            // The font, string format and graphics are disposed right after drawing because each
            // call creates new ones.
            gr.DrawString(text, f, b, r, sf);
            sf.Dispose();
            f.Dispose();
            gr.Dispose();
        }

        /// <summary>
        /// Must run before any Show_Progress_Content call, because it sets the bar's Maximum to
        /// count.
        /// </summary>
        private void Init_Show_Process(int count)
        {
            dataCompressor.UseWaitCursor = true;
            toolStripStatusLabel2.Visible = true;
            StopSearch.Visible = true;
            statusSearch.Focus();
            toolStripProgressBar1.Visible = true;
            toolStripProgressBar1.Maximum = count;
        }

        /// <summary>
        /// Reverses Init_Show_Process. Every batch path calls it, including the early return when
        /// the template is missing, so the progress UI is not left visible.
        /// </summary>
        private void Stop_Show_Process()
        {
            toolStripProgressBar1.Visible = false;
            dataCompressor.UseWaitCursor = false;
            toolStripStatusLabel2.Visible = false;
            StopSearch.Visible = false;
        }

        /// <summary>
        /// Selects rows whose 产品型号 is in lst, joining the names with "','". For example, ["A","B"]
        /// gives 产品型号 IN ('A','B'). It then runs the same per-row export loop as
        /// Export_Report_Batch.
        /// </summary>
        private void Export_Report_By_List(string[] lst)
        {
            drs_Report = Global_Var.table_TB.Select("产品型号 IN ('" + string.Join("','", lst) + "')");
            Init_Show_Process(drs_Report.Count());

            // Reset before the loop so that an earlier stop does not end this run.
            // StopSearch_Click sets the flag, and DoEvents lets that click be handled between
            // rows.
            IsStopSearch = false;
            for (int i = 0; i < drs_Report.Count(); i++)
            {
                if (IsStopSearch)
                {
                    break;
                }
                Application.DoEvents();
                string name = drs_Report[i]["产品型号"].ToString();
                string Ref = drs_Report[i]["冷媒"].ToString();
                String Frequency = drs_Report[i]["频率"].ToString();
                String Volt = drs_Report[i]["电压"].ToString();
                // The shared selection name and combo texts are set to this row's values before
                // Report_Export runs.
                Sel_Comp_Name = name;
                comFrequency.Text = Frequency;
                comRefList.Text = Ref;
                Report_Export(name, Ref, Frequency, Volt);
                Show_Progress_Content(name, i);
            }
            Stop_Show_Process();
            // The completion message and the Explorer window appear even when the run was stopped
            // early.
            MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Export_Specific_File"), "Information", System.Windows.Forms.MessageBoxButtons.OK);
            System.Diagnostics.Process.Start("explorer.exe", Global_Var.Report_Save_Path);
        }


        /// <summary>
        /// Exports one report per row of drs_Report, which ExportMulti_Click has already selected.
        /// </summary>
        private void Export_Report_Batch()
        {
            statusSearch.Focus();
            Init_Show_Process(drs_Report.Count());
            IsStopSearch = false;

            int Count = drs_Report.Count();
            for (int i = 0; i < drs_Report.Count(); i++)
            {
                if (IsStopSearch)
                {
                    break;
                }
                Application.DoEvents();
                string name = drs_Report[i]["产品型号"].ToString();
                string Ref = drs_Report[i]["冷媒"].ToString();
                String Frequency = drs_Report[i]["频率"].ToString();
                String Volt = drs_Report[i]["电压"].ToString();
                Sel_Comp_Name = name;
                comFrequency.Text = Frequency;
                comRefList.Text = Ref;
                Report_Export(name, Ref, Frequency, Volt);
                Show_Progress_Content(name, i);
            }
            Stop_Show_Process();
            MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Export_Specific_File"), "Information", System.Windows.Forms.MessageBoxButtons.OK);
            System.Diagnostics.Process.Start("explorer.exe", Global_Var.Report_Save_Path);
        }

        /// <summary>
        /// Only sets the flag. The running loop checks it at the start of each iteration, so the
        /// current item finishes first.
        /// </summary>
        private void StopSearch_Click(object sender, EventArgs e)
        {
            IsStopSearch = true;
        }

        private void tabToolMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tab index 2 is the only tab that shows the refrigerant state labels; every other tab
            // hides them.
            if (tabToolMain.SelectedIndex == 2)
            {
                refInformation.Visible = true;
                curTemperature.Visible = true;
                curPressure.Visible = true;
                curEnthalpy.Visible = true;
                curSpeVolume.Visible = true;
                currho.Visible = true;
                curEntropy.Visible = true;
                curQuality.Visible = true;
            }
            else
            {
                refInformation.Visible = false;
                curTemperature.Visible = false;
                curPressure.Visible = false;
                curEnthalpy.Visible = false;
                curSpeVolume.Visible = false;
                curEntropy.Visible = false;
                currho.Visible = false;
                curQuality.Visible = false;
            }
        }

        private void dataCompressor_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void 创建PH曲线ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmPH_Diagram frmPH = new frmPH_Diagram();
            frmPH.ShowDialog();
        }

        /// <summary>
        /// Exports the first selected list item. Subitems 3, 1 and 2 supply the refrigerant,
        /// frequency and voltage. TrimEnd with a character array removes any trailing 'H', 'z' or
        /// 'V' characters, so "50Hz" becomes "50" and "380V" becomes "380".
        /// </summary>
        private void ExportReport_Sel_Click(object sender, EventArgs e)
        {
            if (dataCompressor.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = dataCompressor.SelectedItems[0];
            Sel_Comp_Name = item.Text;
            // Load_Product_Accessories runs after Sel_Comp_Name is set and before the export.
            Load_Product_Accessories();
            Report_Export(item.Text, item.SubItems[3].Text.Trim(), item.SubItems[1].Text.TrimEnd("Hz".ToCharArray()), item.SubItems[2].Text.TrimEnd("V".ToCharArray()));
            MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Export_Specific_File"), "Information", System.Windows.Forms.MessageBoxButtons.OK);
            System.Diagnostics.Process.Start("explorer.exe", Global_Var.Report_Save_Path);
        }

        private void dataCompressor_MouseUp(object sender, MouseEventArgs e)
        {
            if (dataCompressor.SelectedItems.Count == 0)
            {
                return;
            }
            // An item with empty text does not open the menu.
            if (dataCompressor.SelectedItems[0].Text.Length <= 0)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                // The list's own ContextMenuStrip is cleared and contextMenuStrip3 is shown at the
                // cursor position relative to dataCompressor.
                dataCompressor.ContextMenuStrip = null;
                contextMenuStrip3.Show(dataCompressor, e.Location);
            }
        }

        private void 规格书保存路径ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderSelectDialog fsd = new FolderSelectDialog();
            fsd.Title = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Select_Save_Path");
            if (fsd.ShowDialog(Handle))
            {
                // The chosen folder becomes the report path for all exports and is persisted with
                // Write_Report_Save_Path.
                Global_Var.Report_Save_Path = fsd.FileName;
                Global_Var.Write_Report_Save_Path();
            }
        }

        private void menDeleteCurve_Click(object sender, EventArgs e)
        {
            Global_Var.ph_Diagram.Delete_Selected_Curve();
        }

        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Builds a matrix document for the currently selected compressor from Matrix_Temp.docx. It
        /// saves the document as .docx in the TEMP folder under LocalApplicationData, then converts
        /// that file to PDF twice: once into TEMP and once into Report_Save_Path. Temporary files
        /// are removed afterwards.
        /// </summary>
        private void meuPerMatrixSel_Click(object sender, EventArgs e)
        {
            Global_Var.Load_Report_Save_Path();
            string templateName = "Matrix_Temp.docx";

            string fileBaseName = "PerformanceParameterTable";
            // The relative File.Exists check and the path built next both resolve against the
            // current directory. If the template is missing, the method returns without a message.
            if (!File.Exists(templateName))
            {
                return;
            }
            String path = Environment.CurrentDirectory + "/" + templateName;
            Spire.Doc.Document doc = new Spire.Doc.Document();
            doc.LoadFromFile(path);
            Spire.Doc.Section section = doc.Sections[0];
            // The matrix is written into the template's first section, so the output keeps the
            // template's page setup.
            Add_Matrix_Table_Section(section, Sel_Comp_Name, comRefList.Text, comFrequency.Text, txtVolts.Text);
            string Comp_Name = Sel_Comp_Name;
            string Ref = comRefList.Text;
            string Volts = txtVolts.Text;
            string Frequency = comFrequency.Text;
            string pdfFileName = string.Empty;
            string docFileName = string.Empty;
            if (Dormevo_conditionRadioButton.Checked)
            {
                // The TEMP names use Sel_Comp_Name for Dormevo and current_GarnedorName for
                // Garnedor, with the converted refrigerant name placed directly before the base
                // name with no space.
                pdfFileName = Global_Var.LocalApplicationData + "/TEMP/" + Sel_Comp_Name + " " + Global_Var.Get_Ref_Name(comRefList.Text) + fileBaseName + ".pdf";
                docFileName = Global_Var.LocalApplicationData + "/TEMP/" + Sel_Comp_Name + " " + Global_Var.Get_Ref_Name(comRefList.Text) + fileBaseName + ".docx";
            }
            else if (Garnedor_conditionRadioButton.Checked)
            {
                pdfFileName = Global_Var.LocalApplicationData + "/TEMP/" + current_GarnedorName + " " + Global_Var.Get_Ref_Name(comRefList.Text) + fileBaseName + ".pdf";
                docFileName = Global_Var.LocalApplicationData + "/TEMP/" + current_GarnedorName + " " + Global_Var.Get_Ref_Name(comRefList.Text) + fileBaseName + ".docx";
            }
            ToPdfParameterList ppam = new ToPdfParameterList();
            ppam.IsEmbeddedAllFonts = true;
	    doc.SaveToFile(docFileName, Spire.Doc.FileFormat.Docx);

            doc.Close();
            Word2Pdf(docFileName, pdfFileName);

            // Makes sure the save folder exists before the second PDF conversion writes into it.
            CreateDirectoryOrFile(Global_Var.Report_Save_Path + "/");//创建文件目录

            string strReportName = string.Empty;
            if (Dormevo_conditionRadioButton.Checked)
            {
                // Example: compressor "M1", frequency 50, volts 380 and refrigerant name "X" give
                // "M1 50Hz-380V XPerformanceParameterTable.pdf" in the save folder.
                strReportName = Global_Var.Report_Save_Path + "/" + Comp_Name + " " + Frequency + "Hz-" + Volts + "V " + Global_Var.Get_Ref_Name(Ref) + fileBaseName + ".pdf";
            }
            else if (Garnedor_conditionRadioButton.Checked)
            {
                strReportName = Global_Var.Report_Save_Path + "/" + current_GarnedorName + " " + Frequency + "Hz-" + Volts + "V " + Global_Var.Get_Ref_Name(Ref) + fileBaseName + ".pdf";
            }

            Word2Pdf(docFileName, strReportName);
            Delete_Temp_File();
            MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Export_Specific_File"), "Information", System.Windows.Forms.MessageBoxButtons.OK);
            System.Diagnostics.Process.Start("explorer.exe", Global_Var.Report_Save_Path);
        }

        /// <summary>
        /// Same selection flow as ExportMulti_Click, but hands the rows to the merged matrix
        /// exporters instead of the per-row report export.
        /// </summary>
        private void meuPerMatrixMerge_Click(object sender, EventArgs e)
        {
            if (Dormevo_conditionRadioButton.Checked)
            {
                bool Selected = false; 
                string Str_Export = Get_Export_Criteria(out Selected);
                if (!Selected)
                {
                    return;
                }
                drs_Report = Global_Var.table_TB.Select(Str_Export);
                Report_Index = 0;
                if (drs_Report.Count() <= 0)
                {
                    return;
                }
                Export_Matrix_Batch();
            }
            else if (Garnedor_conditionRadioButton.Checked)
            {
                bool Selected = false;
                string Str_Export = Get_Garnedor_Export_Criteria(out Selected);
                if (!Selected)
                {
                    return;
                }
                drs_Report = Global_Var.joinGarnedorModelDataTable.Select(Str_Export);
                Report_Index = 0;
                if (drs_Report.Count() <= 0)
                {
                    return;
                }
                Export_Garnedor_Matrix_Batch();
            }
        }

        /// <summary>
        /// Merges every selected row into one document. The first row fills the template's first
        /// section and each later row gets a new section from AddSection. The whole batch becomes a
        /// single PerformanceParameterTable.pdf, which replaces any earlier file of that name in
        /// the save folder.
        /// </summary>
        private void Export_Matrix_Batch()
        {
            statusSearch.Focus();
            IsStopSearch = false;
            Init_Show_Process(drs_Report.Count());
            int Count = drs_Report.Count();
            Global_Var.Load_Report_Save_Path();
            string templateName = "Matrix_Temp.docx";

            string fileBaseName = "PerformanceParameterTable";
            if (!File.Exists(templateName))
            {
                // Hides the progress UI that Init_Show_Process has already shown before returning.
                Stop_Show_Process();
                return;
            }
            String path = Environment.CurrentDirectory + "/" + templateName;
            Spire.Doc.Document doc = new Spire.Doc.Document();
            doc.LoadFromFile(path);
            Spire.Doc.Section section;
            int nDoc = 0;
            for (int i = 0; i < drs_Report.Count(); i++)
            {
                if (IsStopSearch)
                {
                    break;
                }
                Application.DoEvents();
                string Frequency = drs_Report[i]["频率"].ToString();
                String Volt = drs_Report[i]["电压"].ToString();
                string Comp_Name = drs_Report[i]["产品型号"].ToString();
                string Ref = drs_Report[i]["冷媒"].ToString();
                Sel_Comp_Name = Comp_Name;
                comFrequency.Text = Frequency;
                comRefList.Text = Ref;
                // nDoc counts the sections filled. Since no row is skipped, it equals i, and only
                // the first row reuses the existing section.
                if (nDoc == 0)
                {
                    section = doc.Sections[0];
                }
                else
                {
                    section = doc.AddSection();
                }
                Add_Matrix_Table_Section(section, Comp_Name, Ref, Frequency, Volt);
                nDoc++;
                Show_Progress_Content(Comp_Name, i);
            }
            // This point is also reached after a stop, so the rows processed so far are still
            // saved and converted.
            string pdfFileName = Global_Var.LocalApplicationData + "/TEMP/" + fileBaseName + ".pdf";
            string docFileName = Global_Var.LocalApplicationData + "/TEMP/" + fileBaseName + ".docx";
            ToPdfParameterList ppam = new ToPdfParameterList();
            ppam.IsEmbeddedAllFonts = true;
	    doc.SaveToFile(docFileName, Spire.Doc.FileFormat.Docx);
            doc.Close();
            Word2Pdf(docFileName, pdfFileName);
            CreateDirectoryOrFile(Global_Var.Report_Save_Path + "/");//创建文件目录
            string strReportName = Global_Var.Report_Save_Path + "/" + fileBaseName + ".pdf";
            Word2Pdf(docFileName, strReportName);
            Delete_Temp_File();
            Stop_Show_Process();
            MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Export_Specific_File"), "Information", System.Windows.Forms.MessageBoxButtons.OK);
            System.Diagnostics.Process.Start("explorer.exe", Global_Var.Report_Save_Path);
        }

        /// <summary>
        /// Garnedor counterpart of Export_Matrix_Batch. Each row's BRAND is also stored in
        /// current_GarnedorName and shown as the progress text instead of the model name.
        /// </summary>
        private void Export_Garnedor_Matrix_Batch()
        {
            string Frequency;
            string Volt;
            string Comp_Name;
            string Ref;
            string BRAND = string.Empty;
            statusSearch.Focus();
            IsStopSearch = false;
            Init_Show_Process(drs_Report.Count());
            int Count = drs_Report.Count();
            Global_Var.Load_Report_Save_Path();
            string templateName = "Matrix_Temp.docx";
            string fileBaseName = "PerformanceParameterTable";
            if (!File.Exists(templateName))
            {
                Stop_Show_Process();
                return;
            }
            String path = Environment.CurrentDirectory + "/" + templateName;
            Spire.Doc.Document doc = new Spire.Doc.Document();
            doc.LoadFromFile(path);
            Spire.Doc.Section section;
            int nDoc = 0;
            for (int i = 0; i < drs_Report.Count(); i++)
            {
                if (IsStopSearch)
                {
                    break;
                }
                Application.DoEvents();
                Frequency = drs_Report[i]["频率"].ToString();
                Volt = drs_Report[i]["电压"].ToString();
                Comp_Name = drs_Report[i]["产品型号"].ToString();
                Ref = drs_Report[i]["冷媒"].ToString();
                BRAND = drs_Report[i]["BRAND"].ToString();
                Sel_Comp_Name = Comp_Name;
                // current_GarnedorName is left holding the brand of the last row processed.
                current_GarnedorName = BRAND;
                comFrequency.Text = Frequency;
                comRefList.Text = Ref;
                if (nDoc == 0)
                {
                    section = doc.Sections[0];
                }
                else
                {
                    section = doc.AddSection();
                }
                Add_Matrix_Table_Section(section, Comp_Name, Ref, Frequency, Volt);
                nDoc++;
                Show_Progress_Content(BRAND, i);
            }
            string pdfFileName = Global_Var.LocalApplicationData + "/TEMP/" + fileBaseName + ".pdf";
            string docFileName = Global_Var.LocalApplicationData + "/TEMP/" + fileBaseName + ".docx";
            ToPdfParameterList ppam = new ToPdfParameterList();
            ppam.IsEmbeddedAllFonts = true;
	    doc.SaveToFile(docFileName, Spire.Doc.FileFormat.Docx);
            doc.Close();
            Word2Pdf(docFileName, pdfFileName);
            CreateDirectoryOrFile(Global_Var.Report_Save_Path + "/");//创建文件目录
            string strReportName = Global_Var.Report_Save_Path + "/" + fileBaseName + ".pdf";
            Word2Pdf(docFileName, strReportName);
            Delete_Temp_File();
            Stop_Show_Process();
            MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Export_Specific_File"), "Information", System.Windows.Forms.MessageBoxButtons.OK);
            System.Diagnostics.Process.Start("explorer.exe", Global_Var.Report_Save_Path);
        }

        /// <summary>
        /// Reads model names from the first column of the first worksheet of a chosen .xlsx file
        /// and exports one report per name through Export_Report_By_List.
        /// </summary>
        private void ExportByFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel(*.xlsx)|*.xlsx";
            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            string PFileName = ofd.FileName;
            // Returns when the chosen file name has no extension.
            if (string.IsNullOrEmpty(Path.GetExtension(PFileName)))
            {
                return;
            }
            Workbook wb = new Workbook();
            wb.LoadFromFile(PFileName);
            Worksheet sheet = wb.Worksheets[0];

            // The range covers the sheet's used area from its first to its last row and column.
            CellRange sheetrange = sheet.Range[sheet.FirstRow, sheet.FirstColumn, sheet.LastRow, sheet.LastColumn];
            // Only column 0 of each exported row is kept, read as a string, and becomes the list
            // of model names.
            string[] lst = sheet.ExportDataTable(sheetrange, false, true).AsEnumerable().Select(d => d.Field<string>(0)).ToArray();
            for (int i = 0; i < lst.Count(); i++)
            {
            }
            Export_Report_By_List(lst);
        }

        private void dataCompressor_ColumnClick(object sender, ColumnClickEventArgs e)
        {
	    // Clicking one of columns 7 to 10 sorts by that column and flips the order between
	    // ascending and descending. Clicking any other column resets the sort to column 7
	    // ascending. The order flips even when a different column in that range is chosen.
	    if (e.Column >= 7 && e.Column <= 10)
            {
                lvwColumnSorter.SortColumn = e.Column;
                if (lvwColumnSorter.Order == System.Windows.Forms.SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            else
            {
                lvwColumnSorter.SortColumn = 7;
                lvwColumnSorter.Order = System.Windows.Forms.SortOrder.Ascending;
            }
            // Sort uses lvwColumnSorter, so its SortColumn and Order must be set first, as above.
            dataCompressor.Sort();
        }

        /// <summary>
        /// Copies the chosen standard condition into the te, tc, sh and sc fields, then
        /// recalculates with Update_Single_Condition. Show_Temp and Show_TD convert the
        /// temperatures and temperature differences, and each value is formatted with one decimal.
        /// A negative index, which means no selection, is ignored.
        /// </summary>
        private void comSTDCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combox = (ComboBox)sender;
            int nIndex = combox.SelectedIndex;
            if (nIndex < 0)
            {
                return;
            }
            // The combo box index is used directly as an index into Global_Var.STD_Conditions, so
            // both must list the conditions in the same order.
            txtTe.Text = Global_Var.Show_Temp(Global_Var.STD_Conditions[nIndex].te).ToString("0.0");
            txtTc.Text = Global_Var.Show_Temp(Global_Var.STD_Conditions[nIndex].tc).ToString("0.0");
            txtSH.Text = Global_Var.Show_TD(Global_Var.STD_Conditions[nIndex].sh).ToString("0.0");
            txtSC.Text = Global_Var.Show_TD(Global_Var.STD_Conditions[nIndex].sc).ToString("0.0");
            Update_Single_Condition();
        }

        /// <summary>
        /// Fills the same four values into textBox5 to textBox2 for the second condition panel.
        /// Unlike comSTDCondition_SelectedIndexChanged, it does not trigger a recalculation.
        /// </summary>
        private void cmdSTDConditions_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combox = (ComboBox)sender;
            int nIndex = combox.SelectedIndex;
            if (nIndex < 0)
            {
                return;
            }
            textBox5.Text = Global_Var.Show_Temp(Global_Var.STD_Conditions[nIndex].te).ToString("0.0");
            textBox4.Text = Global_Var.Show_Temp(Global_Var.STD_Conditions[nIndex].tc).ToString("0.0");
            textBox3.Text = Global_Var.Show_TD(Global_Var.STD_Conditions[nIndex].sh).ToString("0.0");
            textBox2.Text = Global_Var.Show_TD(Global_Var.STD_Conditions[nIndex].sc).ToString("0.0");
        }
    }
}
