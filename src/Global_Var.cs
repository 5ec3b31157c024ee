/*
 * Holds the program's shared state as static fields and the routines that fill and use it.
 * Copy_App_Data must run first: it sets LocalApplicationData, and every Load_/Write_ config method
 * builds its path from it. The loaders then fill the unit, condition, EVI, template and database
 * fields. Cal_Single_Condition combines the polynomial coefficients in A_P, A_C and A_V with
 * REFPROP saturation and state calls to compute one operating point. The Show_/Save_ helpers
 * convert between the stored units (K, MPa, W, kg/s) and the display units named in the Units_
 * strings.
 */
using REFPROP;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Workbook = Spire.Xls.Workbook;
namespace OBVIZA
{
    /// <summary>
    /// Every member is static, so all forms share one copy of each value; a change made by one
    /// loader is seen by every later caller.
    /// </summary>
    public class Global_Var
    {
        /// <summary>
        /// Filled by Load_Database from the CSV files of the same names; every column holds strings
        /// or DBNull.
        /// </summary>
        public static DataTable table_TB = new System.Data.DataTable();
        public static System.Data.DataTable table_RT = new System.Data.DataTable();
        public static System.Data.DataTable table_AC = new System.Data.DataTable();
        public static System.Data.DataTable table_BIN = new System.Data.DataTable();
        public static System.Data.DataTable table_EXV = new System.Data.DataTable();
        public static System.Data.DataTable table_Tube = new System.Data.DataTable();

        /// <summary>
        /// Built by Load_Database from table_TB and the sixth cross-reference table after the
        /// Cross_ files are sorted.
        /// </summary>
        public static System.Data.DataTable joinGarnedorModelDataTable = new System.Data.DataTable();

        /// <summary>
        /// Read by Show_Temp, Save_Temp, Show_TD and Save_TD; a value matching none of their
        /// branches makes them return 0.
        /// </summary>
        public static string Units_Temp = "";  // 温度单位，支持 K, C, F, R
        public static string Units_Press = "";  // 压力单位，支持 Pa, kPa, MPa, bar,mmHg 
        public static string Units_Power = "";    // 功率单位，支持 W, kW, Btu/Hour, Btu/Min, Btu/Sec, H.P.
        public static string Units_MassF = "";   // 质量流量单位，支持 g/s, kg/s, kg/h, lb/h 
        public static string Last_Version = "";
        public static string Down_load_Path = "";
        /// <summary>
        /// Show_Pressure and Save_Pressure subtract or add one standard atmosphere only when this
        /// is "G".
        /// </summary>
        public static string Press_Type = "";//绝压（A）表压（G）

        public static double Temp_Evap = 0;      // 蒸发温度
        public static double Temp_Cond = 0;      // 冷凝温度
        public static double Temp_SH = 0;        // 吸气过热度
        public static double Temp_SC = 0;        // 排液过冷度
        public static double Temp_RG = 0;        // 回热回油问题
        public static double Temp_Liq = 0;       // 排液温度
        public static double Temp_Dis = 0;       // 排气温度
        public static double Temp_Dew = 0;       // 吸气温度
        /// <summary>
        /// Inj_SH and Inj_TD are saved and loaded as the last two lines of Condition.config.
        /// </summary>
        public static double Inj_SH = 0;
        public static double Inj_TD = 0;
        public static double Inj_SIT = 0;
        public static double Inj_Press = 0;
        public static double Inj_MF = 0;
        public static double Inj_Cap = 0;

        /// <summary>
        /// The three starts are 6, 16 and 26, ten apart, the same as the ten entries of each
        /// coefficient array.
        /// </summary>
        public static int ColStart_P = 6;                     // 开始列，功率
        public static int ColStart_C = ColStart_P + 10;       // 开始列，电流
        public static int ColStart_V = ColStart_C + 10;       // 开始列，排量

        public static double Press_Evap = 0;     // 蒸发压力
        public static double Press_Cond = 0;     // 冷凝压力
        public static double MassFlow = 0;       // 制冷剂质量流量
        public static double Power_Input = 0;    // 压缩机输入功率
        public static double Cap_Cool = 0;       // 制冷量
        public static double Cop_Cool = 0;       // 制冷COP
        public static double Cap_Heat = 0;       // 制热量
        public static double Cop_Heat = 0;       // 制热COP

        /// <summary>
        /// Get_Envelope_By_Name resets both deltas to 5.0 whenever it loads an envelope,
        /// overwriting values read from Condition.config.
        /// </summary>
        public static double Delta_Te = 5.0;       // 扫掠范围蒸发温度差
        public static double Delta_Tc = 5.0;       // 扫掠范围冷凝温度差
        public static bool ConstSH = true;       // 定SH
        public static bool CalByTemp = true;     // 定TE TC

        public static double H_Liq = 0;          // 排液焓值
        public static double H_Suc = 0;          // 吸气焓值
        public static double H_Delta = 0;         // 吸气焓差
        public static double H_Dis = 0;          // 排气焓值
        public static double Isen = 0;           // 等熵

        public static double Density_Liq = 0;    // 排液密度
        public static double Density_Suc = 0;    // 吸气密度
        public static double Density_Dis = 0;    // 排气密度

        /// <summary>
        /// Index order: constant, te, te², te³, te·tc, te·tc², te²·tc, tc, tc², tc³, with te and tc
        /// in °C, as used by the Get_Compressor_ methods.
        /// </summary>
        public static double[] A_P = new double[10];      // 经验公式系数，功率
        public static double[] A_C = new double[10];      // 经验公式系数，电流
        public static double[] A_V = new double[10];      // 经验公式系数，排量

        public static Color[] RgnColor = new Color[10];  // 系列色彩

        /// <summary>
        /// Cal_Single_Condition handles only 0, 1 and 2; any other value leaves p_evi and sit_evi
        /// at zero.
        /// </summary>
        public static int EVI_Press_Logic = 0;  // 中压计算方式
        /// <summary>
        /// Compared against EVI_UPPER_STREAM (0) in Cal_Single_Condition and against
        /// EVI_DOWN_STREAM (1) in Get_StatePoints_By_Name.
        /// </summary>
        public static int EVI_EXV_Logic = 0;    // EXV位置

        public static string Report_Save_Path = "";  // 报告保存路径

        /// <summary>
        /// Set by Copy_App_Data; until then it is null and every config path built from it begins
        /// with "/config".
        /// </summary>
        public static string LocalApplicationData;
        public static PH_Diagram ph_Diagram;
        /// <summary>
        /// The three curves hold parallel lists (DataX, DataY, DataLabels) filled by
        /// Load_PH_StatePoints and searched by Get_StatePoints_By_Name.
        /// </summary>
        public static PH_Curve Points_EVI_None;
        public static PH_Curve Points_EVI_Up;
        public static PH_Curve Points_EVI_Down;
        /// <summary>
        /// Filled by Get_Message_Dictionary and read by Get_Dictionary_Resource; it must be
        /// assigned a dictionary before either runs.
        /// </summary>
        public static Dictionary<string, string> Msg_Dict;

