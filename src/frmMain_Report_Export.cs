/*
 * Builds a compressor data-sheet PDF for one model, refrigerant and frequency, and returns whether
 * it was written. It finds the model's row in Global_Var.table_TB and the matching performance
 * rows in table_RT, and derives display strings from the dash-separated model name. It fills the
 * Var_ placeholders of a Word template loaded with Spire.Doc, then adds the performance table,
 * rated-point results and an envelope chart. The filled document is saved to a temporary folder
 * and converted to PDF, and Aspose.Pdf appends layout, wiring, schematic, accessory and, for one
 * platform, application pages before saving into Report_Save_Path. Each failure path returns false
 * without producing the final file, and several steps set shared fields (IsEVIMode, PR_Code,
 * rTemplate, Global_Var.EVI_Press_Logic, Temp_Evap, Temp_Cond, chart1) along the way.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.IO;
using Spire.Doc;
using Spire.Doc.Tables;
using System.Drawing;
using Spire.Doc.Documents;
using Aspose.Words;
using Aspose.Pdf;
using Spire.Pdf;
namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Returns false as soon as the model row, its performance rows, the template or one of the
        /// attached PDFs is missing, and true only after the merged PDF is saved. comp_name must
        /// split on '-' into at least three parts whose first part has at least three characters,
        /// otherwise the indexing and Substring calls below throw.
        /// </summary>
        private Boolean Report_Export(string comp_name, string refname, string fre,string volts)
        {

            // Reloads Report_Save_Path, which the final file name and folder path below are built
            // from.
            Global_Var.Load_Report_Save_Path();
            // Model and frequency must match exactly but the refrigerant only as a substring, so
            // several rows can match; only select_BR[0] is used from here on.
            string r_BR = "产品型号='" + comp_name + "'and 冷媒 like '%" + refname + "%'and 频率='" + fre + "'" ;
            DataRow[] select_BR = Global_Var.table_TB.Select(r_BR);
            // With no row, the message shows the filter text itself and the method stops before
            // any file is touched.
            if (select_BR.Count() <= 0)
            {
                MessageBox.Show(r_BR  + Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Content"),
                    Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Tiltle"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return false;
            }
            // The 数据编码 value links this row to its performance data in table_RT; the same code is
            // reused later as PR_Code.
            string rcode_BR = select_BR[0]["数据编码"].ToString();
            string r_RT = "数据编码='" + rcode_BR + "'";
            DataRow[] select_RT = Global_Var.table_RT.Select(r_RT);
            // A model with base data but no performance rows is rejected here, with comp_name in
            // the message.
            if (select_RT.Count() <= 0)
            {
                MessageBox.Show(comp_name + Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Content"),
                    Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Tiltle"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return false;
            }
            string filename_Dormevo = comp_name;
            string filename_Emb = comp_name;
            // Worked example: a name shaped like XFV12-A-101 gives mode_series XFV12,
            // platform_code A, mode_ext 101, app_code XF and app_code_3 XFV; the third letter of
            // mode_series (V here) drives injection type and EVI mode, and mode_ext picks the
            // fitting options.
            string[] mode = comp_name.Split('-');
            string mode_series = mode[0];
            string platform_code = mode[1];
            string mode_ext = mode[2];
            string app_code = mode_series.Substring(0, 2);
            string app_code_3 = mode_series.Substring(0, 3);
            string str_type = "";
            string str_weld = "";
            string str_sglass = "";
            string str_thermostat = "";
            double et_rated;
            double ct_rated;
            double sh_value_heat;
            double sc_value_heat;
            double et_hotiso;
            double ct_hotiso;
            double discharge_temp;
            string inj_en;
            string str_rpm = "";
            double disp_value=System.Convert.ToDouble(select_BR[0]["排气量"]);
            double disp_value_show = 0.0;
            et_rated = System.Convert.ToDouble(select_BR[0]["标况ET"]);
            ct_rated = System.Convert.ToDouble(select_BR[0]["标况CT"]);
            sh_value_heat = System.Convert.ToDouble(select_BR[0]["标况SH"]);
            sc_value_heat = System.Convert.ToDouble(select_BR[0]["标况SC"]);
            et_hotiso= System.Convert.ToDouble(select_BR[0]["HL_ET"]);
            ct_hotiso = System.Convert.ToDouble(select_BR[0]["HL_CT"]);
            discharge_temp = System.Convert.ToDouble(select_BR[0]["最大排温"]);
            inj_en = select_BR[0]["标况补气"].ToString();
            // Only 50 and 60 set a speed; any other frequency leaves str_rpm empty and the shown
            // displacement at 0.0. Example: a value of 20 at 50 Hz gives 20 × 2900 × 60 / 1000000
            // = 3.48, printed as 3.5.
            if (fre == "50")
            {

                disp_value_show = disp_value * 2900 * 60 / 1000000;
                str_rpm = "2900";
            }
            if (fre == "60")
            {
                str_rpm = "3500";
                disp_value_show = disp_value * 3500 * 60 / 1000000;
            }
            //Report Template Switch
            rTemplate = Global_Var.Get_Report_Template();
            // The template name is relative: it is checked with File.Exists against the current
            // directory and loaded from CurrentDirectory, and rTemplate.Suffix is reused for the
            // layout PDF name.
            string fileLoad = rTemplate.Template+".docx";

            /**Rename Tab**/
            if (rTemplate.Template == "Template_SP")
            {
                // Every X in the name becomes S, so both the printed name and the output file
                // names use the altered model name.
                filename_Emb = filename_Emb.Replace('X', 'S');
                filename_Dormevo = filename_Emb;
            }
            if (rTemplate.Template == "Garnedor_En")
            {
                // Uses the sixth cross-reference table: without a refrigerant the first DORMEVO
                // substring match wins; with one, only the part before the first '.' is matched
                // against REF. When nothing matches, the model name is kept unchanged.
                DataRow[] cross_rows;
                if (string.IsNullOrEmpty(refname))
                {
                    cross_rows = Global_Var.Data_Cross[5].data.Select("DORMEVO like '%" + filename_Emb + "%'");
                }
                else
                {
                    string[] spref = refname.Split('.');
                    cross_rows = Global_Var.Data_Cross[5].data.Select("DORMEVO like '%" + filename_Emb + "%' and REF like '%" + spref[0] + "%'");
                }
                if (cross_rows.Count() > 0)
                {
                    filename_Emb = cross_rows[0]["BRAND"].ToString();
                }
                filename_Dormevo = filename_Emb;
            }
            // XW and XD select the heating capacity label here, and the heating capacity and
            // adjusted COP output further down.
            if (app_code == "XW" || app_code == "XD")
            {
                str_type = Global_Var.Get_Dictionary_Resource(GetType(), "Str_Heating_Cap");
            }
            else
            {
                str_type = Global_Var.Get_Dictionary_Resource(GetType(), "Str_Cooling_Cap");
            }
            // Defaults for when no later rule applies; mode_ext values other than 100, 101, 103,
            // 107, 181 and 580 leave fitting, sight glass and thermostat empty.
            string str_inj = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            string str_fileSuffix = Global_Var.Get_Dictionary_Resource(GetType(), "Str_File_Suffix");
            //field value
            if (mode_series.Substring(2, 1) == "V")
            {
                // Within the V series, extensions 181 and 580 take the liquid-injection text;
                // every other V extension takes the vapour-injection text.
                if (mode_ext == "181" || mode_ext == "580")
                {
                    str_inj = Global_Var.Get_Dictionary_Resource(GetType(), "Str_LiqInj");
                }
                else
                {
                    str_inj = Global_Var.Get_Dictionary_Resource(GetType(), "Str_VaporInj");
                }
            }
            // EVI mode is on for third letter V or J, then cleared for extensions 181 and 580 in
            // line with the liquid-injection rule above; it is forced off again later for codes
            // other than XF and XC.
            IsEVIMode = false;
            if (mode_series.Substring(2, 1) == "V" || mode_series.Substring(2, 1) == "J")
            {
                IsEVIMode = true;
            }
            if(mode_ext=="181" || mode_ext == "580")
            {
                IsEVIMode = false;

            }
            // An L third letter also selects liquid injection; since the third letter is a single
            // character, this cannot overlap the V branch.
            if (mode_series.Substring(2, 1) == "L")
            {
                str_inj = Global_Var.Get_Dictionary_Resource(GetType(), "Str_LiqInj");
            }
            // Each listed extension sets all three option strings; 100 and 580 give identical
            // values, as do 101 and 181.
            if (mode_ext == "100") {
                str_weld = Global_Var.Get_Dictionary_Resource(GetType(), "Str_WeldFitting");
                str_sglass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            }
            if (mode_ext == "101") {
                str_weld = Global_Var.Get_Dictionary_Resource(GetType(), "Str_WeldFitting");
                str_sglass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_SightGlass");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            }
            if (mode_ext == "580")
            {
                str_weld = Global_Var.Get_Dictionary_Resource(GetType(), "Str_WeldFitting");
                str_sglass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            }
            if (mode_ext == "181") {
                str_weld = Global_Var.Get_Dictionary_Resource(GetType(), "Str_WeldFitting");
                str_sglass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_SightGlass");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            }
            if (mode_ext == "103") {
                str_weld = Global_Var.Get_Dictionary_Resource(GetType(), "Str_RotoLock");
                str_sglass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_SightGlass");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            }
            if (mode_ext == "107") {
                str_weld = Global_Var.Get_Dictionary_Resource(GetType(), "Str_RotoLock");
                str_sglass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_SightGlass");
                str_thermostat= Global_Var.Get_Dictionary_Resource(GetType(), "Str_Yes");
            }
            // A missing template returns false with no message, unlike the later file checks.
            if (!File.Exists(fileLoad))
            {
                return false;
            }
            Global_Var.EVI_Press_Logic = 1;
            
            string fileName = System.Environment.CurrentDirectory + "/" + fileLoad;
            Spire.Doc.Document doc = new Spire.Doc.Document();
            doc.LoadFromFile(fileName);
            // Rows whose 量产 value is exactly N get a diagonal, half-transparent red watermark; any
            // other value, including empty, gets none.
            if (select_BR[0]["量产"].ToString() == "N")
            {
                TextWatermark txtWatermark = new TextWatermark();
                txtWatermark.Text = Global_Var.Get_Dictionary_Resource(GetType(), "Str_UnderDevep");
                txtWatermark.FontSize = 80;
                txtWatermark.Color = System.Drawing.Color.FromArgb(128, 255, 0, 2);
                txtWatermark.Layout = Spire.Doc.Documents.WatermarkLayout.Diagonal;
                doc.Watermark = txtWatermark;
            }
            // Replace is called case-insensitive and not whole-word, so a placeholder name must
            // not appear inside another placeholder or in ordinary template text, or that text is
            // replaced too.
            doc.Replace("Var_MODE_NAME", filename_Dormevo, false, false);
            doc.Replace("Var_HP", select_BR[0]["匹数"].ToString(), false, false);
            doc.Replace("Var_CAP_TYPE", str_type, false, false);
            doc.Replace("Var_PWR_SUR", select_BR[0]["电制"].ToString(), false, false);
            doc.Replace("Var_RUN_CAP", select_BR[0]["运行电容"].ToString(), false, false);
            doc.Replace("Var_TESTV", fre+"Hz-"+ volts+"V", false, false);
            doc.Replace("Var_DBA", select_BR[0]["噪音"].ToString(), false, false);
            doc.Replace("Var_REF_NAME", Global_Var.Get_Ref_Name(refname), false, false);
            doc.Replace("Var_DISP_VALUE", disp_value_show.ToString("0.0"), false, false);
            // An empty value prints NA; otherwise the text is parsed and shown with two decimals,
            // e.g. 45 becomes 45.00.
            if (select_BR[0]["堵转电流"].ToString().Length > 0)
            {
                double LRA = System.Convert.ToDouble(select_BR[0]["堵转电流"].ToString());
                doc.Replace("Var_LRA", LRA.ToString("0.00"), false, false);
            }
            else
            {
                doc.Replace("Var_LRA", "NA", false, false);

            }
            doc.Replace("Var_LRV", select_BR[0]["最低运行电压"].ToString(), false, false);
            doc.Replace("Var_HRV", select_BR[0]["最高运行电压"].ToString(), false, false);
            // Same rule for maximum operating current, but with one decimal.
            if (select_BR[0]["最大运行电流"].ToString().Length <= 0)
            {
                doc.Replace("Var_MOC", "NA", false, false);
            }
            else
            {
                double MOC = System.Convert.ToDouble(select_BR[0]["最大运行电流"].ToString());
                doc.Replace("Var_MOC", MOC.ToString("0.0"), false, false);
            }
            doc.Replace("Var_RATE_RPM", str_rpm, false, false);
            doc.Replace("Var_MASS", select_BR[0]["压缩机重量"].ToString(), false, false);
            doc.Replace("Var_OIL_INFOR", select_BR[0]["润滑油型号"].ToString(), false, false);
            doc.Replace("Var_INIT_OIL", select_BR[0]["初次注油"].ToString(), false, false);
            doc.Replace("Var_RE_OIL", select_BR[0]["再次注油"].ToString(), false, false);
            doc.Replace("Var_LSV", select_BR[0]["最低启动电压"].ToString(), false, false);
            doc.Replace("Var_HET", select_BR[0]["HL_ET"].ToString(), false, false);
            doc.Replace("Var_HCT", select_BR[0]["HL_CT"].ToString(), false, false);
            doc.Replace("Var_RES12", select_BR[0]["端子电阻T12"].ToString(), false, false);
            doc.Replace("Var_RES23", select_BR[0]["端子电阻T23"].ToString(), false, false);
            doc.Replace("Var_RES31", select_BR[0]["端子电阻T31"].ToString(), false, false);
            doc.Replace("Var_PRESSH", select_BR[0]["最大排气压力"].ToString(), false, false);
            doc.Replace("Var_PRESSL", select_BR[0]["最大吸气压力"].ToString(), false, false);
            doc.Replace("Var_FITTING", str_weld, false, false);
            doc.Replace("Var_INJRCTION", str_inj, false, false);
            doc.Replace("Var_SG", str_sglass, false, false);
            doc.Replace("Var_TH", str_thermostat, false, false);
            doc.Replace("Var_RET", select_BR[0]["标况ET"].ToString(), false, false);
            doc.Replace("Var_RCT", select_BR[0]["标况CT"].ToString(), false, false);
            doc.Replace("Var_SH", select_BR[0]["标况SH"].ToString(), false, false);
            doc.Replace("Var_SC", select_BR[0]["标况SC"].ToString(), false, false);
            doc.Replace("Var_IPR", select_BR[0]["IPR打开压力"].ToString(), false, false);
            doc.Replace("Var_IPC", select_BR[0]["接线盒"].ToString(), false, false);
            doc.Replace("Var_InjEn", inj_en, false, false);
            // Certification values of two characters or fewer, including empty, are shown as a
            // slash.
            if (select_BR[0]["CE"].ToString().Length > 2)
            {
                doc.Replace("Var_CE", select_BR[0]["CE"].ToString(), false, false);

            }
            else
            {
                doc.Replace("Var_CE", "/", false, false);

            }
            if (select_BR[0]["CB"].ToString().Length > 2)
            {
                doc.Replace("Var_CB", select_BR[0]["CB"].ToString(), false, false);

            }
            else
            {
                doc.Replace("Var_CB", "/", false, false);
            }
            if (select_BR[0]["3C"].ToString().Length > 2)
            {
                doc.Replace("Var_CCC", select_BR[0]["3C"].ToString(), false, false);

            }
            else
            {
                doc.Replace("Var_CCC", "/", false, false);
            }
            if (select_BR[0]["UL"].ToString().Length > 2)
            {
                doc.Replace("Var_UL", select_BR[0]["UL"].ToString(), false, false);

            }
            else
            {
                doc.Replace("Var_UL", "/", false, false);
            }
            // PED is always printed as a slash.
            doc.Replace("Var_PED", "/", false, false);
            // Platforms 163平台, 150平台 and 190平台 get the Str_Protector_In label, all others
            // Str_Protector_Ex, each followed by a colon and the 保护器 value.
            if (select_BR[0]["平台名称"].ToString() == "163平台" || select_BR[0]["平台名称"].ToString() == "150平台" || select_BR[0]["平台名称"].ToString() == "190平台")
            {
                doc.Replace("Var_PROT", Global_Var.Get_Dictionary_Resource(GetType(), "Str_Protector_In") + ":" + select_BR[0]["保护器"].ToString(), false, false);
            }
            else
            {
                doc.Replace("Var_PROT", Global_Var.Get_Dictionary_Resource(GetType(), "Str_Protector_Ex") + ":" + select_BR[0]["保护器"].ToString(), false, false);
            }
            // Because select_RT was filtered on rcode_BR, PR_Code carries that same code; it is
            // stored in the form field before the envelope and the performance table are built
            // from it.
            PR_Code = select_RT[0]["数据编码"].ToString();
            Load_Run_Envelope(comp_name, refname, fre, PR_Code);
            Global_Var.EVI_Press_Logic = 1;
            Adding_Perfor_Table(doc, app_code, "数据编码='" + PR_Code + "'");
            // Process special status for the table layout
            Spire.Doc.Table table5 = doc.Sections[1].Tables[4] as Spire.Doc.Table;
            // Fixed widths target the fifth table of the template's second section, which must
            // exist or this throws: column 0 gets 50 points and every other column 38, then
            // AutoFit to contents runs over them.
            float cellwidth = 38;
            table5[0, 3].GetCellWidth();
            for (int r = 0; r < table5.DefaultColumnsNumber; r++)
            {
                for (int t = 0; t < table5.Rows.Count; t++)
                {
                    if (r == 0)
                        table5[t, r].SetCellWidth(50, CellWidthType.Point);
                    else
                        table5[t, r].SetCellWidth(cellwidth, CellWidthType.Point);
                }
            }
            table5.AutoFit(AutoFitBehaviorType.AutoFitToContents);
            //Put Notice value, tips for pressure switch or EVI
            string enots = "";
            // For XF, XR and XC, V models other than 181/580 get notes 4 and all others notes 1;
            // for any other code the same split gives notes 3 and notes 2.
            if (app_code == "XF" || app_code == "XR" || app_code == "XC")
            {
                if (mode_series.Substring(2, 1) == "V")
                {
                    if (mode_ext == "181" || mode_ext == "580")
                    {
                        enots = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes1");
                    }
                    else
                    {
                        enots = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes4");
                    }
                }
                else
                {
                    enots = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes1");
                }
            }
            else
            {
                if (mode_series.Substring(2, 1) == "V")
                {
                    if (mode_ext == "181" || mode_ext == "580")
                    {
                        enots = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes2");
                    }
                    else
                    {
                        enots = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes3");
                    }
                }
                else
                {
                    enots = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes2");
                }

            }
            doc.Replace("Var_ENOTES",
      enots, false, false);
            Global_Var.Condition_Result cal_result = new Global_Var.Condition_Result();
            if (Global_Var.EVI_Press_Logic == 2)
            {
                Global_Var.EVI_Press_Logic = 1;
            }
            Global_Var.EVI_Press_Logic = 1;
            // Only XF and XC run the rated calculation with EVI mode; other codes clear IsEVIMode,
            // which also turns EVI off for the HL calculation below. Both temperatures are shifted
            // by CtoK before the call.
            if (app_code == "XF" || app_code == "XC")
            {
                
                Global_Var.Cal_Single_Condition(refname, (et_rated + Global_Var.CtoK), (ct_rated + Global_Var.CtoK), sh_value_heat, sc_value_heat, 5.6, 5.6, 0.0, IsEVIMode, out cal_result);
            }
            else
            {
                IsEVIMode = false;
                Global_Var.Cal_Single_Condition(refname, (et_rated + Global_Var.CtoK), (ct_rated + Global_Var.CtoK), sh_value_heat, sc_value_heat, 5.6, 5.6, 0.0, false, out cal_result);
            }


            // The rated point is also stored in Global_Var before Create_Chart runs.
            Global_Var.Temp_Evap = et_rated + Global_Var.CtoK;
            Global_Var.Temp_Cond = ct_rated + Global_Var.CtoK;
            Create_Chart();

            string cop_str = "";
            string capa_str = "";
            // Heating codes show heating capacity and COP plus one, e.g. a cop of 2.85 prints
            // 3.85; other codes show cooling capacity and COP unchanged. Capacity and power are
            // rounded to whole numbers, current to one decimal.
            if (app_code == "XW" || app_code == "XD")
            {
                capa_str = cal_result.cap_heat.ToString("0");
                cop_str = (cal_result.cop+1.0).ToString("0.00");
            }
            else
            {
                capa_str = cal_result.cap_cool.ToString("0");
                cop_str = (cal_result.cop + 0.0).ToString("0.00");
            }
            doc.Replace("Var_CAP_VALUE", capa_str, false, false);
            doc.Replace("Var_COP", cop_str, false, false);
            doc.Replace("Var_PWR_INPUT", cal_result.power.ToString("0"), false, false);
            doc.Replace("Var_RLA", cal_result.amps.ToString("0.0"), false, false);
            Global_Var.Condition_Result cal_result_hot_iso = new Global_Var.Condition_Result();
            if (Global_Var.EVI_Press_Logic == 2)
            {
                Global_Var.EVI_Press_Logic = 1;
            }
            // Second calculation at the HL_ET/HL_CT point, using the same superheat and subcooling
            // as the rated one.
            Global_Var.Cal_Single_Condition(refname, (et_hotiso + Global_Var.CtoK), (ct_hotiso + Global_Var.CtoK), sh_value_heat, sc_value_heat, 5.6, 5.6, 0.0, IsEVIMode, out cal_result_hot_iso);
            // The title is set before the chart is pasted, so the image carries the possibly
            // renamed model.
            chart1.Titles[0].Text = Global_Var.Get_Dictionary_Resource(GetType(), "Envelope_Title_Text")+filename_Emb;
            Paste_Envelope_Chart(doc, discharge_temp);

            // The Word file and raw PDF share one base name in the TEMP folder: model name, a
            // space, refrigerant name and suffix; rawfile is what Word2Pdf is given as output and
            // is checked afterwards.
            string rawfile = Global_Var.LocalApplicationData + "/TEMP/" + filename_Emb + " " + Global_Var.Get_Ref_Name(refname) + str_fileSuffix + ".pdf";
            string wordfile = Global_Var.LocalApplicationData + "/TEMP/" + filename_Emb + " " + Global_Var.Get_Ref_Name(refname) + str_fileSuffix + ".docx";
            var saveParams = new Spire.Doc.ToPdfParameterList();
            saveParams.IsEmbeddedAllFonts = true;

            //Layout pdf
            string LayoutPath = System.Environment.CurrentDirectory + "/Layout/" + select_BR[0]["外形图"].ToString() + rTemplate.Suffix + ".pdf";
            // The application page is chosen by UI language: zh-Hans, zh-TW, or one default file
            // for every other language.
            string AppPath = "";
            switch (Global_Var.UI_Lang)
            {
                case "zh-Hans":
                    AppPath = System.Environment.CurrentDirectory + "/Layout/203-0006-00.pdf";
                    break;
                case "zh-TW":
                    AppPath = System.Environment.CurrentDirectory + "/Layout/203-0006-04.pdf";
                    break;
                default:
                    AppPath = System.Environment.CurrentDirectory + "/Layout/203-0006-01.pdf";
                    break;
            }

            // Layout, wiring and schematic PDFs are checked and opened before the Word document is
            // saved, so a missing one stops the method before any temporary file is written.
            if (!File.Exists(LayoutPath))
            {
                MessageBox.Show(LayoutPath + " is Not Exist");
                return false;
            }
            //Load The pdf
            Aspose.Pdf.Document PdfLayout = new Aspose.Pdf.Document(LayoutPath);
            //wiring Diagram pdf
            string wirePath = Get_Wiring_Diagram(comp_name);
            if (!File.Exists(wirePath))
            {
                MessageBox.Show(wirePath + " is Not Exist");
                return false;
            }
            Aspose.Pdf.Document PdfWire = new Aspose.Pdf.Document(wirePath);
            //System Schematic pdf
            string SyschPath = Get_System_Schematic(comp_name);
            if (!File.Exists(SyschPath))
            {
                MessageBox.Show(SyschPath + " is Not Exist");
                return false;
            }
            Aspose.Pdf.Document PdfSysch = new Aspose.Pdf.Document(SyschPath);
            // The docx must be saved and closed before Word2Pdf reads it.
            doc.SaveToFile(wordfile, Spire.Doc.FileFormat.Docx);
            doc.Close();
            Word2Pdf(wordfile, rawfile);

            // The folder path uses the first two letters of 应用代号; XF and XC both go under XF/ plus
            // the three-letter code, with -181 added for that extension, then platform letter,
            // refrigerant and platform name. Substring throws if 应用代号 is too short.
            string tempPath = Global_Var.Report_Save_Path + "/";
            string series_code = select_BR[0]["应用代号"].ToString().Substring(0, 2);
            if (series_code == "XF" || series_code == "XC")
            {
                series_code = "XF/";
                series_code += select_BR[0]["应用代号"].ToString().Substring(0, 3);
                if (mode_ext == "181")
                {
                    series_code += "-181";
                }
            }
            string platformpath = tempPath + series_code + "/" + platform_code.Substring(0, 1) + "/" + Global_Var.Get_Ref_Name(refname) + "/" + select_BR[0]["平台名称"].ToString() + "/";

           // Example: frequency 50 and volts 220 yield '<name> 50Hz-220V <refrigerant>(<匹数>)
           // <suffix>.pdf' directly in Report_Save_Path.
           string finalfile = Global_Var.Report_Save_Path + "/" + filename_Emb + " "+fre+ "Hz-"+ volts + "V " + Global_Var.Get_Ref_Name(refname) + "(" + select_BR[0]["匹数"].ToString() + ") " + str_fileSuffix + ".pdf";


            string acc_file = Global_Var.LocalApplicationData + "/TEMP/" + "acc.pdf";

            // The accessory PDF is read from acc_file in the TEMP folder once this call returns.
            Generate_Accessories_Pdf(comp_name);
            if (!File.Exists(rawfile))
            {
                MessageBox.Show(rawfile + " is Not Exist");
                return false;
            }
            if (!File.Exists(AppPath))
            {
                MessageBox.Show(AppPath + " is Not Exist");
                return false;
            }
            Aspose.Pdf.Document pdf_raw = new Aspose.Pdf.Document(rawfile);
            Aspose.Pdf.Document pdf_Accessory = new Aspose.Pdf.Document(acc_file);
            Aspose.Pdf.Document PdfApp = new Aspose.Pdf.Document(AppPath);
            // The Aspose license is applied after the documents are opened but before pages are
            // added and saved.
            Aspose.Pdf.License licenee = new Aspose.Pdf.License();
            licenee.SetLicense("Aspose.Total.lic");
            // Pages follow the data sheet in a fixed order: layout, wiring, schematic,
            // accessories, then the application page only for 238平台.
            pdf_raw.Pages.Add(PdfLayout.Pages);
            pdf_raw.Pages.Add(PdfWire.Pages);
            pdf_raw.Pages.Add(PdfSysch.Pages);
            pdf_raw.Pages.Add(pdf_Accessory.Pages);
            if(select_BR[0]["平台名称"].ToString()== "238平台")
                pdf_raw.Pages.Add(PdfApp.Pages);
            pdf_raw.Save(finalfile);
            // All six Aspose documents are disposed after the save, before temporary files are
            // deleted.
            pdf_raw.Dispose();
            pdf_Accessory.Dispose();
            PdfApp.Dispose();
            PdfLayout.Dispose();
            PdfWire.Dispose();
            PdfSysch.Dispose();
            //Delete ALL Temp File
            Delete_Temp_File();
            return true;
        }



    }
}
