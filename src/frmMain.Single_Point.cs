/*
 * Finds and shows the PDF drawings for the selected compressor model, handles model selection from
 * a combo box and four tree views, and runs one operating-point calculation whose results fill
 * shared state and the P-h diagram. Model names are split on '-', and those parts pick the
 * schematic, wiring and layout file paths. Each selection handler sets Sel_Comp_Name, either
 * directly or through a BRAND lookup in tbl_Tree, then calls Load_Product_Data and
 * Load_PH_Diagram. button1_Click reads the text boxes through Update_Single_Condition and checks
 * the envelope. It then calls Cal_Single_Condition, copies the result into Global_Var fields and
 * rebuilds the PHStateList and ph_Diagram point lists, labelling them through Create_Tool_Tips.
 * IsEVIMode, which Get_System_Schematic sets, decides which point set is built.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using PdfiumViewer;
using Spire.Xls;
using Spire.Xls.Collections;
using Spire.Doc;
using System.Data;
using NLog;
using NLog.Targets;
using REFPROP;

using Spire.Doc.Documents;
using Spire.Doc.Fields;
using Spire.Doc.Collections;
using System.Drawing;
using Button = System.Windows.Forms.Button;


namespace OBVIZA
{
    public partial class frmMain : Form
    {
        #region Create Methods

        /// <summary>
        /// Builds the schematic PDF path from a model name split on '-': the first two characters
        /// of the first part pick a group, its third character picks a variant, and the third part
        /// is compared with "181" and "580". The name needs at least three parts and a first part
        /// of at least three characters, or Split indexing and Substring throw. Example:
        /// "XRV-A1-580" gives group XR and variant V, so it returns the XFV-181 file for the
        /// current UI_Lang. An unlisted group, or a variant with no matching branch, returns "".
        /// </summary>
        private string Get_System_Schematic(string comp_name)
        {
            string filename = "";
            string[] substrs = comp_name.Split('-');
            string series = substrs[0];
            string platformName = substrs[1];
            string hp = substrs[2];
            string active = "";
            
            //Brands
            string mygp = series.Substring(0, 2);

            //DC/AC
            active = series.Substring(2, 1);

            platformName = platformName.Substring(0, 1);

            // Side effect beyond the path: sets IsEVIMode, which button1_Click later reads to
            // choose the EVI point set. It also enables the two injection inputs and shows
            // groupBox7 only in that mode.
            IsEVIMode = Global_Var.Get_EVI_Mode(comp_name);
            if (IsEVIMode)
            {
                txtEccSH.Enabled = true;
                txtEccTd.Enabled = true;
                groupBox7.Visible = true;
            }
            else
            {
                txtEccSH.Enabled = false;
                txtEccTd.Enabled = false;
                groupBox7.Visible = false;
            }

            switch (mygp)
            {
                case "XR":
                case "XA":
                case "XW":
                case "XD":
                case "XH":
                    // For these five groups, variant V splits on hp, D and J map to fixed
                    // English-only files, and any other letter falls to the generic XA file, so
                    // this group always yields a path.
                    active = series.Substring(2, 1);
                    if (active == "V")
                    {
                        if ((hp == "181") || (hp == "580"))
                            filename = Application.StartupPath + @"/System/XFV-181-" + Global_Var.UI_Lang + ".pdf";
                        else
                            filename = Application.StartupPath + @"/System/XFV-101-" + Global_Var.UI_Lang + ".pdf";
                    }
                    else if (active == "D")
                    {
                        filename = Application.StartupPath + @"/System/XAD-en.pdf";
                    }
                    else if (active == "J")
                    {
                        filename = Application.StartupPath + @"/System/XFJ-101-en.pdf";
                    }
                    else
                        filename = Application.StartupPath + @"/System/XA-" + Global_Var.UI_Lang + ".pdf";
                    break;

                // In XF the checks are separate ifs, not else-if, but the letters exclude each
                // other, so at most one assigns. L, V and J are covered, and any other letter
                // leaves filename empty.
                case "XF":
                    active = series.Substring(2, 1);
                    if (active == "L")
                        filename = Application.StartupPath + @"/System/XFL-105-" + Global_Var.UI_Lang + ".pdf";

                    if (active == "V")
                    {
                        if ((hp == "181") || (hp == "580"))
                            filename = Application.StartupPath + @"/System/XFV-181-" + Global_Var.UI_Lang + ".pdf";
                        else
                            filename = Application.StartupPath + @"/System/XFV-101-" + Global_Var.UI_Lang + ".pdf";
                    }

                    if (active == "J")
                        filename = Application.StartupPath+ @"/System/XFJ-101-en.pdf";

                    break;

                // XC treats L and V the same way as XF; J and any other letter return "".
                case "XC":
                    active = series.Substring(2, 1);
                    if (active == "L")
                        filename = Application.StartupPath + @"/System/XFL-105-" + Global_Var.UI_Lang + ".pdf";

                    if (active == "V")
                    {
                        if ((hp == "181") || (hp == "580"))
                            filename = Application.StartupPath + @"/System/XFV-181-" + Global_Var.UI_Lang + ".pdf";
                        else
                            filename = Application.StartupPath + @"/System/XFV-101-" + Global_Var.UI_Lang + ".pdf";
                    }
                    break;
            }

            return filename;
        }
        /// <summary>
        /// Shows the schematic for Sel_Comp_Name in pdfview3. Because Get_System_Schematic also
        /// sets IsEVIMode and the injection controls, loading the schematic also switches the
        /// calculation mode.
        /// </summary>
        private void Load_Compressor_System()
        {
            string filename = Get_System_Schematic(Sel_Comp_Name);
            pdfview3.Document = OpenDocument(filename);
        }

        /// <summary>
        /// Returns the 平台名称 value of the first table_TB row whose 产品型号 equals comp_name, or "" when
        /// no row matches. The name is placed inside single quotes in a DataTable filter
        /// expression.
        /// </summary>
        private string Get_Platform_By_Name(string comp_name)
        {
            DataRow[] foundRows = Global_Var.table_TB.Select("产品型号='" + comp_name + "'");
            if (foundRows.Count() <= 0)
                return "";
            else
                return foundRows[0]["平台名称"].ToString();

        }
        /// <summary>
        /// 获取接线图图纸 get wiring diagram 
        /// </summary>
        private string Get_Wiring_Diagram(string comp_name)
        {
            // Only the first letter of the second dash part decides the drawing family: B or C
            // picks the 1Ph file, and A or any other letter falls to the 3Ph file.
            string[] substrs = comp_name.Split('-');
            string platformName = substrs[1];
            platformName = platformName.Substring(0, 1);

            string filename;
            string platform_name = Get_Platform_By_Name(comp_name);

            switch (platformName)
            {
                case "B":
                case "C":
                    filename = Application.StartupPath + @"/Wires/WireDiagram_1Ph_" + Global_Var.UI_Lang + ".pdf";
                    break;
                case "A":
                default:
                    // The 3Ph file gets a "-238" suffix only when the table's platform is exactly
                    // "238平台". A model missing from table_TB gets "" from Get_Platform_By_Name and
                    // so gets the plain file. Example: with UI_Lang zh-Hans on that platform, the
                    // result is WireDiagram_3Ph_zh-Hans-238.pdf.
                    if (platform_name=="238平台")
                        filename  = Application.StartupPath + @"/Wires/WireDiagram_3Ph_" + Global_Var.UI_Lang + "-238.pdf";
                    else
                        filename = Application.StartupPath + @"/Wires/WireDiagram_3Ph_" + Global_Var.UI_Lang + ".pdf";
                    break;
            }

            return filename;
        }


        /// <summary>
        /// Shows the wiring diagram for comp_name in pdfview2; a missing or unreadable file gives a
        /// null document from OpenDocument.
        /// </summary>
        private void Load_Compressor_Wires(string comp_name)
        {
            string filename = Get_Wiring_Diagram(comp_name);
            pdfview2.Document = OpenDocument(filename);
        }
        /// <summary>
        /// Loads the outline drawing named in the 外形图 column of the model's row into pdfview1. With
        /// no matching row it returns early, and the previous document stays displayed.
        /// </summary>
        private void Load_Compressor_Layout( string comp_name)
        {
            DataRow[] foundRows = Global_Var.table_TB.Select("产品型号='" + comp_name + "'");
            if (foundRows.Length == 0)
                return;

            string filename="";
            // Only the exact culture "zh-Hans" uses the bare name; any other UI_Lang appends "EN".
            // For example, a column value K1 becomes K1.pdf or K1EN.pdf.
            if (Global_Var.UI_Lang == "zh-Hans")
                filename = Application.StartupPath + @"/Layout/" + foundRows[0]["外形图"].ToString() + ".pdf";
            else
                filename = Application.StartupPath + @"/Layout/" + foundRows[0]["外形图"].ToString() + "EN.pdf";
            pdfview1.Document = OpenDocument(filename);

            // DefaultDocumentName takes the column value without the language suffix or extension.
            pdfview1.DefaultDocumentName = foundRows[0]["外形图"].ToString();
        }
        /// <summary>
        /// Returns a loaded PdfiumViewer document or null. An absent file gives null with no
        /// message; if Load throws, an error box titled with the form's caption is shown and null
        /// is returned. Callers assign the result straight to a viewer.
        /// </summary>
        private PdfiumViewer.PdfDocument OpenDocument(string fileName)
        {
            if (File.Exists(fileName)) // Check if File Exists
            {
                try
                {
                    return PdfiumViewer.PdfDocument.Load(fileName); // Set it to document
                }
                catch (Exception e)
                {
                    MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Sets Sel_Comp_Name from the model combo box. In Dormevo mode the text is the model
        /// itself. In Garnedor mode the text is a BRAND value mapped through tbl_Tree to its 产品型号,
        /// which is null when no row matches. With neither radio button checked, the previous
        /// selection stays.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(Dormevo_conditionRadioButton.Checked)
            {
                Sel_Comp_Name = comModeList.Text;
            }    
            else if(Garnedor_conditionRadioButton.Checked)//选择Garnedor型号 ，返回XECOM型号
            {
              
                if (!string.IsNullOrEmpty(comModeList.Text))
                {
                    String name = comModeList.Text;
                    // current_GarnedorName keeps the brand-side name as chosen, while
                    // Sel_Comp_Name holds the mapped model that every table lookup uses.
                    current_GarnedorName = string.Copy(name);
                    Sel_Comp_Name = tbl_Tree.Select("BRAND='" + name + "'").Select(t => t.Field<String>("产品型号")).FirstOrDefault();
                }
            }

            // Load_Product_Data runs even if the Garnedor lookup left Sel_Comp_Name null or
            // unchanged. The P-h diagram is redrawn only when a refrigerant name is already
            // selected, and picDiagram.Refresh forces the repaint.
            Load_Product_Data();
            if (!string.IsNullOrEmpty(Sel_Ref_Name))
            {
                Load_PH_Diagram(Sel_Ref_Name);

                picDiagram.Refresh();
            }
        }

        /// <summary>
        /// Double-click on a tree node; root nodes (Level 0) are ignored. The selection rules match
        /// comboBox3_SelectedIndexChanged.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            if (e.Node.Level >= 1)
            {

                if(Dormevo_conditionRadioButton.Checked)
                {
                    Sel_Comp_Name = e.Node.Text;
                }
                else if (Garnedor_conditionRadioButton.Checked)//选择Garnedor型号 ，返回XECOM型号
                {

                    if (!string.IsNullOrEmpty(e.Node.Text))
                    {
                        String name =  e.Node.Text;
                        current_GarnedorName = string.Copy(name);
                        Sel_Comp_Name = tbl_Tree.Select("BRAND='" + name + "'").Select(t => t.Field<String>("产品型号")).FirstOrDefault();
                    }
                }

                // Copies the node text into the combo box so the visible model matches the clicked
                // node.
                comModeList.Text = e.Node.Text;

                Load_Product_Data();

                // Sel_Ref_Name is read from comRefList after Load_Product_Data, so it takes
                // whatever refrigerant that call leaves selected. Load_PH_Diagram is then called
                // even when that text is empty, unlike in the combo box handler.
                Sel_Ref_Name = comRefList.Text;

                Load_PH_Diagram(Sel_Ref_Name);
            }
        }
        /// <summary>
        /// Same logic as treeView1_NodeMouseDoubleClick for the second tree. Any change to the
        /// selection rules has to be repeated in all four tree handlers and the combo box handler.
        /// </summary>
        private void treeView2_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level >= 1)
            {
                if (Dormevo_conditionRadioButton.Checked)
                {
                    Sel_Comp_Name = e.Node.Text;
                }
                else if (Garnedor_conditionRadioButton.Checked)//选择Garnedor型号 ，返回XECOM型号
                {

                    if (!string.IsNullOrEmpty(e.Node.Text))
                    {
                        String name = e.Node.Text;
                        current_GarnedorName = string.Copy(name);
                        Sel_Comp_Name = tbl_Tree.Select("BRAND='" + name + "'").Select(t => t.Field<String>("产品型号")).FirstOrDefault();
                    }
                }
                comModeList.Text = e.Node.Text;
                Load_Product_Data();

                Sel_Ref_Name = comRefList.Text;
                Load_PH_Diagram(Sel_Ref_Name);
            }
        }

        /// <summary>
        /// Third tree; its logic is identical to treeView1_NodeMouseDoubleClick.
        /// </summary>
        private void treeView3_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level >= 1)
            {
                if (Dormevo_conditionRadioButton.Checked)
                {
                    Sel_Comp_Name = e.Node.Text;
                }
                else if (Garnedor_conditionRadioButton.Checked)//选择Garnedor型号 ，返回XECOM型号
                {

                    if (!string.IsNullOrEmpty(e.Node.Text))
                    {
                        String name = e.Node.Text;
                        current_GarnedorName = string.Copy(name);
                        Sel_Comp_Name = tbl_Tree.Select("BRAND='" + name + "'").Select(t => t.Field<String>("产品型号")).FirstOrDefault();
                    }
                }
                comModeList.Text = e.Node.Text;
                Load_Product_Data();

                Sel_Ref_Name = comRefList.Text;
                Load_PH_Diagram(Sel_Ref_Name);
            }
        }

        /// <summary>
        /// Fourth tree; its logic is identical to treeView1_NodeMouseDoubleClick.
        /// </summary>
        private void treeView4_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level >= 1)
            {
                if (Dormevo_conditionRadioButton.Checked)
                {
                    Sel_Comp_Name = e.Node.Text;
                }
                else if (Garnedor_conditionRadioButton.Checked)//选择Garnedor型号 ，返回XECOM型号
                {

                    if (!string.IsNullOrEmpty(e.Node.Text))
                    {
                        String name = e.Node.Text;
                        current_GarnedorName = string.Copy(name);
                        Sel_Comp_Name = tbl_Tree.Select("BRAND='" + name + "'").Select(t => t.Field<String>("产品型号")).FirstOrDefault();
                    }
                }
                comModeList.Text = e.Node.Text;
                Load_Product_Data();

                Sel_Ref_Name = comRefList.Text;
                Load_PH_Diagram(Sel_Ref_Name);
            }
        }


        private void Update_Single_Condition()
        {
            //Evaporation temperature
            Global_Var.Temp_Evap = Global_Var.Save_Temp(Convert.ToDouble(txtTe.Text));

            //Condensation temperature
            Global_Var.Temp_Cond = Global_Var.Save_Temp(Convert.ToDouble(txtTc.Text));

            // Super heat
            Global_Var.Temp_SH = Global_Var.Save_TD(Convert.ToDouble(txtSH.Text));

            //Sub cooling (K)
            Global_Var.Temp_SC = Global_Var.Save_TD(Convert.ToDouble(txtSC.Text));
            //Eco blk
            Global_Var.Inj_SH = Global_Var.Save_TD(Convert.ToDouble(txtEccSH.Text));

            //Td
            Global_Var.Inj_TD = Global_Var.Save_TD(Convert.ToDouble(txtEccTd.Text));
        }

        /// <summary>
        /// Builds the multi-line tooltip for one diagram point. p arrives in the diagram scale
        /// (result pressure ×10), so p*0.1 undoes that and *1000 gives the value passed to
        /// Get_State_Prop_By_PH. Example: pe 0.5 is stored as 5 and sent as 500. The results are
        /// read from CRefProp's static fields right after that call, so no other property call may
        /// run in between.
        /// </summary>
        private String Create_Tool_Tips(double p, double h)
        {
            string ToolTipText = "";
            string ot, os, ov, ord, ox;
            string sp = (p).ToString("p=0.000");
            string sh = (h).ToString("h=0.000");

            CRefProp.Get_State_Prop_By_PH(Sel_Ref_Name, p * 0.1 * 1000, h);

            // A quality outside 0..1 marks a point that is not two-phase, so x shows N/A.
            if (CRefProp.q_sta < 0 || CRefProp.q_sta > 1)
                ox = "x=N/A";
            else
                ox = "x=" + (CRefProp.q_sta).ToString("0.000");

            os = "S=" + (CRefProp.s_sta).ToString("0.000");
            // Specific volume is the reciprocal of density; a D_sta of zero would print infinity.
            ov = "V=" + (1 / CRefProp.D_sta).ToString("0.00000");
            ord = "rho=" + (1 * CRefProp.D_sta).ToString("0.000");
            
            // t_sta is converted back by subtracting CtoK, the same adjustment the condition label
            // uses.
            ot = "T=" + (CRefProp.t_sta - Global_Var.CtoK).ToString("0.000");
            // The tooltip lines run in this order: T, p, h, V, rho, S, x.
            ToolTipText = ToolTipText + ot + "\n" + sp + "\n" + sh + "\n" + ov + "\n" + ord + "\n" + os + "\n" + ox;

            return ToolTipText;
        }
        /// <summary>
        /// Swaps the P-h legend image. Non-EVI uses the NONE picture; EVI uses UP when
        /// EVI_EXV_Logic is 0 and Down for any other value. The paths are relative, so they resolve
        /// against the current working directory.
        /// </summary>
        private void Load_PH_Picture(bool isEVI)
        {
            Image old = pictureBox1.BackgroundImage;
            if (isEVI)
            {
                if (Global_Var.EVI_EXV_Logic == 0)
                    pictureBox1.BackgroundImage = Image.FromFile("Images/PH-EVI_UP.jpg");
                else
                    pictureBox1.BackgroundImage = Image.FromFile("Images/PH-EVI_Down.jpg");
            }
            else
                pictureBox1.BackgroundImage = Image.FromFile("Images/PH-EVI_NONE.jpg");
            // The previous image is disposed only after the new one is assigned, so the control
            // never holds a disposed image. A missing file makes FromFile throw before the
            // assignment, and the old image stays in place.
            old?.Dispose();
        }

        /// <summary>
        /// Returns the first two dash parts joined again, e.g. "ABC-D12-181" becomes "ABC-D12". The
        /// name still needs at least three parts, because parts[2] is read.
        /// </summary>
        private string Get_Mode_Short_Name(string comp_name)
        {
            var parts = comp_name.Split('-');
            string series = parts[0];
            string platformName = parts[1];
            string hp = parts[2];

            string mygp = series.Substring(0, 2);

            return series + "-" + platformName;

        }

        /// <summary>
        /// Runs one operating point: loads the EVI config, fetches the coefficient row, validates,
        /// calculates, publishes the results, rebuilds the P-h lists and labels, saves the
        /// condition config and enables the report button. Every early return comes before
        /// butSingleReport is enabled, so the report button only becomes available after a
        /// completed calculation.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Global_Var.Load_EVI_Config();

            // Coefficient rows are keyed by PR_Code in the 数据编码 column, not by the model name.
            string sqlstr = "数据编码='" + PR_Code + "'";

            DataRow[] rows = Global_Var.table_RT.Select(sqlstr);

            // Both messages here use OKCancel, but the handler returns whichever button is
            // pressed.
            if (Sel_Comp_Name == null)
            {
                MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(),"No_Comp_Select_Err_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }


            if (rows.Count() <= 0)
            {
                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Content"), Global_Var.Get_Dictionary_Resource(this.GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            //Machine data
            for (int i = 0; i < 10; i++)
            {
                Global_Var.A_P[i] = Convert.ToDouble(rows[0][Global_Var.ColStart_P + i].ToString());
                Global_Var.A_C[i] = Convert.ToDouble(rows[0][Global_Var.ColStart_C + i].ToString());
                Global_Var.A_V[i] = Convert.ToDouble(rows[0][Global_Var.ColStart_V + i].ToString());
            }


            // Must run before the envelope check, which reads the Temp_Evap and Temp_Cond values
            // set here.
            Update_Single_Condition();

            #region Check Parameters
            // The point (evaporation, condensation) must lie inside Envelope_Sel. Outside it
            // nothing is calculated, and the previous results and diagram stay as they were.
            if (!Global_Var.Is_PtIn_Envelope(new XYZ(Global_Var.Temp_Evap, Global_Var.Temp_Cond), Global_Var.Envelope_Sel))
            {
                MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Out_Side_Envelope_Err_Msg"), Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }
            #endregion

            Global_Var.Condition_Result r = new Global_Var.Condition_Result();
            // The injection pressure is parsed here rather than in Update_Single_Condition, and is
            // passed to the calculation without being stored in Global_Var first.
            double inj_pressure = Global_Var.Save_Pressure(Convert.ToDouble(txtInjPress.Text));

            //Calculated the condition.
            Global_Var.Cal_Single_Condition(comRefList.Text, 
                Global_Var.Temp_Evap, Global_Var.Temp_Cond, Global_Var.Temp_SH, 
                Global_Var.Temp_SC, Global_Var.Inj_TD, Global_Var.Inj_SH, inj_pressure, 
                IsEVIMode, out r);
            // Single_Res keeps r itself, alongside the separate Global_Var copies made below.
            Single_Res = r;

            Global_Var.Power_Input = r.power;
            txtPower.Text = Global_Var.Power_Input.ToString("#0");

            var AMPsValue = r.amps;
            txtRunCurrent.Text = AMPsValue.ToString("#0.00");

            //Evaporation pressure
            Global_Var.Press_Evap = r.pe;
            //Condensation Pressure
            Global_Var.Press_Cond = r.pc;
            //Mass FLow
            Global_Var.MassFlow = r.massf;

            //Suction temp.
            Global_Var.Temp_RG = r.t_suc;
            //Discharge temp.
            Global_Var.Temp_Dis = r.t_dis;
            //EXV inlet temp.
            Global_Var.Temp_Liq = r.t_liq;


            Global_Var.Cap_Cool = r.cap_cool;
            Global_Var.Cap_Heat = r.cap_heat;
            Global_Var.Cop_Cool = r.cop;      


            //isen work
            Global_Var.Isen = r.isen;
  


            //injection pressure
            Global_Var.Inj_Press = r.p_evi;
            //injection temp.
            Global_Var.Inj_SIT = r.sit_evi;
            //injection mass flow
            Global_Var.Inj_MF = r.mf_inj;
            //injection capacity
            Global_Var.Inj_Cap = r.cap_evi;

            //Discharge volume
            Global_Var.Density_Dis = r.d_dis;
            //EXV inlet volume
            Global_Var.Density_Liq = r.d_liq;
            //Suction volume
            Global_Var.Density_Suc = r.d_suc;

            // Called only after every Global_Var result field for this run has been assigned.
            Update_Condition_Show();

            // PHStateList and the ph_Diagram lists persist between runs. Clearing them all first
            // keeps points from an earlier calculation out of this one, and keeps the P, H, label
            // and description lists aligned by index.
            PHStateList.DataH.Clear();
            PHStateList.DataP.Clear();
            PHStateList.DataDescriptions.Clear();
            PHStateList.DataLabels.Clear();

            Global_Var.ph_Diagram.WorkCycle.DataH.Clear();
            Global_Var.ph_Diagram.WorkCycle.DataP.Clear();
            Global_Var.ph_Diagram.WorkCycle.DataDescriptions.Clear();
            Global_Var.ph_Diagram.WorkCycle.DataLabels.Clear();
            Global_Var.ph_Diagram.NorLabels.Clear();

            Global_Var.ph_Diagram.InjLabels.Clear();
            Global_Var.ph_Diagram.InjCycle.DataH.Clear();
            Global_Var.ph_Diagram.InjCycle.DataP.Clear();
            Global_Var.ph_Diagram.InjCycle.DataDescriptions.Clear();
            Global_Var.ph_Diagram.InjCycle.DataLabels.Clear();

            // The label is "Condition:" followed by evaporation and condensation temperatures less
            // CtoK, then superheat and subcooling. For example, -5, 45, 10 and 5 give
            // "Condition:-5.0/45.0/10.0/5.0".
            Global_Var.ph_Diagram.CycleRef = comRefList.Text;
            Global_Var.ph_Diagram.WorkCycle.LabelText = "Condition:";
            Global_Var.ph_Diagram.WorkCycle.LabelText += (Global_Var.Temp_Evap - Global_Var.CtoK).ToString("0.0");
            Global_Var.ph_Diagram.WorkCycle.LabelText += "/" + (Global_Var.Temp_Cond - Global_Var.CtoK).ToString("0.0");
            Global_Var.ph_Diagram.WorkCycle.LabelText += "/" + (Global_Var.Temp_SH).ToString("0.0");
            Global_Var.ph_Diagram.WorkCycle.LabelText += "/" + (Global_Var.Temp_SC).ToString("0.0");

            // PHStateList gets one entry per named state, with P, H, label and description added
            // together. The EVI set has twelve points, 1D through 7, including the injection-side
            // points 6, 6B and 7; the plain set has nine, 1D through 4B. Pressures are multiplied
            // by 10 into the diagram scale.
            if (IsEVIMode)
            {
                PHStateList.DataP.Add(r.pe * 10);
                PHStateList.DataH.Add(r.h_dew_lp);
                PHStateList.DataLabels.Add("1D");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(),"strDes_1D"));

                PHStateList.DataP.Add(r.pe * 10);
                PHStateList.DataH.Add(r.h_suc);
                PHStateList.DataLabels.Add("1");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_1"));

                PHStateList.DataP.Add(r.pc * 10);
                PHStateList.DataH.Add(r.h_dis);
                PHStateList.DataLabels.Add("2");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_2"));

                PHStateList.DataP.Add(r.pc * 10);
                PHStateList.DataH.Add(r.h_dew_hp);
                PHStateList.DataLabels.Add("2D");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_2D"));

                PHStateList.DataP.Add(r.pc * 10);
                PHStateList.DataH.Add(r.h_bulb_hp);
                PHStateList.DataLabels.Add("3B");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_3B"));

                PHStateList.DataP.Add(r.pc * 10);
                PHStateList.DataH.Add(r.h_liq);
                PHStateList.DataLabels.Add("3");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_3"));

                // Point 4 uses h_liq2 at condensing pressure, and point 5 uses the same enthalpy
                // at evaporating pressure, so the pair forms a vertical line on the P-h chart.
                PHStateList.DataP.Add(r.pc * 10);
                PHStateList.DataH.Add(r.h_liq2);
                PHStateList.DataLabels.Add("4");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_EXV_In"));

                PHStateList.DataP.Add(r.pe * 10);
                PHStateList.DataH.Add(r.h_liq2);
                PHStateList.DataLabels.Add("5");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_4"));

                PHStateList.DataP.Add(r.pe * 10);
                PHStateList.DataH.Add(r.h_bulb_lp);
                PHStateList.DataLabels.Add("5B");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_5B"));

                PHStateList.DataP.Add(r.p_evi * 10);
                PHStateList.DataH.Add(r.h_evi);
                PHStateList.DataLabels.Add("6");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strEco_Inlet"));

                PHStateList.DataP.Add(r.p_evi * 10);
                PHStateList.DataH.Add(r.h_bulb_evi);
                PHStateList.DataLabels.Add("6B");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_6B"));

                PHStateList.DataP.Add(r.p_evi * 10);
                PHStateList.DataH.Add(r.h_inj);
                PHStateList.DataLabels.Add("7");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strInj_Port"));
            }
            else
            {
                PHStateList.DataP.Add(r.pe * 10);
                PHStateList.DataH.Add(r.h_dew_lp);
                PHStateList.DataLabels.Add("1D");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_1D"));

                PHStateList.DataP.Add(r.pe * 10);
                PHStateList.DataH.Add(r.h_suc);
                PHStateList.DataLabels.Add("1");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_1"));

                PHStateList.DataP.Add(r.pc * 10);
                PHStateList.DataH.Add(r.h_dis);
                PHStateList.DataLabels.Add("2");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_2"));

                PHStateList.DataP.Add(r.pc * 10);
                PHStateList.DataH.Add(r.h_dew_hp);
                PHStateList.DataLabels.Add("2D");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_2D"));

                PHStateList.DataP.Add(r.pc * 10);
                PHStateList.DataH.Add(r.h_bulb_hp);
                PHStateList.DataLabels.Add("3B");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_3B"));

                PHStateList.DataP.Add(r.pc * 10);
                PHStateList.DataH.Add(r.h_liq);
                PHStateList.DataLabels.Add("3");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_3"));

                // p_bubble is on a scale 1000 times larger than pe, so it is multiplied by 0.001
                // before the usual ×10.
                PHStateList.DataP.Add(r.p_bubble*0.001 * 10);
                PHStateList.DataH.Add(r.h_bubble);
                PHStateList.DataLabels.Add("3S");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_3S"));

                PHStateList.DataP.Add(r.pe * 10);
                PHStateList.DataH.Add(r.h_evi);
                PHStateList.DataLabels.Add("4");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_4"));

                PHStateList.DataP.Add(r.pe * 10);
                PHStateList.DataH.Add(r.h_bulb_lp);
                PHStateList.DataLabels.Add("4B");
                PHStateList.DataDescriptions.Add(Global_Var.Get_Dictionary_Resource(this.GetType(), "strDes_4B"));
            }
            // WorkCycle is the closed polyline drawn on the diagram. Its last point repeats 1D
            // with no label, so DataP has 8 entries while DataLabels has 7 in EVI mode and 4 in
            // plain mode. Code that pairs labels with points by index must allow for this.
            if (IsEVIMode)
            {
                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pe * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_dew_lp);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("1D");

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pe * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_suc);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("1");

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pc * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_dis);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("2");

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pc * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_dew_hp);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("2D");

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pc * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_bulb_hp);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("3B");

                // Unlike PHStateList, the drawn EVI cycle has no point at h_liq. Point 3 here sits
                // at h_liq2, and point 4 drops to evaporating pressure at that same enthalpy.
                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pc * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_liq2);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("3");

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pe * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_liq2);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("4");

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pe * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_dew_lp);


                // InjCycle holds three points in parallel P and H lists: (pc, h_evi), (p_evi,
                // h_evi) and (p_evi, h_inj). That is a drop at constant enthalpy to the injection
                // pressure, then a line along that pressure. No labels are added, and in plain
                // mode the list stays empty.
                Global_Var.ph_Diagram.InjCycle.DataP.Add(r.pc * 10);
                Global_Var.ph_Diagram.InjCycle.DataP.Add(r.p_evi * 10);
                Global_Var.ph_Diagram.InjCycle.DataP.Add(r.p_evi * 10);


                Global_Var.ph_Diagram.InjCycle.DataH.Add(r.h_evi);
                Global_Var.ph_Diagram.InjCycle.DataH.Add(r.h_evi);
                Global_Var.ph_Diagram.InjCycle.DataH.Add(r.h_inj);
            }
            else
            {
                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pe * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_dew_lp);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("1D");

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pe * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_suc);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("1");

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pc * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_dis);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("2");

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pc * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_dew_hp);
                Global_Var.ph_Diagram.WorkCycle.DataLabels.Add("2D");

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pc * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_bulb_hp);

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pc * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_liq);

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pe * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_liq);

                Global_Var.ph_Diagram.WorkCycle.DataP.Add(r.pe * 10);
                Global_Var.ph_Diagram.WorkCycle.DataH.Add(r.h_dew_lp);

            }

            // Adds one property label per drawn point, built from the same P and H values through
            // Create_Tool_Tips, so NorLabels ends up with as many entries as WorkCycle.DataP (8 in
            // either mode).
            for (int i = 0; i < Global_Var.ph_Diagram.WorkCycle.DataP.Count; i++)
            {
                Global_Var.ph_Diagram.NorLabels.Add(Create_Prop_Label(Create_Tool_Tips(Global_Var.ph_Diagram.WorkCycle.DataP[i], Global_Var.ph_Diagram.WorkCycle.DataH[i])));
            }

            // In non-EVI mode InjCycle is empty, so this loop adds nothing.
            for (int i = 0; i < Global_Var.ph_Diagram.InjCycle.DataP.Count; i++)
            {
                Global_Var.ph_Diagram.InjLabels.Add(Create_Prop_Label(Create_Tool_Tips(Global_Var.ph_Diagram.InjCycle.DataP[i], Global_Var.ph_Diagram.InjCycle.DataH[i])));
            }

            // The picture and status are updated only after all point and label lists are filled.
            Load_PH_Picture(IsEVIMode);
            Update_PH_Status();


            // Save into config files.
            Global_Var.Write_Condition_Config();     
            // The condition config is written only after a successful calculation, and the report
            // button is enabled last, once every result is in place.
            butSingleReport.Enabled = true;
        }

    }
}
