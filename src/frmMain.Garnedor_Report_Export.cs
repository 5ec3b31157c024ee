/*
 * Builds a compressor specification PDF from a Word template and merges it with drawing PDFs,
 * alongside helpers for the refrigerant list and list headers. Report_Garnedor_Export finds the
 * model's row in Global_Var.table_TB by model, refrigerant and frequency, derives options from the
 * dash-separated model code, and fills the template's Var_ placeholders with Spire.Doc. It runs
 * two single-point calculations, one for the rated condition and one for the envelope condition,
 * and pastes the envelope chart. The filled document is saved to TEMP, converted to PDF, appended
 * with layout, wiring, schematic and accessory pages through Aspose.Pdf, and saved twice under
 * Report_Save_Path. Along the way it writes form fields such as rTemplate, PR_Code and IsEVIMode,
 * and Global_Var fields such as EVI_Press_Logic, Temp_Evap and Temp_Cond.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Data.OleDb;
using System.Drawing.Imaging;
using NLog.Filters;
using Spire.Doc.Fields;
using static System.Net.Mime.MediaTypeNames;
using Spire.Doc;
using Label = System.Windows.Forms.Label;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 导出性能报表
        /// </summary>
        /// <param name="comp_name"></param>
        /// <param name="refname"></param>
        /// <param name="fre"></param>
        /// <param name="volts"></param>
        /// <returns></returns>
        private bool
            Report_Garnedor_Export(string comp_name, string refname, string fre, string volts, string brandModelName)
        {
            // Loads Global_Var.Report_Save_Path, which the save folder and both final file names
            // are built from near the end.
            Global_Var.Load_Report_Save_Path();
            //判断所选工厂代码性能数据是否存在
            String strSqlSearch = "产品型号='" + comp_name + "'" + "and" + " 冷媒" + " like " + "'%" + refname + "%'" +
                                  "and" + " 频率=" + "'" + fre + "'";
            // Model and frequency must match exactly, but refname is matched with LIKE
            // '%refname%', so it can also hit a longer refrigerant name. When several rows match,
            // only dr00[0] supplies every value below.
            DataRow[] dr00 = Global_Var.table_TB.Select(strSqlSearch);
            // With no matching row, the message shows the filter text that failed, and the export
            // returns false before any file is touched.
            if (dr00.Count() <= 0)
            {
                MessageBox.Show(strSqlSearch + Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Content"),
                    Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Tiltle"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return false;
            }

            //查询对应编码的环境温度条件数据是否存在
            string strpr_code = dr00[0]["数据编码"].ToString();

            // The rating-condition table is keyed by the 数据编码 of the found row. Without a row
            // there, the performance table and envelope cannot be built, so the export stops here
            // too.
            DataRow[] dr02 = Global_Var.table_RT.Select("数据编码='" + strpr_code + "'");
            if (dr02.Count() <= 0)
            {
                MessageBox.Show(comp_name + Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Content"),
                    Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Tiltle"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return false;
            }


            string strInputCompName = comp_name;
            string strBrandModelName = comp_name;


            // comp_name must have at least three dash-separated parts and a first part of at least
            // three characters, or the indexing and Substring calls below throw. For example,
            // "XWV-150-103" gives app code "XWV", strAppCode "XW", third letter "V", platform
            // "150" and port "103".
            string[] ls_Result = strInputCompName.Split('-');
            string str_app_code = ls_Result[0];
            string str_platform_code = ls_Result[1];
            string str_port_code = ls_Result[2];
            string str_cap_type;
            string strAppCode = str_app_code.Substring(0, 2);
            string str_inj_type = "";

            string str_weld_fitting = "";
            string str_sight_glass = "";
            string str_thermostat = "";

            double dou_Std_EvapTemp = 0.0;
            double dou_Std_CondTemp = 0.0;
            double dou_Std_Superheat = 0.0;
            double dou_Std_Subcool = 0.0;

            double dou_Env_EvapTemp = 0.0;
            double dou_Env_CondTemp = 0.0;

            string str_InjEnHed = "";


            string strDisp = "";
            double dou_ActDisp = Convert.ToDouble(dr00[0]["排气量"]);
            double dou_Out_Disp = 0.0;


            dou_Std_EvapTemp = Convert.ToDouble(dr00[0]["标况ET"]); //L19
            dou_Std_CondTemp = Convert.ToDouble(dr00[0]["标况CT"]); //L20
            dou_Std_Superheat = Convert.ToDouble(dr00[0]["标况SH"]); //L21
            dou_Std_Subcool = Convert.ToDouble(dr00[0]["标况SC"]);
            dou_Env_EvapTemp = Convert.ToDouble(dr00[0]["HL_ET"]); //L23
            dou_Env_CondTemp = Convert.ToDouble(dr00[0]["HL_CT"]);
            double dou_MaxDisTemp = Convert.ToDouble(dr00[0]["最大排温"]);
            str_InjEnHed = dr00[0]["标况补气"].ToString();


            // Rated speed follows frequency: 50 uses 2900 and 60 uses 3500. Per-revolution
            // displacement is multiplied by speed times 60 and divided by 1,000,000; for example,
            // 20 at 50 Hz gives 20*2900*60/1000000 = 3.48. Any other frequency leaves strDisp
            // empty and dou_Out_Disp at zero.
            if (fre == "50")
            {
                dou_Out_Disp = dou_ActDisp * 2900 * 60 / 1000000;
                strDisp = "2900";
            }

            if (fre == "60")
            {
                strDisp = "3500";
                dou_Out_Disp = dou_ActDisp * 3500 * 60 / 1000000;
            }

            // The template name selects the .docx file, resolved against the current working
            // directory. Its Suffix is reused later for the layout drawing file name.
            rTemplate = Global_Var.Get_Report_Template();

            string fileLoad = rTemplate.Template + ".docx";
            //应用代号
            if ("Template_SP" == rTemplate.Template)
            {
                strBrandModelName = strBrandModelName.Replace('X', 'S');
                strInputCompName = strBrandModelName;
            }

            //应用代号
            strBrandModelName = brandModelName;
            // From here on both names equal brandModelName, so the Var_MODE_NAME placeholder, the
            // chart title and every output file name use the caller's brand model name.
            strInputCompName = brandModelName;

            // XW and XD codes are treated as heating models and every other code as cooling. The
            // same split later decides which capacity and COP are printed.
            if (strAppCode == "XW" || strAppCode == "XD")
            {
                str_cap_type = Global_Var.Get_Dictionary_Resource(GetType(), "Str_Heating_Cap");
            }
            else
            {
                str_cap_type = Global_Var.Get_Dictionary_Resource(GetType(), "Str_Cooling_Cap");
            }

            //产品类型
            str_inj_type = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None"); //全部改为矢量
            //文件名后缀
            string str_file_name_sufix = Global_Var.Get_Dictionary_Resource(GetType(), "Str_File_Suffix");
            // Injection text defaults to Str_None. A third letter of V gives liquid injection for
            // ports 181 and 580 and vapor injection otherwise, and a third letter of L gives
            // liquid injection.
            if (str_app_code.Substring(2, 1) == "V")
            {
                if (str_port_code == "181" || str_port_code == "580")
                {
                    str_inj_type = Global_Var.Get_Dictionary_Resource(GetType(), "Str_LiqInj");
                }
                else
                {
                    str_inj_type = Global_Var.Get_Dictionary_Resource(GetType(), "Str_VaporInj");
                }
            }

            // IsEVIMode is true for third letter V or J, but ports 181 and 580 turn it back off;
            // for example, a J model with port 580 ends false. The flag feeds both condition
            // calculations below.
            IsEVIMode = false;
            if (str_app_code.Substring(2, 1) == "V" || str_app_code.Substring(2, 1) == "J")
            {
                IsEVIMode = true;
            }

            if (str_port_code == "181" || str_port_code == "580")
            {
                IsEVIMode = false;
            }

            if (str_app_code.Substring(2, 1) == "L")
            {
                str_inj_type = Global_Var.Get_Dictionary_Resource(GetType(), "Str_LiqInj");
            }


            //配件法兰
            if (str_port_code == "100")
            {
                // Port code sets the fitting, sight glass and thermostat texts. Ports 100 and 580
                // have weld fittings only, 101 and 181 add a sight glass, 103 uses RotoLock with a
                // sight glass, and 107 also adds a thermostat. Any other port leaves all three as
                // empty strings in the report.
                str_weld_fitting = Global_Var.Get_Dictionary_Resource(GetType(), "Str_WeldFitting");
                str_sight_glass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            }

            if (str_port_code == "101")
            {
                str_weld_fitting = Global_Var.Get_Dictionary_Resource(GetType(), "Str_WeldFitting");
                str_sight_glass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_SightGlass");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            }

            if (str_port_code == "580")
            {
                str_weld_fitting = Global_Var.Get_Dictionary_Resource(GetType(), "Str_WeldFitting");
                str_sight_glass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            }

            if (str_port_code == "181")
            {
                str_weld_fitting = Global_Var.Get_Dictionary_Resource(GetType(), "Str_WeldFitting");
                str_sight_glass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_SightGlass");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            }

            if (str_port_code == "103")
            {
                str_weld_fitting = Global_Var.Get_Dictionary_Resource(GetType(), "Str_RotoLock");
                str_sight_glass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_SightGlass");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            }

            if (str_port_code == "107")
            {
                str_weld_fitting = Global_Var.Get_Dictionary_Resource(GetType(), "Str_RotoLock");
                str_sight_glass = Global_Var.Get_Dictionary_Resource(GetType(), "Str_SightGlass");
                str_thermostat = Global_Var.Get_Dictionary_Resource(GetType(), "Str_Yes");
            }

            // If the template file is missing, the export returns false without a message.
            if (!File.Exists(fileLoad))
            {
                return false;
            }

            Global_Var.EVI_Press_Logic = 1;
            string str_Path;
            str_Path = System.Environment.CurrentDirectory + "/" + fileLoad;
            Spire.Doc.Document document = new Spire.Doc.Document();
            // The template is loaded through an absolute path built from the current directory,
            // which points at the same file checked above.
            document.LoadFromFile(str_Path);
            // Rows whose 量产 is "N" get a large diagonal, semi-transparent text watermark across
            // the document.
            if (dr00[0]["量产"].ToString() == "N")
            {
                TextWatermark watermark = new TextWatermark();
                watermark.Text = Global_Var.Get_Dictionary_Resource(GetType(), "Str_UnderDevep");
                watermark.FontSize = 80;
                watermark.Color = System.Drawing.Color.FromArgb(128, 255, 00, 02);
                watermark.Layout = Spire.Doc.Documents.WatermarkLayout.Diagonal;
                document.Watermark = watermark;
            }

            // Each Replace substitutes every occurrence, ignoring case and not requiring whole
            // words. A new placeholder whose text begins with an existing placeholder's text would
            // therefore be partly overwritten, so placeholder names must stay distinct.
            document.Replace("Var_MODE_NAME", strBrandModelName, false, false); //应用代号
            document.Replace("Var_HP", dr00[0]["匹数"].ToString(), false, false); //压缩机匹数
            document.Replace("Var_CAP_TYPE", str_cap_type, false, false); //冷暖类型
            document.Replace("Var_PWR_SUR", dr00[0]["电制"].ToString(), false, false
            ); //压缩机电制
            document.Replace("Var_RUN_CAP", dr00[0]["运行电容"].ToString(), false, false
            ); //压缩机运行电容
            document.Replace("Var_TESTV", fre + "Hz-" + volts + "V", false, false); //额定电压和频率

            document.Replace("Var_DBA", dr00[0]["噪音"].ToString(), false, false); //噪音数据
            document.Replace("Var_REF_NAME", Global_Var.Get_Ref_Name(refname), false, false); //冷媒类型

            // Displacement is printed with one decimal, so 3.48 becomes "3.5".
            document.Replace("Var_DISP_VALUE", dou_Out_Disp.ToString("0.0"), false, false);
            // An empty locked-rotor current prints "NA". Otherwise the value must parse as a
            // number and is shown with two decimals, so "45.6" becomes "45.60".
            if (dr00[0]["堵转电流"].ToString().Length > 0)
            {
                var dou_val = Convert.ToDouble(dr00[0]["堵转电流"].ToString());
                document.Replace("Var_LRA", dou_val.ToString("0.00"), false, false);
            }
            else
            {
                document.Replace("Var_LRA", "NA", false, false);
            }


            document.Replace("Var_LRV", dr00[0]["最低运行电压"].ToString(), false, false);
            document.Replace("Var_HRV", dr00[0]["最高运行电压"].ToString(), false, false);

            // Maximum running current follows the same empty-means-NA rule but with one decimal,
            // so "12.34" becomes "12.3".
            if (dr00[0]["最大运行电流"].ToString().Length <= 0)
            {
                document.Replace("Var_MOC", "NA", false, false);
            }
            else
            {
                var maxRunCurrent = Convert.ToDouble(dr00[0]["最大运行电流"].ToString());
                document.Replace("Var_MOC", maxRunCurrent.ToString("0.0"), false, false);
            }

            document.Replace("Var_RATE_RPM", strDisp, false, false);
            document.Replace("Var_MASS", dr00[0]["压缩机重量"].ToString(), false, false);
            document.Replace("Var_OIL_INFOR", dr00[0]["润滑油型号"].ToString(), false, false);
            document.Replace("Var_INIT_OIL", dr00[0]["初次注油"].ToString(), false, false);
            document.Replace("Var_RE_OIL", dr00[0]["再次注油"].ToString(), false, false);
            document.Replace("Var_LSV", dr00[0]["最低启动电压"].ToString(), false, false);

            // Envelope and rated temperatures are printed as stored text, while the same columns
            // were parsed to doubles above for the calculations.
            document.Replace("Var_HET", dr00[0]["HL_ET"].ToString(), false, false);
            document.Replace("Var_HCT", dr00[0]["HL_CT"].ToString(), false, false);
            document.Replace("Var_RES12", dr00[0]["端子电阻T12"].ToString(), false, false);
            document.Replace("Var_RES23", dr00[0]["端子电阻T23"].ToString(), false, false);
            document.Replace("Var_RES31", dr00[0]["端子电阻T31"].ToString(), false, false);
            document.Replace("Var_PRESSH", dr00[0]["最大排气压力"].ToString(), false, false);
            document.Replace("Var_PRESSL", dr00[0]["最大吸气压力"].ToString(), false, false);
            document.Replace("Var_FITTING", str_weld_fitting, false, false);
            document.Replace("Var_INJRCTION", str_inj_type, false, false);
            document.Replace("Var_SG", str_sight_glass, false, false);
            document.Replace("Var_TH", str_thermostat, false, false);

            document.Replace("Var_RET", dr00[0]["标况ET"].ToString(), false, false);
            document.Replace("Var_RCT", dr00[0]["标况CT"].ToString(), false, false);
            document.Replace("Var_SH", dr00[0]["标况SH"].ToString(), false, false);
            document.Replace("Var_SC", dr00[0]["标况SC"].ToString(), false, false);
            document.Replace("Var_IPR", dr00[0]["IPR打开压力"].ToString(), false, false);
            document.Replace("Var_IPC", dr00[0]["接线盒"].ToString(), false, false);
            document.Replace("Var_InjEn", str_InjEnHed, false, false);

            // A certification value is printed only when it has more than two characters. Shorter
            // values, including an empty cell, print "/", so "NA" gives "/".
            if (dr00[0]["CE"].ToString().Length > 2) document.Replace("Var_CE", dr00[0]["CE"].ToString(), false, false);
            else document.Replace("Var_CE", "/", false, false);

            if (dr00[0]["CB"].ToString().Length > 2) document.Replace("Var_CB", dr00[0]["CB"].ToString(), false, false);
            else document.Replace("Var_CB", "/", false, false);

            if (dr00[0]["3C"].ToString().Length > 2)
                document.Replace("Var_CCC", dr00[0]["3C"].ToString(), false, false);
            else document.Replace("Var_CCC", "/", false, false);

            if (dr00[0]["UL"].ToString().Length > 2) document.Replace("Var_UL", dr00[0]["UL"].ToString(), false, false);
            else document.Replace("Var_UL", "/", false, false);

            document.Replace("Var_PED", "/", false, false);


            // Platforms 163平台, 150平台 and 190平台 use the Str_Protector_In label and all others
            // Str_Protector_Ex, each followed by a colon and the 保护器 value.
            if (dr00[0]["平台名称"].ToString() == "163平台" || dr00[0]["平台名称"].ToString() == "150平台" ||
                dr00[0]["平台名称"].ToString() == "190平台")
            {
                document.Replace("Var_PROT",
                    Global_Var.Get_Dictionary_Resource(GetType(), "Str_Protector_In") + ":" +
                    dr00[0]["保护器"].ToString(), false, false);
            }
            else
            {
                document.Replace("Var_PROT",
                    Global_Var.Get_Dictionary_Resource(GetType(), "Str_Protector_Ex") + ":" +
                    dr00[0]["保护器"].ToString(), false, false);
            }

            // PR_Code takes the 数据编码 of the rating-condition row, which equals strpr_code because
            // that row was selected by it. comRefList_SelectedIndexChanged also writes this field.
            PR_Code = dr02[0]["数据编码"].ToString();

            // The envelope for this model, refrigerant and frequency is loaded before the
            // performance table and chart are built from the same code.
            Load_Run_Envelope(comp_name, refname, fre, PR_Code);

            Global_Var.EVI_Press_Logic = 1;
            Adding_Perfor_Table(document, strAppCode, "数据编码='" + PR_Code + "'");

            //表格自动列宽
            Spire.Doc.Table table = document.Sections[1].Tables[4] as Spire.Doc.Table;
            // Widths are set on the fifth table of the second section, so the template must keep
            // at least that many sections and tables or the indexing throws. The first column gets
            // 50 points and each other column 38, and then AutoFit resizes the table to its
            // content.
            Single width = 38;
            Single WidthPerRow = table[0, 3].GetCellWidth();
            for (int j = 0; j < table.DefaultColumnsNumber; j++)
            {
                for (int n = 0; n < table.Rows.Count; n++)
                {
                    if (j == 0)
                    {
                        table[n, j].SetCellWidth(50, Spire.Doc.CellWidthType.Point);
                    }
                    else
                    {
                        table[n, j].SetCellWidth(width, Spire.Doc.CellWidthType.Point);
                    }
                }
            }

            table.AutoFit(Spire.Doc.AutoFitBehaviorType.AutoFitToContents);

            var EnNotesString = "";
            // XF, XR and XC use Notes1, or Notes4 for a V model whose port is neither 181 nor 580.
            // Other codes use Notes2, or Notes3 in that same V case.
            if (strAppCode == "XF" || strAppCode == "XR" || strAppCode == "XC")
            {
                if (str_app_code.Substring(2, 1) == "V")
                {
                    if (str_port_code == "181" || str_port_code == "580")
                    {
                        EnNotesString = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes1");
                    }
                    else
                    {
                        EnNotesString = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes4");
                    }
                }
                else
                {
                    EnNotesString = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes1");
                }
            }
            else
            {
                if (str_app_code.Substring(2, 1) == "V")
                {
                    if (str_port_code == "181" || str_port_code == "580")
                    {
                        EnNotesString = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes2");
                    }
                    else
                    {
                        EnNotesString = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes3");
                    }
                }
                else
                {
                    EnNotesString = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes2");
                }
            }

            document.Replace("Var_ENOTES", EnNotesString, false, false);

            //计算单点工况值
            Global_Var.Condition_Result conditionResult = new Global_Var.Condition_Result();
            if (Global_Var.EVI_Press_Logic == 2)
            {
                Global_Var.EVI_Press_Logic = 1;
            }

            Global_Var.EVI_Press_Logic = 1;
            // Temperatures are stored in Celsius and passed with Global_Var.CtoK added. Only XF
            // and XC keep the EVI flag; other codes clear IsEVIMode here, so the envelope-point
            // calculation further down also runs without it.
            if (strAppCode == "XF" || strAppCode == "XC")
            {
                Global_Var.Cal_Single_Condition(refname, dou_Std_EvapTemp + Global_Var.CtoK, dou_Std_CondTemp + Global_Var.CtoK,
                    dou_Std_Superheat, dou_Std_Subcool,
                    5.6, 5.6, 0, IsEVIMode, out conditionResult); //一个EIVMode
            }
            else
            {
                IsEVIMode = false;
                Global_Var.Cal_Single_Condition(refname, dou_Std_EvapTemp + Global_Var.CtoK, dou_Std_CondTemp + Global_Var.CtoK,
                    dou_Std_Superheat, dou_Std_Subcool,
                    5.6, 5.6, 0, false, out conditionResult); //一个EIVMode
            }

            // The rated evaporating and condensing temperatures are stored in Global_Var, in the
            // same offset form, before the chart is created.
            Global_Var.Temp_Evap = dou_Std_EvapTemp + Global_Var.CtoK;
            Global_Var.Temp_Cond = dou_Std_CondTemp + Global_Var.CtoK;

            Create_Chart();
            String strCapVal;
            String strCapCop;
            // Heating codes print cap_heat and a COP one higher than the computed cop, so 2.85
            // becomes "3.85". Cooling codes print cap_cool and cop unchanged. Capacity and power
            // are rounded to whole numbers, and amps to one decimal.
            if (strAppCode == "XW" || strAppCode == "XD")
            {
                strCapVal = conditionResult.cap_heat.ToString("0");
                strCapCop = (conditionResult.cop + 1).ToString("0.00");
            }
            else
            {
                strCapVal = conditionResult.cap_cool.ToString("0");
                strCapCop = (conditionResult.cop + 0).ToString("0.00");
            }

            document.Replace("Var_CAP_VALUE", strCapVal, false, false);

            document.Replace("Var_COP", strCapCop, false, false);

            document.Replace("Var_PWR_INPUT", conditionResult.power.ToString("0"), false, false);
            document.Replace("Var_RLA", conditionResult.amps.ToString("0.0"), false, false);


            // The second point uses the HL_ET and HL_CT temperatures together with the rated
            // superheat and subcooling.
            Global_Var.Condition_Result conditionResult_Env = new Global_Var.Condition_Result();
            if (Global_Var.EVI_Press_Logic == 2)
            {
                Global_Var.EVI_Press_Logic = 1;
            }

            //计算环境温度条件工况值
            Global_Var.Cal_Single_Condition(refname, dou_Env_EvapTemp + Global_Var.CtoK, dou_Env_CondTemp + Global_Var.CtoK,
                dou_Std_Superheat, dou_Std_Subcool, 5.6, 5.6, 0, IsEVIMode,
                out conditionResult_Env); //一个EIVMode


            // Both branches give the same title, since strInputCompName equals brandModelName by
            // now. With neither button checked, the title keeps its previous text.
            if (Dormevo_conditionRadioButton.Checked==true)
            {
                chart1.Titles[0].Text = Global_Var.Get_Dictionary_Resource(GetType(), "Envelope_Title_Text") +
                                        strInputCompName;
            }
            else if (Garnedor_conditionRadioButton.Checked==true)
            {
                chart1.Titles[0].Text = Global_Var.Get_Dictionary_Resource(GetType(), "Envelope_Title_Text") +
                                        brandModelName;
            }
            // The chart is pasted after its title is set and before the Word document is saved,
            // and the maximum discharge temperature is passed along with it.
            Paste_Envelope_Chart(document, dou_MaxDisTemp);

            string filePath = String.Empty;
            string tempDocPath=string.Empty;
            // Intermediate .docx and .pdf names go under LocalApplicationData/TEMP and are built
            // from the model name, refrigerant name and localized suffix. Both branches produce
            // identical names.
            if (Dormevo_conditionRadioButton.Checked==true)
            {
                 filePath = Global_Var.LocalApplicationData + "/TEMP/" +
                          strInputCompName + " " +
                          Global_Var.Get_Ref_Name(refname) + str_file_name_sufix + ".pdf";

                 tempDocPath = Global_Var.LocalApplicationData + "/TEMP/" +
                                      strInputCompName + " " +
                                      Global_Var.Get_Ref_Name(refname) + str_file_name_sufix + ".docx";
            }
            else if(Garnedor_conditionRadioButton.Checked==true)
            {
                 filePath = Global_Var.LocalApplicationData + "/TEMP/" +
                          strBrandModelName + " " + Global_Var.Get_Ref_Name(refname) + str_file_name_sufix + ".pdf";

                 tempDocPath = Global_Var.LocalApplicationData + "/TEMP/" +
                                strBrandModelName + " " + Global_Var.Get_Ref_Name(refname) + str_file_name_sufix + ".docx";

            }
           

            ToPdfParameterList parameterList = new ToPdfParameterList();
            parameterList.IsEmbeddedAllFonts = true;


            //添加外形图
            string strLayout_Path =
                System.Environment.CurrentDirectory + "/Layout/" + dr00[0]["外形图"].ToString() + rTemplate.Suffix +
                ".pdf";


            // The layout drawing path above comes from the 外形图 column plus the template suffix.
            // The parts list PDF is chosen by UI language: one file for zh-Hans, one for zh-TW,
            // and a default for any other language.
            string strAccePath = "";
            //部件清单
            switch (Global_Var.UI_Lang)
            {
                case "zh-Hans":
                    strAccePath =  System.Environment.CurrentDirectory + "/Layout/" + "203-0006-00.pdf";
                    break;
                case "zh-TW":
                    strAccePath = System.Environment.CurrentDirectory + "/Layout/" + "203-0006-04.pdf";
                    break;
                default:
                    strAccePath =  System.Environment.CurrentDirectory + "/Layout/" + "203-0006-01.pdf";
                    break;
            }


            // Each source PDF is checked and opened before the Word document is saved. A missing
            // layout, wiring diagram or system schematic therefore stops the export with a
            // message, and no report file is written.
            if (!File.Exists(strLayout_Path))
            {
                MessageBox.Show(strLayout_Path + " is Not Exist");
                return false;
            }

            Aspose.Pdf.Document pDocument = new Aspose.Pdf.Document(strLayout_Path);


            string wdiPath = Get_Wiring_Diagram(comp_name);
            if (!File.Exists(wdiPath))
            {
                MessageBox.Show(wdiPath + " is Not Exist");
                return false;
            }

            Aspose.Pdf.Document pWiDocument = new Aspose.Pdf.Document(wdiPath);


            string sypPath = Get_System_Schematic(comp_name);
            if (!File.Exists(sypPath))
            {
                MessageBox.Show(sypPath + " is Not Exist");
                return false;
            }

            Aspose.Pdf.Document psyDocument = new Aspose.Pdf.Document(sypPath);

            // The filled template must be saved as .docx before Word2Pdf converts it into
            // filePath, which is opened again below for merging.
            document.SaveToFile(tempDocPath, FileFormat.Docx);
            document.Close();


            Word2Pdf(tempDocPath, filePath);

            string saveFilePath = Global_Var.Report_Save_Path + "/";
            // The save folder is based on the 应用代号 column. XF and XC both go under "XF/" plus
            // their first three characters, with "-181" added for port 181; other codes use their
            // first two characters. For example, "XCV" with port 181 gives "XF/XCV-181".
            string strSaveCode = dr00[0]["应用代号"].ToString().Substring(0, 2);
            if (strSaveCode == "XF" || strSaveCode == "XC")
            {
                strSaveCode = "XF/";

                strSaveCode = strSaveCode + dr00[0]["应用代号"].ToString().Substring(0, 3);

                if (str_port_code == "181")
                {
                    strSaveCode = strSaveCode + "-181";
                }
            }

            // The full folder is Report_Save_Path/code/first platform character/refrigerant/平台名称/,
            // and CreateDirectoryOrFile creates the whole chain.
            saveFilePath = saveFilePath + strSaveCode + "/";
            saveFilePath = saveFilePath + str_platform_code.Substring(0, 1) + "/";
            saveFilePath = saveFilePath + Global_Var.Get_Ref_Name(refname) + "/";
            saveFilePath = saveFilePath + dr00[0]["平台名称"].ToString() + "/";
            CreateDirectoryOrFile(saveFilePath);

            string saveFileName = string.Empty;
            string saveFinalName = string.Empty;

            // saveFileName sits directly in Report_Save_Path and saveFinalName in the categorized
            // folder. Both carry frequency, voltage, refrigerant name and 匹数 in parentheses before
            // the suffix.
            if (Dormevo_conditionRadioButton.Checked==true)
            {
                 saveFileName = Global_Var.Report_Save_Path + "/" +
                              strInputCompName + " " + fre + "Hz-" + volts + "V " +
                              Global_Var.Get_Ref_Name(refname) +
                              "(" + dr00[0]["匹数"].ToString() + ") " + str_file_name_sufix + ".pdf";

                 saveFinalName = saveFilePath + strInputCompName + " " + fre + "Hz-" + volts + "V " +
                                   Global_Var.Get_Ref_Name(refname) +
                                   "(" + dr00[0]["匹数"].ToString() + ") " + str_file_name_sufix + ".pdf";
            }
            else if(Garnedor_conditionRadioButton.Checked==true)
            {
                 saveFileName = Global_Var.Report_Save_Path + "/" +
                              strBrandModelName + " " + fre + "Hz-" + volts + "V " +
                              Global_Var.Get_Ref_Name(refname) +
                              "(" + dr00[0]["匹数"].ToString() + ") " + str_file_name_sufix + ".pdf";

                 saveFinalName = saveFilePath + strBrandModelName + " " + fre + "Hz-" + volts + "V " +
                                   Global_Var.Get_Ref_Name(refname) +
                                   "(" + dr00[0]["匹数"].ToString() + ") " + str_file_name_sufix + ".pdf";
            }


            string fileAccPath = Global_Var.LocalApplicationData + "/TEMP/" + "acc.pdf";
            // acc.pdf in TEMP is opened only after Generate_Accessories_Pdf(comp_name) has run.
            Generate_Accessories_Pdf(comp_name);

            if (!File.Exists(filePath))
            {
                MessageBox.Show(filePath + " is Not Exist");
                return false;
            }

            if (!File.Exists(strAccePath))
            {
                MessageBox.Show(strAccePath + " is Not Exist");
                return false;
            }

            Aspose.Pdf.Document cDocument = new Aspose.Pdf.Document(filePath);
            Aspose.Pdf.Document aDocument = new Aspose.Pdf.Document(fileAccPath);
            Aspose.Pdf.Document strAccDocument = new Aspose.Pdf.Document(strAccePath);


            Aspose.Pdf.License license = new Aspose.Pdf.License();
            license.SetLicense("Aspose.Total.lic");

            // After the specification pages come the layout, the wiring diagram, the system
            // schematic and the accessories, with the parts list added only for 238平台.
            cDocument.Pages.Add(pDocument.Pages);
            cDocument.Pages.Add(pWiDocument.Pages);
            cDocument.Pages.Add(psyDocument.Pages);
            cDocument.Pages.Add(aDocument.Pages);
            if (dr00[0]["平台名称"].ToString() == "238平台")
            {
                cDocument.Pages.Add(strAccDocument.Pages);
            }

            // The merged PDF is saved to both locations before any source document is disposed.
            cDocument.Save(saveFileName);
            cDocument.Save(saveFinalName);
            cDocument.Dispose();
            aDocument.Dispose();
            strAccDocument.Dispose();
            pDocument.Dispose();
            pWiDocument.Dispose();
            psyDocument.Dispose();

            //清空temp文件夹**.docx文件
            Delete_Temp_File();

            // The TEMP cleanup just before this return deletes acc.pdf and the intermediate .docx
            // and .pdf files, so it has to stay after the saves and disposals above.
            return true;
        }

        //清空temp文件夹**.docx文件
        private void Delete_Temp_File()
        {
            // Deletes each .docx and .pdf entry in TEMP, comparing extensions case-sensitively.
            // Attributes are reset to Normal first because File.Delete fails on read-only files.
            // The folder must exist, or listing it throws.
            string filepath = Global_Var.LocalApplicationData + "/TEMP/";
            DirectoryInfo d = new DirectoryInfo(filepath);
            foreach (FileSystemInfo fsinfo in d.GetFileSystemInfos())
            {
                if (fsinfo.Extension == ".docx" || fsinfo.Extension == ".pdf")
                {
                    File.SetAttributes(filepath + fsinfo.Name, FileAttributes.Normal);
                    File.Delete(filepath + fsinfo.Name);
                }
            }
        }

        /// <summary>
        /// Directory.CreateDirectory also creates each missing parent, so one call builds the whole
        /// nested save path.
        /// </summary>
        private static void CreateDirectoryOrFile(string newDirectoryName)
        {
            if (!Directory.Exists(newDirectoryName))
                Directory.CreateDirectory(newDirectoryName);
        }


        private void 输出技术规格书ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Repeats the export's lookup for the selected refrigerant, using Sel_Comp_Name and the
        /// selected frequency, and returns silently when no row matches. Otherwise it updates
        /// PR_Code and the envelope, and stores Sel_Ref_Name before Load_PH_Diagram is called with
        /// it.
        /// </summary>
        private void comRefList_SelectedIndexChanged(object sender, EventArgs e)
        {
            { 
                ///载入温度条件值
                string sqlr = "产品型号='" + Sel_Comp_Name + "'and 冷媒 like'%" + comRefList.Text + "%'and 频率='" +
                              comFrequency.Text + "'";
                DataRow[] dr = Global_Var.table_TB.Select(sqlr);
                if (dr.Count() <= 0)
                {
                    return;
                }

                PR_Code = dr[0]["数据编码"].ToString();
                Load_Run_Envelope(Sel_Comp_Name, comRefList.Text, comFrequency.Text, PR_Code);
                Sel_Ref_Name = comRefList.Text;
                Load_PH_Diagram(Sel_Ref_Name);
            }
        }

        /// <summary>
        /// 设置状态参数列表头
        /// </summary>
        private void Set_PHInfor_Header()
        {
            //主列信息
            listPHInfor.Columns.Clear();

            // Nine columns are added in a fixed order: state point, description, temperature and
            // pressure with the current unit names, enthalpy, volume, density, entropy and
            // quality. Units are placed after a line break in the header text.
            listPHInfor.Columns.Add(Global_Var.Get_Dictionary_Resource(GetType(), "str_StatePoint"), 20,
                HorizontalAlignment.Center);
            listPHInfor.Columns.Add(Global_Var.Get_Dictionary_Resource(GetType(), "str_Description"), 150,
                HorizontalAlignment.Center);
            listPHInfor.Columns.Add(Global_Var.Get_Dictionary_Resource(GetType(), "str_Temp") + "\n(" +
                                    Global_Var.Units_Temp + ")", 50, HorizontalAlignment.Center);
            listPHInfor.Columns.Add(Global_Var.Get_Dictionary_Resource(GetType(), "str_Press") + "\n(" +
                                    Global_Var.Units_Press + ")", 50, HorizontalAlignment.Center);

            listPHInfor.Columns.Add(Global_Var.Get_Dictionary_Resource(GetType(), "str_Enthalpy") + "\n(kJ/kg)", 50,
                HorizontalAlignment.Center);

            listPHInfor.Columns.Add(Global_Var.Get_Dictionary_Resource(GetType(), "str_Volume"), 50,
                HorizontalAlignment.Center);
            listPHInfor.Columns.Add(Global_Var.Get_Dictionary_Resource(GetType(), "str_Density") + "\n(kg/m3)", 50,
                HorizontalAlignment.Center);

            listPHInfor.Columns.Add(Global_Var.Get_Dictionary_Resource(GetType(), "str_Entropy") + "\n(kJ/kg-K)", 50,
                HorizontalAlignment.Center);
            listPHInfor.Columns.Add(Global_Var.Get_Dictionary_Resource(GetType(), "Str_Quality"), 50,
                HorizontalAlignment.Center);

            // Resizing to header size replaces the widths passed above.
            listPHInfor.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// 设置输出结果列表头
        /// </summary>
        private void Set_Result_Header()
        {
            // With radioButton1 checked, both columns get cooling captions; otherwise they get
            // heating captions. The capacity caption also shows Global_Var.Units_Power.
            if (radioButton1.Checked == true)
            {
                colCapacity.Text = Global_Var.Get_Dictionary_Resource(GetType(), "Str_Cooling_Cap") + "(" +
                                   Global_Var.Units_Power + ")";
            }
            else
            {
                colCapacity.Text = Global_Var.Get_Dictionary_Resource(GetType(), "Str_Heating_Cap") + "(" +
                                   Global_Var.Units_Power + ")";
            }

            if (radioButton1.Checked == true)
            {
                colCop.Text = Global_Var.Get_Dictionary_Resource(GetType(), "Str_CoolingCOP");
            }
            else
            {
                colCop.Text = Global_Var.Get_Dictionary_Resource(GetType(), "Str_HeatingCOP");
            }
        }
    }
}