        /// <summary>
        /// Load_STD_Conditions sets only Name, te and tc (converted to K), sh and sc; the remaining
        /// fields keep their default of 0.
        /// </summary>
        public struct Condition_Pts
        {
            public string Name;
            public double te;
            public double tc;
            public double sh;
            public double sc;
            public double cap_cool;
            public double power;
            public double amps;
            public double massf;
            public double volf;
            public double inj_p;
            public double inj_m;
        }
        /// <summary>
        /// Reads "Language.res" from the working directory. The lang value only decides whether any
        /// messages load: the messages come from the Messages/Message nodes beside the matching
        /// Language element, under the same parent.
        /// </summary>
        public static void Get_Message_Dictionary(string lang)
        {
            try
            {
                if (File.Exists("Language.res"))
                {
                    XmlTextReader xmlReader = new XmlTextReader("Language.res");
                    xmlReader.XmlResolver = null;
                    XmlDocument doc = new XmlDocument();
                    doc.Load(xmlReader);
                    // The language code is placed directly inside the XPath literal, so a value
                    // containing a quote changes the query.
                    string xPath = "Resource/Language[@Lange='" + lang + "']";
                    XmlNode root = doc.DocumentElement.SelectSingleNode(xPath);
                    if (root != null)
                    {
                        // Selecting from ParentNode means the same message list is read whichever
                        // Language element matched.
                        XmlNodeList mList = root.ParentNode.SelectNodes("Messages/Message");
                        foreach (XmlNode item in mList)
                        {
                            XmlNode name = item.SelectSingleNode("@Name");
                            XmlNode value = item.SelectSingleNode("@Text");
                            string n = name.InnerText;
                            string v = value.InnerText;
                            // Dictionary.Add throws on a repeated Name; the catch below then shows
                            // the error and leaves the dictionary holding only the messages added
                            // before the duplicate.
                            if (name != null)
                                Msg_Dict.Add(name.InnerText, value.InnerText);
                        }
                    }
                    xmlReader.Close();
                    xmlReader.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any read or parse error ends loading and is shown to the user; the method
                // returns normally.
                MessageBox.Show(ex.Message, "Information", MessageBoxButtons.OK);
            }
        }
        /*********************************************************************************************/
        /*  计算典型工况点功耗曲线                                                                   */
        /*********************************************************************************************/
        public static double Get_Compressor_Power(double et, double ct)
        {
            double res;
            double tet, tct;

            // et and ct arrive in kelvin; the fitted polynomial works in °C, so both are shifted
            // by 273.15 first.
            tet = K2C(et);
            tct = K2C(ct);

            // Example: et = 273.15 K and ct = 313.15 K give tet = 0 and tct = 40, so every te term
            // drops out and the result is A_P[0] + 40·A_P[7] + 1600·A_P[8] + 64000·A_P[9].
            double e_Power = A_P[0] +
                             A_P[1] * tet +
                             A_P[2] * Math.Pow(tet, 2) +
                             A_P[3] * Math.Pow(tet, 3) +
                             A_P[4] * tet * tct +
                             A_P[5] * tet * Math.Pow(tct, 2) +
                             A_P[6] * Math.Pow(tet, 2) * tct +
                             A_P[7] * tct +
                             A_P[8] * Math.Pow(tct, 2) +
                             A_P[9] * Math.Pow(tct, 3);
            res = e_Power;

            return res;
        }
        /*********************************************************************************************/
        /*  计算典型工况点电流曲线                                                                   */
        /*********************************************************************************************/
        public static double Get_Compressor_Current(double et, double ct)
        {
            double res;
            double tet, tct;

            // Same kelvin-to-°C shift as the power curve; the coefficient order of A_C matches A_P
            // term for term.
            tet = K2C(et);
            tct = K2C(ct);

            double e_Amps = A_C[0] +
                              A_C[1] * tet +
                              A_C[2] * Math.Pow(tet, 2) +
                              A_C[3] * Math.Pow(tet, 3) +
                              A_C[4] * tet * tct +
                              A_C[5] * tet * Math.Pow(tct, 2) +
                              A_C[6] * Math.Pow(tet, 2) * tct +
                              A_C[7] * tct +
                              A_C[8] * Math.Pow(tct, 2) +
                              A_C[9] * Math.Pow(tct, 3);
            res = e_Amps;
            return res;
        }
        /*********************************************************************************************/
        /*  计算典型工况点排量曲线                                                                   */
        /*********************************************************************************************/
        public static double Get_Compressor_VF(double et, double ct)
        {
            double res;
            double tet, tct;

            tet = K2C(et);
            tct = K2C(ct);

            // Cal_Single_Condition multiplies this value by suction density and divides by 3600 to
            // get mass flow.
            double e_Volf = A_V[0] +
                              A_V[1] * tet +
                              A_V[2] * Math.Pow(tet, 2) +
                              A_V[3] * Math.Pow(tet, 3) +
                              A_V[4] * tet * tct +
                              A_V[5] * tet * Math.Pow(tct, 2) +
                              A_V[6] * Math.Pow(tet, 2) * tct +
                              A_V[7] * tct +
                              A_V[8] * Math.Pow(tct, 2) +
                              A_V[9] * Math.Pow(tct, 3);
            res = e_Volf;

            return res;
        }
        /*********************************************************************************************/
        /*  写语言配置                                                                        */
        /*********************************************************************************************/
        public static void Write_Lang_Config()
        {
            // Overwrites system.lang with the single line UI_Lang; Load_Lang_Config reads it back.
            StreamWriter fs = new StreamWriter(LocalApplicationData + "/config/system.lang");
            fs.WriteLine(UI_Lang);
            fs.Close();
        }

        /*********************************************************************************************/
        /*  获取P-h图上的点                                             */
        /*********************************************************************************************/
        public static Point Get_StatePoints_By_Name(bool isEVI, int EVILogic, string ptName)
        {
            // Returned unchanged as (0,0) when no label matches ptName, so callers cannot tell a
            // missing label from a real origin point.
            Point pt = new Point(0, 0);
            if (isEVI)
            {
                // With EVI on, EVILogic 1 selects the downstream curve and every other value
                // selects the upstream curve; the first label equal to ptName wins.
                if (EVILogic == EVI_DOWN_STREAM)
                {
                    for (int i = 0; i < Points_EVI_Down.DataX.Count; i++)
                    {

                        if (Points_EVI_Down.DataLabels[i] == ptName)
                        {

                            pt.X = Points_EVI_Down.DataX[i];
                            pt.Y = Points_EVI_Down.DataY[i];
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < Points_EVI_Up.DataX.Count; i++)
                    {

                        if (Points_EVI_Up.DataLabels[i] == ptName)
                        {

                            pt.X = Points_EVI_Up.DataX[i];
                            pt.Y = Points_EVI_Up.DataY[i];
                            break;
                        }
                    }

                }

            }
            else
            {
                for (int i = 0; i < Points_EVI_None.DataX.Count; i++)
                {

                    if (Points_EVI_None.DataLabels[i] == ptName)
                    {

                        pt.X = Points_EVI_None.DataX[i];
                        pt.Y = Points_EVI_None.DataY[i];
                        break;
                    }
                }
            }

            return pt;
        }

        /*********************************************************************************************/
        /*  加载P-h图参数工                                             */
        /*********************************************************************************************/
        public static void Load_PH_StatePoints()
        {
            // The lists are recreated on every call, so reloading replaces earlier points instead
            // of appending to them.
            Points_EVI_None.DataX = new List<int>();
            Points_EVI_None.DataY = new List<int>();
            Points_EVI_None.DataLabels = new List<string>();

            Points_EVI_Up.DataX = new List<int>();
            Points_EVI_Up.DataY = new List<int>();
            Points_EVI_Up.DataLabels = new List<string>();

            Points_EVI_Down.DataX = new List<int>();
            Points_EVI_Down.DataY = new List<int>();
            Points_EVI_Down.DataLabels = new List<string>();

            // Each EVI_NONE, EVI_UP or EVI_DOWN element stores points as attributes: the attribute
            // name is the label and the value is "x,y".
            string fileName = Global_Var.LocalApplicationData + "/config/PHStatePoints.xml";
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(fileName);
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "EVI_NONE")
                    {
                        bool isempty = reader.IsEmptyElement;
                        int attCount = reader.AttributeCount;
                        // A label and its X and Y are added at the same index, which keeps the
                        // three lists parallel for Get_StatePoints_By_Name.
                        if (attCount > 0)
                        {
                            for (int i = 0; i < attCount; i++)
                            {
                                reader.MoveToAttribute(i);
                                Points_EVI_None.DataLabels.Add(reader.Name);
                                string[] strbuf;
                                // Convert.ToInt16 limits each coordinate to -32768..32767; a value
                                // without a comma throws at strbuf[1] and ends the load through
                                // the catch.
                                strbuf = reader.Value.Split(',');
                                Points_EVI_None.DataX.Add(Convert.ToInt16(strbuf[0]));
                                Points_EVI_None.DataY.Add(Convert.ToInt16(strbuf[1]));
                            }
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.Element && reader.Name == "EVI_UP")
                    {
                        bool isempty = reader.IsEmptyElement;
                        int attCount = reader.AttributeCount;
                        if (attCount > 0)
                        {
                            for (int i = 0; i < attCount; i++)
                            {
                                reader.MoveToAttribute(i);
                                Points_EVI_Up.DataLabels.Add(reader.Name);
                                string[] strbuf;
                                strbuf = reader.Value.Split(',');

                                Points_EVI_Up.DataX.Add(Convert.ToInt16(strbuf[0]));
                                Points_EVI_Up.DataY.Add(Convert.ToInt16(strbuf[1]));
                            }
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.Element && reader.Name == "EVI_DOWN")
                    {
                        bool isempty = reader.IsEmptyElement;
                        int attCount = reader.AttributeCount;
                        if (attCount > 0)
                        {
                            for (int i = 0; i < attCount; i++)
                            {
                                reader.MoveToAttribute(i);
                                Points_EVI_Down.DataLabels.Add(reader.Name);
                                string[] strbuf;
                                strbuf = reader.Value.Split(',');
                                Points_EVI_Down.DataX.Add(Convert.ToInt16(strbuf[0]));
                                Points_EVI_Down.DataY.Add(Convert.ToInt16(strbuf[1]));
                            }
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement ||
                        reader.NodeType == XmlNodeType.XmlDeclaration)//<?xml...>
                        continue;
                    else if (reader.NodeType == XmlNodeType.None)//什么都不做
                        return;
                    else
                        continue;
                }
                return;
            }
            catch (Exception ex)
            {
                // The error is only shown; lists already filled keep the points read before the
                // failure.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Erro",
                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Question);
                return;
            }
            finally
            {
                reader.Close();
            }

        }

        /************************************************************************************************************************/
        /*                                                                                                                      */
        /*                                                                                                                      */
        /* 获取CheckedListBox控件Check的计数                                                                                    */
        /*                                                                                                                      */
        /*                                                                                                                      */
        /************************************************************************************************************************/
        public static int getCheckedItemsCount(CheckedListBox list)
        {

            int count = 0;
            for (int i = 0; i < list.Items.Count; i++)
            {
                // Only fully Checked items count; Indeterminate items are left out.
                if (list.GetItemCheckState(i) == CheckState.Checked)
                    count++;
            }

            return count;
        }

        /*********************************************************************************************/
        /*  读报告保存路径配置                                                                        */
        /*********************************************************************************************/
        public static void Load_Report_Save_Path()
        {
            // OpenText throws if ReportPath.config is absent; the file is expected to exist after
            // Copy_App_Data.
            FileInfo t = new FileInfo(LocalApplicationData + "/config/ReportPath.config");
            StreamReader sr = t.OpenText();
            string line;
            if ((line = sr.ReadLine()) != null)
                Report_Save_Path = line;

            // An empty first line, or a saved folder that no longer exists, falls back to
            // LocalApplicationData + "/DOC", which Copy_App_Data creates.
            if (Report_Save_Path.Length <= 0)
            {
                Report_Save_Path = LocalApplicationData + "/DOC";
            }

            if (!Directory.Exists(Report_Save_Path))
            {
                Report_Save_Path = LocalApplicationData + "/DOC";
            }
            sr.Close();
        }

        /*********************************************************************************************/
        /*  写报告保存路径配置                                                                        */
        /*********************************************************************************************/
        public static void Write_Report_Save_Path()
        {
            // Writes the current path as the file's only line, replacing earlier contents.
            StreamWriter fs = new StreamWriter(LocalApplicationData + "/config/ReportPath.config");
            fs.WriteLine(Report_Save_Path);
            fs.Close();
        }
        /*********************************************************************************************/
        /*  读取是否显示规划产品优化                                                                        */
        /*********************************************************************************************/
        public static bool ShowModelPublic = false;
        /// <summary>
        /// The three flags are stored as three lines of ModelVis.config, in the order Public, Dev,
        /// Obs.
        /// </summary>
        public static bool ShowModelDev = false;
        public static bool ShowModelObs = false;

        public static void Load_Model_Shown()
        {
            FileInfo t = new FileInfo(LocalApplicationData + "/config/ModelVis.config");
            StreamReader sr = t.OpenText();

            // Convert.ToBoolean on a null string returns false, so a file with fewer than three
            // lines leaves the missing flags false.
            ShowModelPublic = Convert.ToBoolean(sr.ReadLine());
            ShowModelDev = Convert.ToBoolean(sr.ReadLine());
            ShowModelObs = Convert.ToBoolean(sr.ReadLine());

            sr.Close();
        }

        /*********************************************************************************************/
        /*  写模型可见性参数                                                                        */
        /*********************************************************************************************/
        public static void Write_Model_Shown()
        {
            // Line order must match Load_Model_Shown, which reads the flags back by position.
            StreamWriter fs = new StreamWriter(LocalApplicationData + "/config/ModelVis.config");
            fs.WriteLine(ShowModelPublic.ToString());
            fs.WriteLine(ShowModelDev.ToString());
            fs.WriteLine(ShowModelObs.ToString());
            fs.Close();
        }

        /*********************************************************************************************/
        /*  加载标准工况配置                                                                         */
        /*********************************************************************************************/
        public static List<Condition_Pts> STD_Conditions = new List<Condition_Pts>(); // 配置的标准工况点

        /// <summary>
        /// STD_Conditions is not cleared first, so a second call appends every condition again.
        /// </summary>
        public static void Load_STD_Conditions()
        {
            FileInfo t = new FileInfo(LocalApplicationData + "/config/STDConditions.config");
            string line;
            string[] strbuf;
            Condition_Pts cp;
            StreamReader sr = t.OpenText();
            while ((line = sr.ReadLine()) != null)
            {
                strbuf = line.Split(',');
                // Lines with any count other than five fields, blank lines included, are skipped
                // without an error.
                if (strbuf.Length == 5)
                {
                    cp = new Condition_Pts();
                    cp.Name = strbuf[0];
                    // te and tc are stored in °C in the file and converted to K here; sh and sc
                    // are temperature differences and are kept as read.
                    cp.te = Convert.ToDouble(strbuf[1]) + CtoK;
                    cp.tc = Convert.ToDouble(strbuf[2]) + CtoK;
                    cp.sh = Convert.ToDouble(strbuf[3]);
                    cp.sc = Convert.ToDouble(strbuf[4]);
                    STD_Conditions.Add(cp);
                }
            }
            sr.Close();
        }

        /*********************************************************************************************/
        /*  加载语言配置                                                                         */
        /*********************************************************************************************/
        public static string UI_Lang;
        /// <summary>
        /// Only the first line is used; an empty file leaves UI_Lang unchanged.
        /// </summary>
        public static void Load_Lang_Config()
        {
            FileInfo t = new FileInfo(LocalApplicationData + "/config/system.lang");
            StreamReader sr = t.OpenText();
            string line;
            if ((line = sr.ReadLine()) != null)
                UI_Lang = line;
            sr.Close();
        }


        /*********************************************************************************************/
        /*  计算单个工况                                                                              */
        /*********************************************************************************************/
        public struct Condition_Result
        {

            // 制冷制热、功率、COP、压比、压机能效、排量
            public double cap_cool;      // 制冷量
            /// <summary>
            /// cap_cool, cap_heat and power are in W; cop is cap_cool/power and isen is cop divided
            /// by the ideal COP.
            /// </summary>
            public double cap_heat;      // 制热量
            public double power;         // 功率
            public double amps;          // 电流
            public double massf;         // 质量流量
            public double volf;          // 排量
            public double cop;           // COP
            public double isen; // 压机能效

            // 吸气点：温度、焓值、密度、熵、干度
            public double t_bulb_hp;
            public double h_bulb_hp;
            public double d_bulb_hp;
            public double s_bulb_hp;
            public double x_bulb_hp;

            public double t_dew_hp;
            public double h_dew_hp;
            public double d_dew_hp;
            public double s_dew_hp;
            public double x_dew_hp;

            public double t_bulb_lp;
            public double h_bulb_lp;
            public double d_bulb_lp;
            public double s_bulb_lp;
            public double x_bulb_lp;

            public double t_dew_lp;
            public double h_dew_lp;
            public double d_dew_lp;
            public double s_dew_lp;
            public double x_dew_lp;

            /// <summary>
            /// Suction-state values: d_suc is used for mass flow, h_suc for capacity, s_suc for the
            /// isentropic discharge point.
            /// </summary>
            public double d_suc;  //出风密度
            public double t_suc;
            public double h_suc;
            public double s_suc;


            // 排气点：液体温度、气体温度、焓值、泡点焓值、密度、熵
            public double t_liq;
            public double h_liq;
            public double d_liq;
            public double s_liq;
            /// <summary>
            /// Vapour quality at evaporating pressure and liquid enthalpy, that is, at the
            /// expansion-valve outlet.
            /// </summary>
            public double q; // ph点干度
            public double t_dis;
            public double p_dis;
            public double h_dis;
            public double d_dis;
            public double p_bubble;
            public double h_bubble;

            // 压力
            public double pe;
            public double pc;

            // evi
            public double t_inj;
            public double h_inj;
            public double mf_inj;
            public double d_inj;

            /// <summary>
            /// Saturation temperature at the injection (intermediate) pressure p_evi, chosen by
            /// EVI_Press_Logic.
            /// </summary>
            public double sit_evi;
            public double q_evi;
            public double h_evi;
            public double p_evi;
            public double t_bulb_evi;
            public double h_bulb_evi;
            public double d_bulb_evi;
            public double s_bulb_evi;
            public double x_bulb_evi;

            public double t_dew_evi;
            public double h_dew_evi;
            public double d_dew_evi;
            public double s_dew_evi;
            public double x_dew_evi;

            /// <summary>
            /// Density at condensing pressure and h_evi, the liquid that feeds the injection
            /// expansion valve.
            /// </summary>
            public double d_EXV_inj;
            public double t_liq2;
            public double h_liq2;
            public double cap_evi;
            public double cap_add;



        }
        /// <summary>
        /// Works out one cycle point. et and ct are saturation temperatures in K, sh and sc are
        /// superheat and subcooling in K, and td sets the liquid temperature after the injection
        /// heat exchanger relative to sit_evi. The REFPROP calls keep their results in static
        /// CRefProp fields that each call overwrites, so every value has to be read before the next
        /// call. The order of calls below matters for that reason.
        /// </summary>
        public static void Cal_Single_Condition(string Nameref, double et, double ct, double sh, double sc,
            double td, double sh_inj, double p_inj, bool evi, out Condition_Result res0)
        {
            // REFPROP lookups use the refrigerant name in upper case.
            string refname = Nameref.ToUpper();
            // All fields start at zero; those the chosen branches never set stay zero in res0.
            Global_Var.Condition_Result res = new Global_Var.Condition_Result();

            res.cap_cool = 0; // 制冷量
            res.cap_heat = 0; // 制热量
            res.power = 0; // 功率
            res.amps = 0; // 电流
            res.massf = 0; // 质量流量
            res.cop = 0; // COP
            res.isen = 0; // 压机能效

            res.t_bulb_hp = 0; // 吸气点泡点状态
            res.h_bulb_hp = 0;
            res.d_bulb_hp = 0;
            res.s_bulb_hp = 0;
            res.x_bulb_hp = 0;
            res.t_dew_hp = 0;
            res.h_dew_hp = 0; // 吸气点露点状态
            res.d_dew_hp = 0;
            res.s_dew_hp = 0;
            res.x_dew_hp = 0;

            res.t_bulb_lp = 0; // 吸气点泡点状态
            res.h_bulb_lp = 0;
            res.d_bulb_lp = 0;
            res.s_bulb_lp = 0;
            res.x_bulb_lp = 0;
            res.t_dew_lp = 0;
            res.h_dew_lp = 0; // 吸气点露点状态
            res.d_dew_lp = 0;
            res.s_dew_lp = 0;
            res.x_dew_lp = 0;
            /**********************************************************************/
            /*                                                                    */
            /*             计算 , Power                                           */
            /*                                                                    */
            /**********************************************************************/

            // 压机功率
            res.power = Global_Var.Get_Compressor_Power(et, ct);
            // 压机电流
            res.amps = Global_Var.Get_Compressor_Current(et, ct);
            // 压机排量
            double rvol = Global_Var.Get_Compressor_VF(et, ct);
            // Suction temperature is the evaporating saturation temperature plus superheat; it is
            // used only when sh is non-zero.
            res.volf = rvol;
            res.t_suc = et + sh;

            /**********************************************************************/
            /*                                                                    */
            /*             计算 Evap,  Cond                                       */
            /*                                                                    */
            /**********************************************************************/
            // 蒸发压力
            REFPROP.CRefProp.Get_Sat_Prop_By_Temp(refname, et);
            // Pressures are stored as P_Vap / 1000 and multiplied by 1000 again before each
            // REFPROP call that takes a pressure.
            res.pe = REFPROP.CRefProp.P_Vap / 1e3;
            // 蒸发露点状态
            res.t_dew_lp = et;
            res.h_dew_lp = REFPROP.CRefProp.h_Vap;
            res.d_dew_lp = REFPROP.CRefProp.D_Vap;
            res.s_dew_lp = REFPROP.CRefProp.s_vap;
            res.x_dew_lp = 1; // 可能是1
            // 蒸发液体泡点状态
            res.h_bulb_lp = REFPROP.CRefProp.h_Liq;



            /*****************************************************/
            //计算吸气点状态和密度及计算冷量
            if (sh == 0)
            {//如果过热度为0，则吸气点为露点状态
                // These still hold the saturated-vapour values from the evaporating-temperature
                // call above, which is why that call must come before this branch and the
                // condensing call after it.
                res.d_suc = REFPROP.CRefProp.D_Vap;
                res.h_suc = REFPROP.CRefProp.h_Vap;
                res.s_suc = REFPROP.CRefProp.s_vap;
            }
            else// 带有吸气过热度，计算吸气状态点
            {
                // With superheat, the suction state comes from temperature et + sh at evaporating
                // pressure.
                REFPROP.CRefProp.Get_State_Prop_By_TP(refname, res.t_suc, res.pe * 1e3);
                res.d_suc = REFPROP.CRefProp.D_sta;
                res.h_suc = REFPROP.CRefProp.h_sta;
                res.s_suc = REFPROP.CRefProp.s_sta;
            }
            // 冷凝压力
            REFPROP.CRefProp.Get_Sat_Prop_By_Temp(refname, ct);
            // This call replaces the evaporating results in CRefProp; from here on P_Vap, h_Vap
            // and the others describe the condensing side.
            res.pc = REFPROP.CRefProp.P_Vap / 1e3;
            // 冷凝露点状态
            res.t_dew_hp = ct;
            res.h_dew_hp = REFPROP.CRefProp.h_Vap;
            res.d_dew_hp = REFPROP.CRefProp.D_Vap;
            res.s_dew_hp = REFPROP.CRefProp.s_vap;
            res.x_dew_hp = 1; // 可能是1


            /*****************************************************/
            //计算排液状态,焓值，计算制冷量
            if (sc == 0)
            {//如果过冷度为0，则排液点为泡点状态
                // With no subcooling, the liquid leaving the condenser is saturated liquid at
                // condensing pressure, and the bubble point equals pc.
                REFPROP.CRefProp.Get_Sat_Prop_By_Press(refname, res.pc * 1e3);
                res.t_bulb_hp = REFPROP.CRefProp.t_liq;
                res.h_bulb_hp = REFPROP.CRefProp.h_Liq;
                res.d_bulb_hp = REFPROP.CRefProp.D_Liq;
                res.s_bulb_hp = REFPROP.CRefProp.s_liq;
                res.x_bulb_hp = 0;
                res.h_liq = REFPROP.CRefProp.h_Liq;
                res.d_liq = REFPROP.CRefProp.D_Liq;
                res.p_bubble = res.pc;
                res.h_bubble = REFPROP.CRefProp.h_Liq;
                res.t_liq = res.t_bulb_hp;
            }
            else// 带有液体过冷度，计算液体焓值以及冷量输出
            {
                REFPROP.CRefProp.Get_Sat_Prop_By_Press(refname, res.pc * 1e3);
                res.t_bulb_hp = REFPROP.CRefProp.t_liq;
                res.h_bulb_hp = REFPROP.CRefProp.h_Liq;
                res.d_bulb_hp = REFPROP.CRefProp.D_Liq;
                res.s_bulb_hp = REFPROP.CRefProp.s_liq;
                res.x_bulb_hp = 0;

                // Liquid temperature is bubble temperature minus subcooling, e.g. a 313.15 K
                // bubble point and sc = 5 give 308.15 K.
                res.t_liq = REFPROP.CRefProp.t_liq - sc;
                REFPROP.CRefProp.Get_State_Prop_By_TP(refname, res.t_liq, res.pc * 1e3);
                res.h_liq = REFPROP.CRefProp.h_sta;
                res.d_liq = REFPROP.CRefProp.D_sta;
                // Quality 0 at the subcooled liquid's enthalpy gives the saturation pressure whose
                // liquid has that enthalpy; h_bubble is then read at that pressure.
                REFPROP.CRefProp.Get_State_Prop_By_HQ(refname, res.h_liq, 0);
                res.p_bubble = REFPROP.CRefProp.P_Sta;
                REFPROP.CRefProp.Get_Sat_Prop_By_Press(refname, REFPROP.CRefProp.P_Sta);
                res.h_bubble = REFPROP.CRefProp.h_Liq;
            }
            /**********************************************************************/
            /*                                                                    */
            /*             计算 PH点干度                                           */
            /*                                                                    */
            /**********************************************************************/
            REFPROP.CRefProp.Get_State_Prop_By_PH(refname, res.pe * 1e3, res.h_liq);

            // Throttling is isenthalpic, so the state at pe with h_liq gives the quality entering
            // the evaporator.
            res.q = REFPROP.CRefProp.q_sta;
            /**********************************************************************/
            /*                                                                    */
            /*             计算 Massflow, Cap, COP                                 */
            /*                                                                    */
            /**********************************************************************/
            // 质量流量
            res.massf = res.d_suc * rvol / Global_Var.HtoS;
            // 制冷量
            double delta_h = res.h_suc - res.h_liq;
            // Example: d_suc 20, rvol 36 give massf 20·36/3600 = 0.2; with h_suc − h_liq = 150
            // this gives 0.2·150·1000 = 30000 W.
            res.cap_cool = delta_h * res.massf * 1e3; // W

            // 制热量
            res.cap_heat = res.cap_cool + res.power;

            // COP = Cap/Power
            res.cop = res.cap_cool / res.power;


            /**********************************************************************/
            /*                                                                    */
            /*             计算排气温度,密度                                                 */
            /*                                                                    */
            /**********************************************************************/
            res.h_dis = res.h_suc + res.power * 1e-3 / res.massf;
            // The discharge enthalpy above adds power (W → kW by 1e-3) per unit mass flow, e.g.
            // 3000 W at 0.05 gives 60. Temperature and density come from that enthalpy at
            // condensing pressure.
            REFPROP.CRefProp.Get_State_Prop_By_PH(refname, res.pc * 1e3, res.h_dis);
            res.t_dis = REFPROP.CRefProp.t_sta;
            res.d_dis = REFPROP.CRefProp.D_sta;
            /**********************************************************************/
            /*                                                                    */
            /*             压机等熵值计算计算                                           */
            /*                                                                    */
            /**********************************************************************/
            double h4 = res.h_liq;
            // h1 is suction and h4 is liquid enthalpy; h2s is the enthalpy at condensing pressure
            // with suction entropy, the ideal compression end.
            double h1 = res.h_suc;
            REFPROP.CRefProp.Get_State_Prop_By_PS(refname, res.pc * 1e3, res.s_suc);
            double h2s = REFPROP.CRefProp.h_sta;
            // rend is the ideal cycle COP: refrigerating effect over ideal compression work.
            double rend = (h1 - h4) / (h2s - h1);

            // Efficiency is actual COP over ideal COP, e.g. cop 3.0 against rend 4.0 gives 0.75.
            // It uses the COP before any EVI capacity is added.
            res.isen = res.cop / rend;

            /**********************************************************************/
            /*                                                                    */
            /*             计算additiona蒸发压力                                               */
            /*                                                                    */
            /**********************************************************************/
            if (Global_Var.EVI_Press_Logic == 0)
            {//压力最大化
                // Geometric mean of the evaporating and condensing pressures, e.g. pe 400 and pc
                // 1600 give 800.
                res.p_evi = Math.Sqrt(res.pe * res.pc);
                REFPROP.CRefProp.Get_Sat_Prop_By_Press(refname, res.p_evi * 1e3);
                res.sit_evi = REFPROP.CRefProp.t_vap;
                res.h_bulb_evi = REFPROP.CRefProp.h_Liq;
                res.h_dew_evi = REFPROP.CRefProp.h_Vap;
            }
            // The three modes are separate ifs rather than else-if; at most one matches because
            // EVI_Press_Logic holds a single value.
            if (Global_Var.EVI_Press_Logic == 1)
            {//温度经验方程
                // Empirical rule in °C, converted back to K: te 0 °C and tc 40 °C give 0 + 20 −
                // 6.3 = 13.7 °C, i.e. 286.85 K.
                res.sit_evi = 0.8 * (et - Global_Var.CtoK) + 0.5 * (ct - Global_Var.CtoK) - 6.3 + Global_Var.CtoK;
                REFPROP.CRefProp.Get_Sat_Prop_By_Temp(refname, res.sit_evi);
                res.p_evi = REFPROP.CRefProp.P_Vap / 1e3;
                res.h_bulb_evi = REFPROP.CRefProp.h_Liq;
                res.h_dew_evi = REFPROP.CRefProp.h_Vap;
            }
            if (Global_Var.EVI_Press_Logic == 2)
            {//中间压力指定方式
                // p_inj is taken on the same scale as pe and pc, the value that is multiplied by
                // 1000 for REFPROP.
                res.p_evi = p_inj;
                REFPROP.CRefProp.Get_Sat_Prop_By_Press(refname, res.p_evi * 1e3);
                res.sit_evi = REFPROP.CRefProp.t_vap;
                res.h_bulb_evi = REFPROP.CRefProp.h_Liq;
                res.h_dew_evi = REFPROP.CRefProp.h_Vap;
            }
            /**********************************************************************/
            /*                                                                    */
            /*             计算过热度(排气温度+ 40°) 及焓值                                      */
            /*                                                                    */
            /**********************************************************************/
            res.t_inj = res.sit_evi + sh_inj;
            // Injected vapour state: saturation temperature at p_evi plus the injection superheat
            // sh_inj, at pressure p_evi.
            REFPROP.CRefProp.Get_State_Prop_By_TP(refname, res.t_inj, res.p_evi * 1e3);
            res.h_inj = REFPROP.CRefProp.h_sta;
            res.d_inj = REFPROP.CRefProp.D_sta;

            // Main liquid after the injection heat exchanger: sit_evi + td, at condensing
            // pressure.
            res.t_liq2 = res.sit_evi + td;
            REFPROP.CRefProp.Get_State_Prop_By_TP(refname, res.t_liq2, res.pc * 1e3);
            res.h_liq2 = REFPROP.CRefProp.h_sta;
            /**********************************************************************/
            /*                                                                    */
            /*             计算EXV eveporator h                                        */
            /*                                                                    */
            /**********************************************************************/
            if (Global_Var.EVI_EXV_Logic == EVI_UPPER_STREAM)
            {
                // In the upstream layout the injection valve is fed from the liquid before the
                // heat exchanger (h_liq); otherwise it is fed from the cooled liquid (h_liq2).
                res.h_evi = res.h_liq;
            }
            else
            {
                res.h_evi = res.h_liq2;
            }
            // Quality of the injection stream after its valve, at intermediate pressure.
            REFPROP.CRefProp.Get_State_Prop_By_PH(refname, res.p_evi * 1e3, res.h_evi);
            res.q_evi = REFPROP.CRefProp.q_sta;

            REFPROP.CRefProp.Get_State_Prop_By_PH(refname, res.pc * 1e3, res.h_evi);
            res.d_EXV_inj = REFPROP.CRefProp.D_sta;

            /**********************************************************************/
            /*                                                                    */
            /*             计算开了EVI 、、未开EVI的流量、冷量                                      */
            /*                                                                    */
            /**********************************************************************/
            res.cap_add = 0;
            // Energy balance on the heat exchanger: the heat the main flow gives up, massf·(h_liq
            // − h_liq2), equals what the injection flow takes up.
            if (Global_Var.EVI_EXV_Logic == EVI_UPPER_STREAM)
            {
                // Example: massf 0.1, h_liq 250, h_liq2 200, h_inj 420, h_evi 250 give 0.1·50/170
                // ≈ 0.0294.
                res.mf_inj = res.massf * (res.h_liq - res.h_liq2) / (res.h_inj - res.h_evi);
            }
            else
            {
                // Downstream the injection is drawn from the already cooled liquid, so the cooling
                // it supplies is subtracted in the denominator.
                res.mf_inj = res.massf * (res.h_liq - res.h_liq2) / ((res.h_inj - res.h_evi) - (res.h_liq - res.h_liq2));
            }
            // Extra evaporator capacity in W from the lower liquid enthalpy; in the upstream
            // example 0.1·50·1000 = 5000 W.
            res.cap_add = res.massf * (res.h_liq - res.h_liq2) * 1e3;
            res.cap_evi = res.mf_inj * (res.h_inj - res.h_evi) * 1e3;
            // A negative injection flow (for example td putting h_liq2 above h_liq) switches the
            // injection results off and restores the uncooled liquid temperature.
            if (res.mf_inj < 0)
            {
                res.mf_inj = 0;
                res.cap_add = 0;
                res.cap_evi = 0;
                res.t_liq2 = res.t_liq;
            }

            if (res.cap_evi < 0) res.cap_evi = 0;
            // EVI results are applied only when requested and the intermediate pressure lies below
            // condensing pressure; otherwise the non-EVI capacity, COP and discharge point stay.
            if (evi == true && (res.p_evi < res.pc))
            {
                res.cap_cool = res.cap_cool + res.cap_add;
                res.cap_heat = res.cap_cool + res.power;
                res.cop = res.cap_cool / res.power;
                // Discharge enthalpy mixes suction and injected mass flows, then adds the
                // compressor work over their total flow.
                res.h_dis = (res.h_suc * res.massf + res.mf_inj * res.h_inj + res.power * 1e-3) / (res.massf + res.mf_inj);
                REFPROP.CRefProp.Get_State_Prop_By_PH(refname, res.pc * 1e3, res.h_dis);
                res.t_dis = REFPROP.CRefProp.t_sta;
                res.t_liq = res.t_liq2;
            }
            else
            {
                // cap_add keeps its value here but is not added to capacity.
                res.mf_inj = 0;
                res.cap_evi = 0;
            }

            // The out parameter gets a copy of the struct.
            res0 = res;
        }

        /**************************************************************************************************/
        /*                                                                                                */
        /*    删除文件或者文件夹                                                                           */
        /*                                                                                                */
        /*    传入 文件或者文件夹的 路径                                                                   */
        /*                                                                                                */
        /**************************************************************************************************/

        public static void Delete_File(string fileFullPath)
        {
            // File.Exists is false for a directory path, so only an existing file reaches the
            // attribute checks; attributes are reset to Normal so read-only files can be deleted.
            if (File.Exists(fileFullPath))
            {
                if (File.GetAttributes(fileFullPath) == FileAttributes.Directory)
                {
                    File.SetAttributes(fileFullPath, FileAttributes.Normal);
                    Directory.Delete(fileFullPath, true);
                }
                else
                {
                    File.SetAttributes(fileFullPath, FileAttributes.Normal);
                    File.Delete(fileFullPath);
                }
            }
        }
        /// <summary>
        /// Deletes the folder and everything under it; a missing folder is ignored.
        /// </summary>
        public static void Delete_Folder(string folder)
        {
            if (Directory.Exists(folder))  //如果存在这个文件夹删除之 
            {
                File.SetAttributes(folder, FileAttributes.Normal);
                Directory.Delete(folder, true);
            }
        }
        public static void Delete_Update_History()
        {
            // GetTempPath ends in a separator, so the zip lies directly in the user's temp folder.
            string updateFile = System.IO.Path.GetTempPath() + "Update.zip";
            if (File.Exists(updateFile))
                Delete_File(updateFile);
        }
        public static void Delete_Temp_Update()
        {
            // Recursively removes the Update folder under the temp path if it exists.
            Delete_Folder(System.IO.Path.GetTempPath() + "/Update");
        }
        /// <summary>
        /// Returns the text before the first dot, e.g. "ABC.FLD" gives "ABC"; a name without a dot
        /// is returned whole.
        /// </summary>
        public static string Get_Ref_Name(string refNamefull)
        {
            string[] bufSplit = refNamefull.Split('.');
            string buf = bufSplit[0];
            return buf;
        }
        public static string Get_Dictionary_Resource(Type resourceObject, string name)
        {
            string message;
            try
            {
                // The resourceObject argument is not read; lookup is only by name in Msg_Dict.
                message = Msg_Dict[name];
            }
            catch
            {
                // A missing key shows the key to the user and yields an empty string rather than
                // throwing.
                MessageBox.Show(name, "Not Find This In Dictionary");
                return "";
            }
            return message;
        }
        /* 
        第一列为A，第二列为B，……，第二十七列为AA，第二十八列为AB，……以此类推。 
        */
        public static string Getzm(int Index)
        {

            // Converts a 1-based column number to spreadsheet letters; 0 or a negative number
            // gives an empty string.
            int mIndex = Index;
            string r = string.Empty;
            while (mIndex > 0)
            {
                // Example 28: mod 1 gives "B", then (28 − 1)/26 = 1 gives "A", result "AB"; 26
                // gives mod 25, "Z", then 1/26 = 0 and stops.
                int mod = (mIndex - 1) % 26;
                r = ((char)('A' + mod)).ToString() + r;
                mIndex = (mIndex - mod) / 26;
            }
            return r;
        }
        /// <summary>
        /// 写入EVI配置文件
        /// </summary>
        public static void Write_EVI_Config()
        {
            // Writes EVI_Press_Logic then EVI_EXV_Logic, one per line; Load_EVI_Config reads them
            // back in this order.
            StreamWriter fs = new StreamWriter(LocalApplicationData + "/config/EVI.config");

            fs.WriteLine(EVI_Press_Logic.ToString());
            fs.WriteLine(EVI_EXV_Logic.ToString());

            fs.Close();
        }
        /// <summary>
        /// 加载EVI配置文件
        /// </summary>
        public static void Load_EVI_Config()
        {
            FileInfo t = new FileInfo(LocalApplicationData + "/config/EVI.config");
            StreamReader sr = t.OpenText();
            string line;
            // A missing line leaves the current value; a non-numeric line throws FormatException,
            // which is not caught here.
            if ((line = sr.ReadLine()) != null)
                EVI_Press_Logic = Convert.ToInt16(line);
            if ((line = sr.ReadLine()) != null)
                EVI_EXV_Logic = Convert.ToInt16(line);

            sr.Close();
        }
        /// <summary>
        /// 写入工况配置文件
        /// </summary>
        public static void Write_Condition_Config()
        {
            // Writes eleven values in a fixed order; Load_Condition_Config reads them back by
            // position, so both lists must change together.
            StreamWriter fs = new StreamWriter(LocalApplicationData + "/config/Condition.config");

            fs.WriteLine(Temp_Evap.ToString());
            fs.WriteLine(Temp_Cond.ToString());
            fs.WriteLine(Temp_SH.ToString());
            fs.WriteLine(Temp_SC.ToString());
            fs.WriteLine(Temp_RG.ToString());
            fs.WriteLine(ConstSH.ToString());
            fs.WriteLine(Delta_Te.ToString());
            fs.WriteLine(Delta_Tc.ToString());
            fs.WriteLine(CalByTemp.ToString());
            fs.WriteLine(Inj_SH.ToString());
            fs.WriteLine(Inj_TD.ToString());

            fs.Close();
        }
        /// <summary>
        /// 读取工况配置文件
        /// </summary>
        public static void Load_Condition_Config()
        {
            FileInfo t = new FileInfo(LocalApplicationData + "/config/Condition.config");
            StreamReader sr = t.OpenText();
            string line;
            // Each value is read only if its line exists, so an older, shorter file leaves the
            // later fields at their current values.
            if ((line = sr.ReadLine()) != null)
                Temp_Evap = Convert.ToDouble(line);
            if ((line = sr.ReadLine()) != null)
                Temp_Cond = Convert.ToDouble(line);
            if ((line = sr.ReadLine()) != null)
                Temp_SH = Convert.ToDouble(line);
            if ((line = sr.ReadLine()) != null)
                Temp_SC = Convert.ToDouble(line);
            if ((line = sr.ReadLine()) != null)
                Temp_RG = Convert.ToDouble(line);
            if ((line = sr.ReadLine()) != null)
                ConstSH = Convert.ToBoolean(line);
            if ((line = sr.ReadLine()) != null)
                Delta_Te = Convert.ToDouble(line);
            if ((line = sr.ReadLine()) != null)
                Delta_Tc = Convert.ToDouble(line);
            if ((line = sr.ReadLine()) != null)
                CalByTemp = Convert.ToBoolean(line);

            if ((line = sr.ReadLine()) != null)
                Inj_SH = Convert.ToDouble(line);
            if ((line = sr.ReadLine()) != null)
                Inj_TD = Convert.ToDouble(line);

            sr.Close();
        }

        /// <summary>
        /// One report layout per language; the colours come from "R,G,B" attribute strings in
        /// ReportTemplate.Config.
        /// </summary>
        public struct Report_Template
        {
            public bool Enable;
            public string Lange;
            public string Template;
            public string Suffix;
            public Color HeaderColor;
            public Color ContentColor;
            public Color TitleColor;
            public Color CondColor;
            public Color GridColor;
        }
        public static List<Report_Template> Report_Templates = new List<Report_Template>();

        /// <summary>
        /// Returns the first enabled template whose Lange equals UI_Lang, otherwise the first
        /// template loaded.
        /// </summary>
        public static Report_Template Get_Report_Template()
        {
            // The fallback is read before the query, so an empty Report_Templates throws
            // ArgumentOutOfRangeException even if a match would not be needed.
            Report_Template defaultTemplate = Report_Templates[0];
            return Report_Templates.Where(c => c.Lange == Global_Var.UI_Lang && c.Enable == true).DefaultIfEmpty(defaultTemplate).First();
        }
        public static void Load_Report_Template()
        {
            // The list is cleared first, so reloading replaces the templates instead of adding to
            // them.
            Report_Templates.Clear();
            // One struct is reused for every Report element; Add stores a copy, but an attribute
            // missing from a later element keeps the value from the element before it.
            Report_Template tp = new Report_Template();
            string configFile = LocalApplicationData + "/config/ReportTemplate.Config";
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(configFile);
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    // Every Report element adds one entry, even one without attributes.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Report")
                    {
                        bool isempty = reader.IsEmptyElement;
                        int attCount = reader.AttributeCount;
                        if (attCount > 0)
                        {
                            for (int i = 0; i < attCount; i++)
                            {
                                reader.MoveToAttribute(i);
                                // Attribute names are matched case-sensitively; unknown names are
                                // ignored.
                                switch (reader.Name)
                                {
                                    case "LANG":
                                        tp.Lange = reader.Value;
                                        break;
                                    case "Enable":
                                        tp.Enable = Convert.ToBoolean(reader.Value);
                                        break;
                                    case "Template":
                                        tp.Template = reader.Value;
                                        break;
                                    case "Suffix":
                                        tp.Suffix = reader.Value;
                                        break;
                                    case "HeaderColor":
                                        string[] strbuf0;
                                        // Three comma-separated parts give red, green and blue;
                                        // Color.FromArgb throws if any part is outside 0..255.
                                        strbuf0 = reader.Value.Split(',');
                                        tp.HeaderColor = Color.FromArgb(Convert.ToInt16(strbuf0[0]),
                                            Convert.ToInt16(strbuf0[1]), Convert.ToInt16(strbuf0[2]));
                                        break;
                                    case "ContentColor":
                                        string[] strbuf1;
                                        strbuf1 = reader.Value.Split(',');
                                        tp.ContentColor = Color.FromArgb(Convert.ToInt16(strbuf1[0]),
                                            Convert.ToInt16(strbuf1[1]), Convert.ToInt16(strbuf1[2]));
                                        break;
                                    case "TitleColor":
                                        string[] strbuf2;
                                        strbuf2 = reader.Value.Split(',');
                                        tp.TitleColor = Color.FromArgb(Convert.ToInt16(strbuf2[0]),
                                            Convert.ToInt16(strbuf2[1]), Convert.ToInt16(strbuf2[2]));
                                        break;
                                    case "CondColor":
                                        string[] strbuf3;
                                        strbuf3 = reader.Value.Split(',');
                                        tp.CondColor = Color.FromArgb(Convert.ToInt16(strbuf3[0]),
                                                                        Convert.ToInt16(strbuf3[1]),
                                                                        Convert.ToInt16(strbuf3[2]));
                                        break;
                                    case "GridColor":
                                        string[] strbuf4;
                                        strbuf4 = reader.Value.Split(',');
                                        tp.GridColor = Color.FromArgb(Convert.ToInt16(strbuf4[0]),
                                                                        Convert.ToInt16(strbuf4[1]),
                                                                        Convert.ToInt16(strbuf4[2]));
                                        break;
                                }
                            }
                        }
                        // Adding happens after the attribute loop, which leaves the reader on the
                        // last attribute; Read then continues with the next node.
                        Report_Templates.Add(tp);
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement ||
                        reader.NodeType == XmlNodeType.XmlDeclaration)//<?xml...>
                        continue;
                    else if (reader.NodeType == XmlNodeType.None)//什么都不做
                        return;
                    else
                        continue;
                }
                return;
            }
            catch (Exception ex)
            {
                // A failure stops loading; templates added before it remain in the list.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Erro",
                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Question);
                return;
            }
            finally
            {
                reader.Close();
            }
        }
        /// <summary>
        /// 读取单位配置文件
        /// </summary>
        public static void Load_Units_Config()
        {
            // Five lines in order: temperature unit, pressure unit, power unit, mass-flow unit and
            // pressure type ("A" or "G").
            FileInfo t = new FileInfo(LocalApplicationData + "/config/Units.config");
            StreamReader sr = t.OpenText();
            string line;
            if ((line = sr.ReadLine()) != null)
            {
                Units_Temp = line;
            }
            if ((line = sr.ReadLine()) != null)
            {
                Units_Press = line;
            }
            if ((line = sr.ReadLine()) != null)
            {
                Units_Power = line;
            }
            if ((line = sr.ReadLine()) != null)
            {
                Units_MassF = line;
            }
            if ((line = sr.ReadLine()) != null)
            {
                Press_Type = line;
            }


            sr.Close();
        }
        /// <summary>
        /// 转换经验方程系数
        /// </summary>
        public static void Transform_Polynomial(double[] poly_In, double[] poly_Out)
        {
            // P=b1 +b2*te +b3*te^2+b4*te^3+b5*te*tc+b6*te*tc^2+b7*te^2*tc+b8*tc+b9*tc^2+b10*tc^3
            // Pe=a1+a2*Te+a3*Te*Tc+a4*Te*Tc^2+a5*Te^2+a6*Te^2*Tc+a7*Te^3+a8*Tc+a9*Tc^2+a10*Tc^3;
            poly_Out[0] = poly_In[0];
            // A fixed permutation: each input index 0–9 is used exactly once. poly_Out must be a
            // separate array of at least ten entries, since writing into poly_In would overwrite
            // inputs still to be read.
            poly_Out[1] = poly_In[1];
            poly_Out[2] = poly_In[7];
            poly_Out[3] = poly_In[2];
            poly_Out[4] = poly_In[4];
            poly_Out[5] = poly_In[8];
            poly_Out[6] = poly_In[3];
            poly_Out[7] = poly_In[6];
            poly_Out[8] = poly_In[5];
            poly_Out[9] = poly_In[9];
        }
        /// <summary>
        /// 判断压缩机是不是EVI
        /// </summary>
        public static bool Get_EVI_Mode(string comp_name)
        {
            // Expects a name of at least three dash-separated parts whose first part has at least
            // three characters; shorter input throws.
            bool evi = false;
            string[] strbuf = comp_name.Split('-');
            string matName, tub, model, letter;
            matName = strbuf[0];
            tub = strbuf[1];
            model = strbuf[2];

            tub = tub.Substring(0, 1);
            matName.Substring(0, 2);
            // The third character of the first part decides EVI mode, e.g. "ABV-1-200" gives "V"
            // and true.
            letter = matName.Substring(2, 1);
            evi = false;
            if (letter == "V" || letter == "J")
                evi = true;
            // Models "181" and "580" are never EVI, whatever the letter.
            if (model == "181" || model == "580")
                evi = false;
            return evi;
        }

        /// <summary>
        /// 判断点是否在包络线内
        /// </summary>
        public static bool Is_PtIn_Envelope(XYZ pt, Envelope_Data Env)
        {
            // A point counts as inside when any sub-region polygon contains it; with numRgn 0 the
            // result is false.
            bool isin = false;
            PointIn ptin = new PointIn();
            //遍历各子区域
            for (int i = 0; i < Env.numRgn; i++)
            {
                // Only the first numRgn polygons are tested, so numRgn must not exceed
                // ptPolygons.Count.
                if (ptin.PtInPolygon(pt, Env.ptPolygons[i], Env.ptPolygons[i].ptCount))
                {//如果本子区域内包含
                    isin = true;
                    break;
                }
            }
            return isin;
        }

        /// <summary>
        /// 按名称加载包络线
        /// </summary>
        public static bool Get_Envelope_By_Name(string name)
        {
            // Loads an envelope into Envelope_Sel and returns true, or returns false when the file
            // does not exist.
            bool res = false;
            // The path is relative to the working directory, e.g. name "X" reads
            // "./Envelope/X.map".
            string fileName = "./Envelope/" + name + ".map";
            // Reset before the existence check, so a failed load leaves no regions for
            // Is_PtIn_Envelope even though the old polygon list remains.
            Envelope_Sel.numRgn = 0;
            if (!File.Exists(fileName))
                return res;

            FileInfo t = new FileInfo(fileName);
            string line;
            StreamReader sr = t.OpenText();
            // The first line holds min X,Y and the second max X,Y.
            if ((line = sr.ReadLine()) != null)
            {
                string[] strbuf = line.Split(',');
                Envelope_Sel.min_X = Convert.ToDouble(strbuf[0]);
                Envelope_Sel.min_Y = Convert.ToDouble(strbuf[1]);
            }
            if ((line = sr.ReadLine()) != null)
            {
                string[] strbuf = line.Split(',');
                Envelope_Sel.max_X = Convert.ToDouble(strbuf[0]);
                Envelope_Sel.max_Y = Convert.ToDouble(strbuf[1]);
            }
            // A new list replaces polygons from an earlier envelope.
            Envelope_Sel.ptPolygons = new List<Polygon>();
            while ((line = sr.ReadLine()) != null)
            {
                string[] strbuf = line.Split(',');
                // A line with a single non-empty field starts a polygon; lines with commas and
                // blank lines between blocks are skipped.
                if (strbuf.Length <= 1 && strbuf[0].Length > 0)
                {
                    Polygon poly = new Polygon();
                    // A block is the point count, a name line, then that many "x,y" lines; a file
                    // that ends early throws on the null line.
                    poly.ptCount = Convert.ToInt16(line);
                    poly.x = new double[poly.ptCount];
                    poly.y = new double[poly.ptCount];
                    poly.Name = sr.ReadLine();
                    for (int i = 0; i < poly.ptCount; i++)
                    {
                        strbuf = sr.ReadLine().Split(',');
                        poly.x[i] = Convert.ToDouble(strbuf[0]);
                        poly.y[i] = Convert.ToDouble(strbuf[1]);
                        XYZ pt = new XYZ(poly.x[i], poly.y[i]);
                        poly.ptList.Add(pt);
                    }
                    Envelope_Sel.ptPolygons.Add(poly);
                    Envelope_Sel.numRgn++;
                }
            }
            sr.Close();

            // X is taken as the evaporating range and Y as the condensing range for the sweep
            // limits.
            MinTe = Envelope_Sel.min_X;
            MaxTe = Envelope_Sel.max_X;
            MinTc = Envelope_Sel.min_Y;
            MaxTc = Envelope_Sel.max_Y;
            Delta_Te = 5.0;
            Delta_Tc = 5.0;
            res = true;
            return res;
        }

        /// <summary>
        /// Pairs the suffix of a Cross_*.csv file name with its loaded table.
        /// </summary>
        public struct CrossRefer
        {
            public string name;
            public DataTable data;
        };

        public static List<CrossRefer> Data_Cross = new List<CrossRefer>();

        /// <summary>
        /// Struct, so assigning it copies the fields, but the ptPolygons list is shared with the
        /// copy.
        /// </summary>
        public struct Envelope_Data
        {
            public string name;
            public double max_X;
            public double max_Y;
            public double min_X;
            public double min_Y;
            public int numRgn;                         // 子区域
            public List<Polygon> ptPolygons;           // 主区域
        };

        /// <summary>
        /// Copies every file of the top folder only, overwriting existing copies, except
        /// system.lang, which is copied only when absent so the saved interface language survives.
        /// </summary>
        private static void Copy_File(string sourcePath, string targetpath)
        {
            foreach (String fileSource in Directory.GetFiles(sourcePath))
            {
                FileInfo fileInfo = new FileInfo(fileSource);
                // Because other files are overwritten on every start, a setting written by a
                // Write_ method persists across restarts only if that file is not present in
                // ./config.
                if (fileInfo.Name == "system.lang")
                {
                    if (!File.Exists(System.IO.Path.Combine(targetpath, fileInfo.Name)))
                    {
                        File.Copy(fileInfo.FullName, System.IO.Path.Combine(targetpath, fileInfo.Name), true);
                    }
                }
                else
                {
                    File.Copy(fileInfo.FullName, System.IO.Path.Combine(targetpath, fileInfo.Name), true);
                }
            }
        }

        /// <summary>
        /// 读取产品数据库：./Database/ 下的 TB、RT、AC、BIN、EXV、Tube 及 Cross_*.csv（Cross_5 为 Garnedor 对照表）
        /// </summary>
        public static void Load_Database()
        {
            // Paths are relative to the working directory; a missing file throws from
            // File.ReadAllLines.
            table_TB = Load_CSV_Table("./Database/TB.csv");
            table_RT = Load_CSV_Table("./Database/RT.csv");
            table_AC = Load_CSV_Table("./Database/AC.csv");
            table_BIN = Load_CSV_Table("./Database/BIN.csv");
            table_EXV = Load_CSV_Table("./Database/EXV.csv");
            table_Tube = Load_CSV_Table("./Database/Tube.csv");

            // Cleared first so a reload does not duplicate entries.
            Data_Cross.Clear();
            string[] files = Directory.GetFiles("./Database", "Cross_*.csv");
            // Ordinal sort compares characters, so "Cross_10" sorts before "Cross_2"; list indices
            // follow this order, not the number in the name.
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                string stem = System.IO.Path.GetFileNameWithoutExtension(file); // Cross_5_Garnedor
                CrossRefer cross = new CrossRefer();
                // The name is the text after the last underscore, e.g. "Cross_5_X" gives "X".
                cross.name = stem.Substring(stem.LastIndexOf('_') + 1);
                cross.data = Load_CSV_Table(file);
                Data_Cross.Add(cross);
            }

            // Index 5 is the sixth file in sorted order, so at least six Cross_ files are needed.
            joinGarnedorModelDataTable = OBVIZA.Common.Utility.getInnerJoinGarnedorModelDataTable(table_TB, Data_Cross[5].data);
        }

        /// <summary>
        /// 读取 UTF-8 CSV（首行为列名，逗号分隔，无引号），所有列为字符串，空值为 DBNull
        /// </summary>
        public static DataTable Load_CSV_Table(string fileName)
        {
            // The table is named after the file stem, e.g. "./Database/TB.csv" gives "TB".
            DataTable table = new DataTable(System.IO.Path.GetFileNameWithoutExtension(fileName));
            string[] lines = File.ReadAllLines(fileName, System.Text.Encoding.UTF8);
            // An empty file gives a table with no columns and no rows.
            if (lines.Length <= 0)
                return table;
            // Headers are trimmed; a repeated header name makes Columns.Add throw
            // DuplicateNameException.
            foreach (string col in lines[0].Split(','))
                table.Columns.Add(col.Trim(), typeof(string));
            for (int i = 1; i < lines.Length; i++)
            {
                // Blank or whitespace-only lines are skipped.
                if (lines[i].Trim().Length == 0)
                    continue;
                string[] fields = lines[i].Split(',');
                DataRow row = table.NewRow();
                // Fields past the last column are dropped; columns with no field stay DBNull.
                for (int j = 0; j < table.Columns.Count && j < fields.Length; j++)
                {
                    string value = fields[j].Trim();
                    // Commas split fields with no quote handling, so a value containing a comma
                    // spills into the next column.
                    row[j] = value.Length > 0 ? (object)value : DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>
        /// 复制程序数据到本地应用数据目录
        /// </summary>
        public static void Copy_App_Data()
        {
            // Must run before any config Load_ or Write_ method; it sets the base folder they all
            // build paths from.
            LocalApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "/BRARANEX_SELECTOR";
            string configPath = LocalApplicationData + "/config";
            string docPath = LocalApplicationData + "/DOC";
            string tempPath = LocalApplicationData + "/TEMP";
            // If creating the config folder fails, the copy is skipped and no error is shown.
            if (!Directory.Exists(configPath))
            {
                try
                {
                    Directory.CreateDirectory(configPath);
                    Copy_File("./config", configPath);
                }
                catch (Exception)
                {
                }
            }
            else
            {
                Copy_File("./config", configPath);
            }
            // DOC is the fallback report folder used by Load_Report_Save_Path.
            if (!Directory.Exists(docPath))
            {
                try
                {
                    Directory.CreateDirectory(docPath);
                }
                catch (Exception)
                {
                }
            }
            if (!Directory.Exists(tempPath))
            {
                try
                {
                    Directory.CreateDirectory(tempPath);
                }
                catch (Exception)
                {
                }
            }
        }

        // 导出数据使用的变量
        public static List<string> Export_App_List = new List<string>();
        /// <summary>
        /// Shared lists for export; nothing in this class fills them.
        /// </summary>
        public static List<string> Export_Ref_List = new List<string>();
        public static List<string> Export_Power_List = new List<string>();
        public static List<string> Export_BOM_List = new List<string>();

        // 包络线数据
        public static Envelope_Data Envelope_Sel = new Envelope_Data();
        /// <summary>
        /// Set from the loaded envelope's bounds by Get_Envelope_By_Name.
        /// </summary>
        public static double MinTe;          // 扫掠蒸发温度最小
        public static double MaxTe;          // 扫掠蒸发温度最大
        public static double MinTc;          // 扫掠冷凝温度最小
        public static double MaxTc;          // 扫掠冷凝温度最大

        /// <summary>
        /// Temperatures are stored in K throughout; this offset converts to and from °C.
        /// </summary>
        public const double CtoK = 273.15;   // 摄氏度-> 开尔文
        public const double FtoR = 459.67;   // 华氏度->兰氏度
        /// <summary>
        /// 5.0/9 is a floating-point division, about 0.5556; 5/9 would give integer 0.
        /// </summary>
        private const double RtoK = 5.0 / 9;     // 兰氏度->开尔文
        /// <summary>
        /// Used both to turn per-hour values into per-second and back.
        /// </summary>
        private const double HtoS = 3600;    // 小时->秒  3600s
        /// <summary>
        /// Pressures are stored in MPa, so this is one standard atmosphere in MPa, added or removed
        /// for gauge pressure.
        /// </summary>
        private const double ATMtoMPa = 0.101325; // 标准大气压到帕
        private const double BARtoMPA = 0.1; // 巴到帕
        private const double KGFtoN = 9.806650000000001; // kgf 到 N
        private const double INtoM = 0.0254;   // 英寸转米
        private const double FTtoM = 12 * INtoM; // 英尺转米
        public const double LBMtoKG = 0.45359237; // 磅到千克
        private const double CALtoJ = 4.184; // 卡到焦耳
        private const double MMHGtoMPA = 0.00013332236842105263; // 汞柱到帕
        private const double INH2OtoMPA = 0.000249082;
        private const double BTUtoKJ = 1.0543502644888891;
        private const double LBFtoN = 4.4482216152605005;
        private const double IN3toM3 = 1.6387064E-5;
        public const double FT3toM3 = 0.02831684659199999;
        private const double GALLONtoM3 = 0.0037854117839999997; // US Gallon to m^3
        public const double PSIAtoMPA = 0.0068947572931683625;

        private const double FTLBFtoJ = 1.3558179483314003;
        private const double HPtoW = 745.6998715822701;
        private const double BTUtoW = 1054.350264488889;
        private const double LBFTtoNM = 14.59390293720637; // torque to N-m

        /// <summary>
        /// Values of EVI_EXV_Logic: 0 feeds the injection valve from liquid before the heat
        /// exchanger, 1 from liquid after it.
        /// </summary>
        private const int EVI_UPPER_STREAM = 0;
        private const int EVI_DOWN_STREAM = 1;

        /// <summary>
        /// Public constants with no use in this class.
        /// </summary>
        public const double Td_Ctrl_Delta = 15;              //中压优化的过热度15K
        public const double Td_Recover_Delta = 40;           //中压优化的液报过热度40K
        private const double COPtoEER = 3.4144250931118703;

        /// <summary>
        /// Example: 300 K → 26.85 °C → 26.85·1.8 + 32 = 80.33 °F.
        /// </summary>
        public static double K2F(double Value)
        {
            return (Value - CtoK) / RtoK + 32;
        }

        /// <summary>
        /// Inverse of K2F: 32 °F gives 273.15 K.
        /// </summary>
        public static double F2K(double Value)
        {
            return (Value - 32) * RtoK + CtoK;
        }

        public static double K2C(double Value)
        {
            return Value - CtoK;
        }

        public static double C2K(double Value)
        {
            return Value + CtoK;
        }

        /// <summary>
        /// Rankine and kelvin share the same zero, so only the 5/9 scale is applied.
        /// </summary>
        public static double R2K(double Value)
        {
            return Value * RtoK;
        }

        /// <summary>
        /// Takes °C, not K, unlike K2F.
        /// </summary>
        public static double C2F(double Value)
        {
            return Value * 1.8 + 32;
        }

        /// <summary>
        /// Takes °C: 0 °C gives 273.15·1.8 = 491.67 R.
        /// </summary>
        public static double C2R(double Value)
        {
            return (Value + CtoK) * 1.8;
        }

        /// <summary>
        /// Converts a stored absolute pressure in MPa to the display unit; an unknown unit gives
        /// −1.
        /// </summary>
        public static double Show_Pressure(double p)
        {
            double res = -1;
            // The gauge adjustment comes before unit conversion: 0.5 MPa shown as bar(G) is (0.5 −
            // 0.101325)/0.1 = 3.98675.
            if (Press_Type == "A")
                p = p * 1;
            if (Press_Type == "G")
                p = p - ATMtoMPa;
            // 计算标准压力
            if (Units_Press == "Pa")
                res = p / 1e-6; // Pa
            if (Units_Press == "kPa")
                res = p / 1e-3; // kPa
            if (Units_Press == "MPa")
                res = p; // MPa
            if (Units_Press == "bar")
                res = p / BARtoMPA; // bar
            if (Units_Press == "atm")
                res = p / ATMtoMPa; // atmosphere
            if (Units_Press == "mmHg")
                res = p / MMHGtoMPA; // mmHg
            if (Units_Press == "psia")
                res = p / PSIAtoMPA; // psia

            return res;
        }
        /// <summary>
        /// E.g. units "bar" and type "G" give "bar(G)".
        /// </summary>
        public static string Show_Press_Units()
        {
            return Units_Press + "(" + Press_Type + ")";
        }
        /// <summary>
        /// Inverse of Show_Pressure: converts to MPa first, then adds one atmosphere for gauge
        /// input; an unknown unit yields −1 (or −1 + 0.101325 with "G").
        /// </summary>
        public static double Save_Pressure(double p)
        {
            double res = -1;
            // 计算标准压力
            if (Units_Press == "Pa")
                res = p * 1e-6; // Pa
            if (Units_Press == "kPa")
                res = p * 1e-3; // kPa
            if (Units_Press == "MPa")
                res = p; // MPa
            if (Units_Press == "bar")
                res = p * BARtoMPA; // bar
            if (Units_Press == "atm")
                res = p * ATMtoMPa; // atmosphere
            if (Units_Press == "mmHg")
                res = p * MMHGtoMPA; // mmHg
            if (Units_Press == "psia")
                res = p * PSIAtoMPA; // psia

            if (Press_Type == "A")
                res = res * 1;
            if (Press_Type == "G")
                res = res + ATMtoMPa;

            return res;
        }
        /// <summary>
        /// Converts a temperature difference to K: K and °C steps are equal, while °F and R steps
        /// scale by 5/9, e.g. 9 °F gives 5 K.
        /// </summary>
        public static double Save_TD(double t)
        {
            double res = 0;
            if (Units_Temp == "K")
                res = t;
            if (Units_Temp == "C")
                res = t;
            // Subtracting F2K(0) removes the offset so only the scale remains.
            if (Units_Temp == "F")
                res = F2K(t) - F2K(0);
            if (Units_Temp == "R")
                res = t * RtoK;
            return res;
        }
        /// <summary>
        /// Inverse of Save_TD: a 5 K difference shows as 9 °F or 9 R.
        /// </summary>
        public static double Show_TD(double t)
        {
            double res = 0;
            if (Units_Temp == "K")
                res = t;
            if (Units_Temp == "C")
                res = t;
            if (Units_Temp == "F")
                res = K2F(t) - K2F(0);
            if (Units_Temp == "R")
                res = t / RtoK;
            return res;
        }
        /// <summary>
        /// Takes K: 300 K shows as 26.85 °C, 80.33 °F or 540 R; an unknown unit gives 0.
        /// </summary>
        public static double Show_Temp(double t)
        {
            double res = 0;
            if (Units_Temp == "K")
                res = t;
            if (Units_Temp == "C")
                res = t - CtoK;
            if (Units_Temp == "F")
                res = K2F(t);
            if (Units_Temp == "R")
                res = t / RtoK;

            return res;
        }
        /// <summary>
        /// Takes °C, not K: 25 °C shows as 298.15 K, 77 °F or 536.67 R.
        /// </summary>
        public static double Show_Temp_forDialog(double t)
        {
            double res = 0;
            if (Units_Temp == "K")
                res = t + CtoK;
            if (Units_Temp == "C")
                res = t;
            if (Units_Temp == "F")
                res = C2F(t);
            if (Units_Temp == "R")
                res = C2R(t);

            return res;
        }


        /// <summary>
        /// Inverse of Show_Temp, returning K; an unknown unit gives 0.
        /// </summary>
        public static double Save_Temp(double t)
        {
            double res = 0;
            if (Units_Temp == "K")
                res = t;
            if (Units_Temp == "C")
                res = t + CtoK;
            if (Units_Temp == "F")
                res = F2K(t);
            if (Units_Temp == "R")
                res = t * RtoK;
            return res;
        }


        /// <summary>
        /// Input is kg/s: 0.05 kg/s shows as 50 g/s, 180 kg/h or about 396.8 lb/h.
        /// </summary>
        public static double Show_MassF(double mf)
        {
            double res = 0;
            if (Units_MassF == "g/s")
                res = mf * 1e3;
            if (Units_MassF == "kg/s")
                res = mf;
            if (Units_MassF == "kg/h")
                res = mf * HtoS;
            if (Units_MassF == "lb/h")
                res = mf * HtoS / LBMtoKG;
            return res;
        }

        /* For power
        "W";
        "kW";
        "Btu / Hour";
        "Btu / Min";
        "Btu / Sec";
        "H.P.";
        */
        public static double Show_Power(double pw)
        {
            // Input is W: 1000 W shows as 1 kW or about 3415 Btu/Hour; an unknown unit gives 0.
            double res = 0;
            if (Units_Power == "W")
                res = pw;
            if (Units_Power == "kW")
                res = pw / 1e3;
            if (Units_Power == "Btu/Hour")
                res = pw / 0.2928104;
            if (Units_Power == "Btu/Min")
                res = pw / 17.56863;
            if (Units_Power == "Btu/Sec")
                res = pw / 1054.118;
            if (Units_Power == "H.P.")
                res = pw / 745.6999;

            return res;
        }
        /// <summary>
        /// Inverse of Show_Power, returning W; each factor matches the divisor used there.
        /// </summary>
        public static double Save_Power(double pw)
        {
            double res = 0;
            if (Units_Power == "W")
                res = pw;
            if (Units_Power == "kW")
                res = pw * 1e3;
            if (Units_Power == "Btu/Hour")
                res = pw * 0.2928104;
            if (Units_Power == "Btu/Min")
                res = pw * 17.56863;
            if (Units_Power == "Btu/Sec")
                res = pw * 1054.118;
            if (Units_Power == "H.P.")
                res = pw * 745.6999;

            return res;
        }
        /// <summary>
        /// The field comments give units matching the program's stored scales (MPa, K, kJ/kg).
        /// </summary>
        public struct Fluid_State
        {
            public double a; // 声速
            public double p; // 压力  MPa
            public double t; // 温度 K
            public double d; // 密度  kg/m^3
            public double h; // 焓值  kJ/kg
            public double q; // 干度 
            public double u; // 内能 kJ/kg
            public double s; // 熵值 kJ/kg-K
            public double cv; // 定容比热比 kJ/kg-K
            public double cp; // 定压比热比 kJ/kg-K
        };
    }
}
