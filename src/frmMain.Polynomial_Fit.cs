/*
 * Handles several main-window actions: saving the log(p)-h diagram as an image, blinking two
 * indicator markers over a picture, opening helper dialogs, fitting ten-coefficient polynomials to
 * rows of an Excel sheet, keeping "All" entries of checkbox combo filters consistent, toggling
 * diagram edit and label modes, exporting a single report, and turning choices in an export dialog
 * into a filter string. The indicator path runs through shared fields. A click on listPHInfor
 * stores LED_Point_PH and LED_Point_Sys, timer_LED_Tick flips LedFlash and forces repaints, and
 * the two Paint handlers move each marker and draw it in the current colour. The fit path reads
 * sheet rows into arrays, lets MPFit minimise the residuals from PolyFunc three times with
 * different targets, and writes coefficients and derived values back to the same workbook.
 */
using static OBVIZA.Polynomial_Solver;
using MPFitLib;
using NLog;
using PdfiumViewer;
using PresentationControls;
using REFPROP;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OBVIZA;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Draws the diagram afresh into an offscreen bitmap the size of picDiagram instead of
        /// copying the control's pixels. The two condition radio buttons pick the model that is
        /// drawn; if neither is checked, nothing is drawn and the saved bitmap stays unpainted.
        /// </summary>
        private void phSaveImage_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "JPEG文件|*.jpg|PNG文件|*.png|BMP文件|*.bmp";
            saveFileDialog.Title = "Save Log(p)-h As Image";
            saveFileDialog.FileName = "image";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                Bitmap bmp = new Bitmap(picDiagram.Width, picDiagram.Height, PixelFormat.Format32bppArgb);
                Graphics g = Graphics.FromImage(bmp);

                if (Dormevo_conditionRadioButton.Checked)
                {
                    Global_Var.ph_Diagram.Draw_PH_Diagram(g, Common.ModelType.IsDormevo);
                }
                else if (Garnedor_conditionRadioButton.Checked)
                {
                    Global_Var.ph_Diagram.Draw_PH_Diagram(g, Common.ModelType.IsGarnedor);
                }

                // The chosen file name picks the encoder. A name ending exactly in ".png" or
                // ".bmp" gets that format, and every other name, including the ".jpg" filter, is
                // written as JPEG.
                ImageFormat imageFormat = ImageFormat.Jpeg;
                if (saveFileDialog.FileName.EndsWith(".png"))
                {
                    imageFormat = ImageFormat.Png;
                }
                else if (saveFileDialog.FileName.EndsWith(".bmp"))
                {
                    imageFormat = ImageFormat.Bmp;
                }

                // 保存图片
                bmp.Save(saveFileDialog.FileName, imageFormat);
                // The graphics object and bitmap are released only after Save, because the bitmap
                // must still hold the drawing when it is encoded.
                g.Dispose();
                bmp.Dispose();
            }
        }

        private void treeView4_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        // 图片（1134×369）按 Zoom 缩放居中：状态点在 pictureBox1 中对应的指示灯位置
        private Point LED_Location(Point p)
        {
            // k is the Zoom scale: the smaller of the width and height ratios to the 1134×369
            // source, so the whole image fits and the other axis gets equal margins.
            float k = Math.Min(pictureBox1.Width / 1134f, pictureBox1.Height / 369f);
            // Adds half the unused space, scales the image coordinate by k, then subtracts 9 so
            // the centre of the 14-pixel circle drawn at (2,2) lands on the point. Example: a
            // 567×369 box gives k = 0.5, horizontal margin 0 and vertical margin 92.25, so image
            // point (100,100) becomes (50 - 9, (int)142.25 - 9) = (41, 133).
            return new Point((int)((pictureBox1.Width - 1134 * k) / 2 + p.X * k) - 9, (int)((pictureBox1.Height - 369 * k) / 2 + p.Y * k) - 9);
        }

        private void picLED_Paint(object sender, PaintEventArgs e)
        {
            // The marker is moved on every paint, so a new size of pictureBox1 is followed at the
            // next repaint.
            picLED_PH.Location = LED_Location(LED_Point_PH);

            Graphics g = e.Graphics;

            // LedFlash flips on each timer tick, so the circle blinks between yellow and blue.
            if (LedFlash)
            {
                g.FillEllipse(Brushes.Yellow, 2, 2, 14, 14);
            }
            else
            {
                g.FillEllipse(Brushes.Blue, 2, 2, 14, 14);
            }
        }

        private void timer_LED_Tick(object sender, EventArgs e)
        {
            // The flag flips before either Refresh call, so both markers paint the same colour in
            // step.
            LedFlash = !LedFlash;

            // An X of 0 marks a state with no point on the picture, and its marker is hidden
            // instead of being drawn at the image origin.
            if (LED_Point_PH.X == 0)
                picLED_PH.Visible = false;
            else
                picLED_PH.Visible = true;

            if (LED_Point_Sys.X == 0)
                picLED_Sys.Visible = false;
            else
                picLED_Sys.Visible = true;

            // Refresh repaints at once, running the Paint handlers that reposition and recolour
            // the markers.
            picLED_PH.Refresh();
            picLED_Sys.Refresh();
        }

        private void listPHInfor_Click(object sender, EventArgs e)
        {
            // A click on empty space leaves the current markers unchanged.
            if (listPHInfor.SelectedItems.Count == 0) return;

            string tag_Name = this.listPHInfor.SelectedItems[0].Text;

            // The selected text is looked up twice, with the prefixes "PH_" and "SYS_": once for
            // the diagram marker and once for the system marker. Both lookups pass the current EVI
            // mode and EXV logic.
            LED_Point_PH = Global_Var.Get_StatePoints_By_Name(IsEVIMode, Global_Var.EVI_EXV_Logic, "PH_" + tag_Name);
            LED_Point_Sys = Global_Var.Get_StatePoints_By_Name(IsEVIMode, Global_Var.EVI_EXV_Logic, "SYS_" + tag_Name);

            // Visibility is set here as well as in the timer, so a marker appears or disappears at
            // once instead of waiting up to one tick.
            if (LED_Point_PH.X == 0)
                picLED_PH.Visible = false;
            else
                picLED_PH.Visible = true;

            if (LED_Point_Sys.X == 0)
                picLED_Sys.Visible = false;
            else
                picLED_Sys.Visible = true;
        }

        private void listPHInfor_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void picLED_Sys_Paint(object sender, PaintEventArgs e)
        {
            // Uses the same reposition-and-blink logic as picLED_Paint, driven by LED_Point_Sys
            // for the system marker.
            picLED_Sys.Location = LED_Location(LED_Point_Sys);

            Graphics g = e.Graphics;

            if (LedFlash)
            {
                g.FillEllipse(Brushes.Yellow, 2, 2, 14, 14);
            }
            else
            {
                g.FillEllipse(Brushes.Blue, 2, 2, 14, 14);
            }
        }

        private void pHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens modally, so the main window waits until it closes.
            frmPH_Diagram frm = new frmPH_Diagram();
            frm.ShowDialog();
        }

        private void eVI电子膨胀阀ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Fills the dialog's inputs from the fields of Single_Res and the current model name
            // before showing it modally.
            frmEXV_EVI frmEXV_EVI = new frmEXV_EVI();
            frmEXV_EVI.cap = Single_Res.cap_evi;
            frmEXV_EVI.p_in = Single_Res.pc;
            frmEXV_EVI.p_out = Single_Res.p_evi;
            frmEXV_EVI.q_out = Single_Res.q_evi;
            frmEXV_EVI.h_in = Single_Res.h_evi;
            frmEXV_EVI.h_out = Single_Res.h_inj;
            frmEXV_EVI.p_bubble = Single_Res.p_bubble;
            frmEXV_EVI.d_in = Single_Res.d_EXV_inj;
            frmEXV_EVI.Sel_Comp_Name = current_GarnedorName;
            frmEXV_EVI.ShowDialog();
        }

        /// <summary>
        /// Residual function for MPFit. For each point it evaluates the surface z = p0 + p1·x +
        /// p2·x² + p3·x³ + p4·x·y + p5·x·y² + p6·x²·y + p7·y + p8·y² + p9·y³ and stores (z -
        /// z_calc) / ez in dz, whose length is the point count passed to Solve. Example with every
        /// p = 1, x = 1, y = 2: z_calc = 1+1+1+1+2+4+2+2+4+8 = 26, so a measured z of 30 with ez =
        /// 1 gives dz = 4.
        /// </summary>
        static int PolyFunc(double[] p, double[] dz, IList<double>[] dvec, object vars)
        {
            int i;
            double[] x;
            double[] y;
            double[] z;
            double[] ez;

            // vars is the CustomUserVariable handed to Solve. X, Y and Ez stay the same across the
            // three fits, while Z is replaced for each target.
            CustomUserVariable variables = (CustomUserVariable)vars;

            x = variables.X;
            y = variables.Y;
            z = variables.Z;
            ez = variables.Ez;

            for (i = 0; i < dz.Length; i++)
            {
                double z_calc = p[0] + p[1] * x[i] + p[2] * x[i] * x[i] + p[3] * x[i] * x[i] * x[i] + p[4] * x[i] * y[i] + p[5] * x[i] * y[i] * y[i] + p[6] * x[i] * x[i] * y[i] + p[7] * y[i] + p[8] * y[i] * y[i] + p[9] * y[i] * y[i] * y[i];

                // Dividing by ez weights each point; the caller sets every ez to 1, so these are
                // plain differences.
                dz[i] = (z[i] - z_calc) / ez[i];
            }

            return 0;
        }

        /// <summary>
        /// Reads test rows from the first sheet of a chosen .xlsx file and derives a volume value
        /// per row from refrigerant properties. It then fits three ten-coefficient polynomials in
        /// (T0, Te) and writes the derived values and the coefficients back into that file.
        /// </summary>
        private void 十系数求解ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel文件(*.xlsx)|*.xlsx";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            openFileDialog.Multiselect = false;
            if (openFileDialog.ShowDialog() == DialogResult.Cancel) return;

            string FilePath = openFileDialog.FileName;

            // A path with no extension stops here, before any workbook is opened.
            if (String.IsNullOrEmpty(Path.GetExtension(FilePath))) return;
            Spire.Xls.Workbook wb = new Spire.Xls.Workbook();
            wb.LoadFromFile(FilePath);

            //Excel的行列都是从1开始的
            Spire.Xls.Worksheet sheet = wb.Worksheets[0];

            // Header values sit in column B, rows 1 to 5. The refrigerant name in B4 is the one
            // the property calls below use.
            string Name = sheet.Range[1, 2].Text;
            Int16 PoleNumber = Convert.ToInt16(sheet.Range[2, 2].Value);
            Int16 density = Convert.ToInt16(sheet.Range[3, 2].Value);
            string Ref = sheet.Range[4, 2].Text;
            string Units = sheet.Range[5, 2].Text;

            int count = sheet.Range.RowCount;

            List<double> T_out_list = new List<double>();
            List<double> T_exc_list = new List<double>();
            List<double> T_sth_list = new List<double>();
            List<double> input_P_list = new List<double>();
            List<double> cal_vo_list = new List<double>();
            List<double> input_vol_list = new List<double>();
            List<double> output_Q_List = new List<double>();

            for (int i = 16; i <= sheet.Range.RowCount; i++)
            {
                if (sheet.Range[i, 1].Value.Length <= 0) break;

                double T0 = Convert.ToDouble(sheet.Range[i, 1].Value);
                double Te = Convert.ToDouble(sheet.Range[i, 2].Value);
                double Tsc = Convert.ToDouble(sheet.Range[i, 3].Value);
                double InputP = Convert.ToDouble(sheet.Range[i, 4].Value);
                double GasMassRef = Convert.ToDouble(sheet.Range[i, 5].Value);
                double InputV = Convert.ToDouble(sheet.Range[i, 6].Value);
                double OutputQ = Convert.ToDouble(sheet.Range[i, 7].Value);

                // CRefProp reports results through its static fields, so each value is read right
                // after the call that sets it. Temperatures are Celsius, shifted by CtoK to
                // kelvin. Saturated vapour at T0 gives the pressure Rvp and the default density.
                CRefProp.Get_Sat_Prop_By_Temp(Ref, T0 + Global_Var.CtoK);
                double Rvp = CRefProp.P_Vap;
                double Rtk = T0 + Tsc;
                double density_Cal = CRefProp.D_Vap;
                // With a positive Tsc, density is taken at T0 + Tsc and the saturation pressure
                // Rvp instead of on the saturation line. A Tsc of zero or below keeps the
                // saturated vapour density.
                if (Tsc > 0)
                {
                    CRefProp.Get_State_Prop_By_TP(Ref, Rtk + Global_Var.CtoK, Rvp);
                    density_Cal = CRefProp.D_sta;
                }

                // The volume per row is mass flow over density; for example, 0.5 over a density of
                // 25 gives 0.02. It goes to column H with three decimals and is also kept for the
                // third fit.
                double vo = GasMassRef / density_Cal;

                T_out_list.Add(T0);
                T_exc_list.Add(Te);
                T_sth_list.Add(Tsc);
                input_P_list.Add(InputP);
                cal_vo_list.Add(vo);
                input_vol_list.Add(InputV);
                output_Q_List.Add(OutputQ);
                sheet.Range[i, 8].Value = vo.ToString("0.000");
            }

            #region 拟合计算

            // X and Y carry T0 and Te for all three fits; Z starts as the input volume from column
            // F.
            double[] X = new double[T_out_list.Count];
            double[] Y = new double[T_out_list.Count];
            double[] Z = new double[T_out_list.Count];
            double[] vo_calc = new double[T_out_list.Count];
            double[] Ez = new double[T_out_list.Count];

            for (int i = 0; i < T_out_list.Count; i++)
            {
                X[i] = T_out_list[i];
                Y[i] = T_exc_list[i];
                Z[i] = input_vol_list[i];
                vo_calc[i] = cal_vo_list[i];
                Ez[i] = 1;
            }

            // Every coefficient starts at 1. Solve updates each array in place, so afterwards it
            // holds the fitted coefficients.
            double[] par_vo = new double[10] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
            double[] par_output_Q = new double[10] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
            double[] par_input_Z = new double[10] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

            // One result object serves all three solves, so after this block it describes only the
            // last (volume) fit.
            mp_result result = new mp_result(10);

            CustomUserVariable variables = new CustomUserVariable();
            variables.X = X;
            variables.Y = Y;
            variables.Ez = Ez;
            variables.Z = Z;

            MPFit.Solve(PolyFunc, T_out_list.Count, 10, par_input_Z, null/*pars*/, null, variables, ref result, null);

            // Z is swapped between the Solve calls, and each call reads variables.Z through
            // PolyFunc while it runs. The assignments must stay between the calls.
            variables.Z = output_Q_List.ToArray();

            MPFit.Solve(PolyFunc, T_out_list.Count, 10, par_output_Q, null/*pars*/, null, variables, ref result, null);

            variables.Z = vo_calc;

            MPFit.Solve(PolyFunc, T_out_list.Count, 10, par_vo, null/*pars*/, null, variables, ref result, null);

            // Rows 2 to 11 receive coefficients p0 to p9, with row i holding index i - 2. Column D
            // gets the input volume fit, E the output Q fit and F the derived volume fit.
            for (int i = 2; i <= 11; i++)
            {
                sheet.Range[i, 4].Value = par_input_Z[i - 2].ToString();
                sheet.Range[i, 5].Value = par_output_Q[i - 2].ToString();
                sheet.Range[i, 6].Value = par_vo[i - 2].ToString();
            }

            #endregion 拟合计算

            // This overwrites the chosen workbook with column H and the coefficients.
            wb.Save();   //把图表的改动，保存到原来的excel文件中
        }

        private void 帮助ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the "All" entry, item 0, consistent with the others. Checking All checks every
        /// item. Unchecking All clears every item only while at least Items.Count - 1 items are
        /// still checked (with 5 items, 4 or more); otherwise the rest keep their state. Unchecking
        /// any other item unchecks All, and when nothing is left checked the text reads "All".
        /// After any change the refresh button is enabled and turned green.
        /// </summary>
        private void cmbScrollType_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate bracket the changes, so the combo redraws once instead of
            // after each Checked assignment.
            cmbScrollType.BeginUpdate();
            CheckBoxComboBoxItem cbi = (CheckBoxComboBoxItem)sender;
            if (cbi.Text == "All")
            {
                if (cbi.Checked)
                {
                    for (int i = 0; i < cmbScrollType.Items.Count; i++)
                    {
                        cmbScrollType.CheckBoxItems[i].Checked = true;
                    }
                    cmbScrollType.Text = "All";
                }
                else
                {
                    if (getCheckedBoxItemsCount(cmbScrollType) >= cmbScrollType.Items.Count - 1)
                    {
                        for (int i = 0; i < cmbScrollType.Items.Count; i++)
                        {
                            cmbScrollType.CheckBoxItems[i].Checked = false;
                        }
                        cmbScrollType.Text = "All";
                    }
                }
            }
            else
            {
                if (!cbi.Checked)
                {
                    // Index 0 is taken to be All, and clearing it shows that the selection is no
                    // longer complete.
                    cmbScrollType.CheckBoxItems[0].Checked = false;
                    if (getCheckedBoxItemsCount(cmbScrollType) <= 0)
                    {
                        cmbScrollType.Text = "All";
                    }
                }
            }
            cmbScrollType.EndUpdate();
            butRefreshTree.Enabled = true;
            butRefreshTree.BackColor = Color.Green;
        }

        /// <summary>
        /// Applies the same All rules as the scroll type combo to the machine type list, but leaves
        /// the refresh button alone.
        /// </summary>
        private void comMachineType_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            comMachineType.BeginUpdate();
            CheckBoxComboBoxItem cbi = (CheckBoxComboBoxItem)sender;
            if (cbi.Text == "All")
            {
                if (cbi.Checked)
                {
                    for (int i = 0; i < comMachineType.Items.Count; i++)
                    {
                        comMachineType.CheckBoxItems[i].Checked = true;
                    }
                    comMachineType.Text = "All";
                }
                else
                {
                    if (getCheckedBoxItemsCount(comMachineType) >= comMachineType.Items.Count - 1)
                    {
                        for (int i = 0; i < comMachineType.Items.Count; i++)
                        {
                            comMachineType.CheckBoxItems[i].Checked = false;
                        }
                        comMachineType.Text = "All";
                    }
                }
            }
            else
            {
                if (!cbi.Checked)
                {
                    comMachineType.CheckBoxItems[0].Checked = false;
                    if (getCheckedBoxItemsCount(comMachineType) <= 0)
                    {
                        comMachineType.Text = "All";
                    }
                }
            }
            comMachineType.EndUpdate();
        }

        /// <summary>
        /// Applies the same All rules as the scroll type combo to the power source list, but leaves
        /// the refresh button alone.
        /// </summary>
        private void comPowerSource_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            comPowerSource.BeginUpdate();
            CheckBoxComboBoxItem cbi = (CheckBoxComboBoxItem)sender;
            if (cbi.Text == "All")
            {
                if (cbi.Checked)
                {
                    for (int i = 0; i < comPowerSource.Items.Count; i++)
                    {
                        comPowerSource.CheckBoxItems[i].Checked = true;
                    }
                    comPowerSource.Text = "All";
                }
                else
                {
                    if (getCheckedBoxItemsCount(comPowerSource) >= comPowerSource.Items.Count - 1)
                    {
                        for (int i = 0; i < comPowerSource.Items.Count; i++)
                        {
                            comPowerSource.CheckBoxItems[i].Checked = false;
                        }
                        comPowerSource.Text = "All";
                    }
                }
            }
            else
            {
                if (!cbi.Checked)
                {
                    comPowerSource.CheckBoxItems[0].Checked = false;
                    if (getCheckedBoxItemsCount(comPowerSource) <= 0)
                    {
                        comPowerSource.Text = "All";
                    }
                }
            }
            comPowerSource.EndUpdate();
        }

        /// <summary>
        /// Applies the same All rules as the scroll type combo to the application list, but leaves
        /// the refresh button alone.
        /// </summary>
        private void comApplication_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            comApplication.BeginUpdate();
            CheckBoxComboBoxItem cbi = (CheckBoxComboBoxItem)sender;
            if (cbi.Text == "All")
            {
                if (cbi.Checked)
                {
                    for (int i = 0; i < comApplication.Items.Count; i++)
                    {
                        comApplication.CheckBoxItems[i].Checked = true;
                    }
                    comApplication.Text = "All";
                }
                else
                {
                    if (getCheckedBoxItemsCount(comApplication) >= comApplication.Items.Count - 1)
                    {
                        for (int i = 0; i < comApplication.Items.Count; i++)
                        {
                            comApplication.CheckBoxItems[i].Checked = false;
                        }
                        comApplication.Text = "All";
                    }
                }
            }
            else
            {
                if (!cbi.Checked)
                {
                    comApplication.CheckBoxItems[0].Checked = false;
                    if (getCheckedBoxItemsCount(comApplication) <= 0)
                    {
                        comApplication.Text = "All";
                    }
                }
            }
            comApplication.EndUpdate();
        }

        /// <summary>
        /// Applies the same All rules as the scroll type combo to the refrigerant list, but leaves
        /// the refresh button alone.
        /// </summary>
        private void comRefrigerant_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            comRefrigerant.BeginUpdate();
            CheckBoxComboBoxItem cbi = (CheckBoxComboBoxItem)sender;
            if (cbi.Text == "All")
            {
                if (cbi.Checked)
                {
                    for (int i = 0; i < comRefrigerant.Items.Count; i++)
                    {
                        comRefrigerant.CheckBoxItems[i].Checked = true;
                    }
                    comRefrigerant.Text = "All";
                }
                else
                {
                    if (getCheckedBoxItemsCount(comRefrigerant) >= comRefrigerant.Items.Count - 1)
                    {
                        for (int i = 0; i < comRefrigerant.Items.Count; i++)
                        {
                            comRefrigerant.CheckBoxItems[i].Checked = false;
                        }
                        comRefrigerant.Text = "All";
                    }
                }
            }
            else
            {
                if (!cbi.Checked)
                {
                    comRefrigerant.CheckBoxItems[0].Checked = false;
                    if (getCheckedBoxItemsCount(comRefrigerant) <= 0)
                    {
                        comRefrigerant.Text = "All";
                    }
                }
            }
            comRefrigerant.EndUpdate();
        }

        private void cmbRefrigeration_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void ToolEditMode_Click(object sender, EventArgs e)
        {
            // Flips the diagram's edit mode and copies the new state to the phEditMode check mark,
            // so the menu and the diagram agree.
            Global_Var.ph_Diagram.EditMode = !Global_Var.ph_Diagram.EditMode;

            this.phEditMode.Checked = Global_Var.ph_Diagram.EditMode;
        }

        private void frmMain_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys control_key = e.KeyCode;

            if (control_key == Keys.Up || control_key == Keys.Down)
            {
                // WinForms normally uses Up and Down for focus navigation; marking them as input
                // keys lets them reach the form's key handlers.
                e.IsInputKey = true;
            }
        }

        private void menLabelShow_Click(object sender, EventArgs e)
        {
            Global_Var.ph_Diagram.Set_Label_Visibility(true);
        }

        private void menHideLabel_Click(object sender, EventArgs e)
        {
            Global_Var.ph_Diagram.Set_Label_Visibility(false);
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Global_Var.ph_Diagram.Save_PH_Diagram();
        }

        #region Export Single Report

        /// <summary>
        /// Needs a selected product; otherwise it warns and exports nothing. The save path and
        /// template are loaded before Report_Export, which receives the product and the
        /// refrigerant, frequency and voltage shown in the controls. On success Explorer opens
        /// Report_Save_Path.
        /// </summary>
        private void ExportSingle_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.Sel_Comp_Name))
            {
                MessageBox.Show("Product number not selected!", "Warning", MessageBoxButtons.OK);
                return;
            }

            Global_Var.Load_Report_Save_Path();
            Global_Var.Load_Report_Template();
            string condition_sql = "产品型号='" + Sel_Comp_Name + "'" + "and 冷媒='" + comRefList.Text + "'" + "and 频率='" + comFrequency.Text + "'";

            bool exported = Report_Export(Sel_Comp_Name, this.comRefList.Text, this.comFrequency.Text, this.txtVolts.Text);

            if (exported == true)
            {
                MessageBox.Show(Global_Var.Get_Dictionary_Resource(GetType(), "Export_Specific_File"), "Information", MessageBoxButtons.OK);
                ProcessStartInfo psi = new ProcessStartInfo("explorer.exe");
                psi.Arguments = Global_Var.Report_Save_Path;
                Process.Start(psi);
            }
        }

        #endregion Export Single Report

        /// <summary>
        /// Shows frmExportPolys, filled from table_TB. If the user confirms, it returns a filter
        /// string and passes the dialog's SC, SH, RG, isConstSH and IsMetric values back through
        /// out parameters. On cancel, res is false and the string is empty. res true with an empty
        /// string means the user confirmed with nothing checked.
        /// </summary>
        private string Get_Polys_Criteria(out bool res, out double sc, out double sh, out double rg, out bool isConstSH, out bool IsMetric)
        {
            // Defaults are set first so every return path leaves the outs assigned; on cancel the
            // caller sees zeros, isConstSH false and IsMetric true.
            sc = 0;
            sh = 0;
            rg = 0;
            isConstSH = false;
            IsMetric = true;
            res = false;

            frmExportPolys frm = new frmExportPolys();

            String appendSQLApp = "";
            String strAppFilter = "";

            string option = "";
            string strPower = "";
            string strRef = "";

            // An empty filter makes DataTable.Select return every row.
            DataRow[] drs = Global_Var.table_TB.Select("");

            List<string> powerList = new List<string>();

            List<string> refList = new List<string>();

            List<string> produceCodeList = new List<string>();

            List<string> productCodeList = new List<string>();

            //获取数据填充进去
            for (int i = 0; i < drs.Count(); i++)
            {
                strPower = drs[i]["电制"].ToString();
                // Power and refrigerant values of one character or less are skipped.
                if (strPower.Length > 1)
                {
                    powerList.Add(strPower.Trim());
                }

                strRef = Global_Var.Get_Ref_Name(drs[i]["冷媒"].ToString());
                if (strRef.Length > 1)
                {
                    refList.Add(strRef.Trim());
                }

                // The BOM list uses the last four characters of the product model, so "ABC12345"
                // gives "2345". Models of three characters or fewer are skipped.
                option = drs[i]["产品型号"].ToString();
                if (option.Length > 3)
                {
                    produceCodeList.Add(option.Substring(option.Length - 4, 4));
                }

                option = drs[i]["平台名称"].ToString();
                if (option.Length > 1)
                {
                    productCodeList.Add(option);
                }
            }
            // Sorting before Distinct gives sorted unique lists, since Distinct keeps the order of
            // first occurrence.
            powerList.Sort();
            refList.Sort();
            produceCodeList.Sort();
            productCodeList.Sort();

            List<string> sort_power_list = powerList.Distinct().ToList();
            List<string> sort_ref_list = refList.Distinct().ToList();
            List<string> sort_produceCode_list = produceCodeList.Distinct().ToList();
            List<string> sort_productCode_list = productCodeList.Distinct().ToList();

            frm.listPowerSource.Items.AddRange(sort_power_list.ToArray());
            frm.ListRefrigerant.Items.AddRange(sort_ref_list.ToArray());

            // Application and machine type entries are fixed keys looked up in the resource
            // dictionary, not values read from the table.
            frm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(GetType(), "XA_Application"));
            frm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(GetType(), "XD_Application"));
            frm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(GetType(), "XF_Application"));
            frm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(GetType(), "XH_Application"));
            frm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(GetType(), "XR_Application"));
            frm.listApplication.Items.Add(Global_Var.Get_Dictionary_Resource(GetType(), "XW_Application"));
            frm.ListBOMConfig.Items.AddRange(sort_produceCode_list.ToArray());

            frm.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(GetType(), "Scroll_Liq_Injection"));
            frm.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(GetType(), "Scroll_Vap_Injection"));
            frm.listMachineType.Items.Add(Global_Var.Get_Dictionary_Resource(GetType(), "Scroll_Cap_Digital"));
            // ShowDialog blocks. The dialog's IsOK and settings are read after it closes and
            // before it is disposed.
            frm.ShowDialog();

            appendSQLApp = "";

            if (
                frm.IsOK == false
                )
            {
                frm.Dispose();
                return appendSQLApp;
            }
            else
            {
                res = true;

                sc = frm.SC;
                sh = frm.SH;
                rg = frm.RG;
                isConstSH = frm.isConstSH;
                IsMetric = frm.IsMetric;

                strAppFilter = "";

                List<String> appfilter = new List<string>();
                appfilter = frm.Get_Application_List();
                // Checked applications are joined with OR inside one bracket, each as a like '%…%'
                // match on 应用代号. Single quotes are doubled so a quote in a value stays inside the
                // literal.
                if (appfilter.Count > 0)
                {
                    bool isappfilter = true;
                    strAppFilter = "";
                    for (int i = 0; i < appfilter.Count; i++)
                    {
                        if (isappfilter)
                        {
                            isappfilter = false;
                            strAppFilter = "(应用代号 like '%" + appfilter[i].ToString().Replace("'", "''") + "%'";
                        }
                        else
                        {
                            strAppFilter = strAppFilter + " OR 应用代号 like '%" + appfilter[i].ToString().Replace("'", "''") + "%'";
                        }
                    }
                    strAppFilter = strAppFilter + ")";
                }

                string sqlcondition_2 = "";
                string sqlcondition_5 = "";
                string sqlcondition_6 = "";

                // Checked power sources form an OR group in the same pattern. Only checked items
                // take part, and with none checked the group stays empty.
                if (Global_Var.getCheckedItemsCount(frm.listPowerSource) > 0)
                {
                    Boolean _First = true;
                    for (int i2 = 0; i2 < frm.listPowerSource.Items.Count; i2++)
                    {
                        if (frm.listPowerSource.GetItemCheckState(i2) == CheckState.Checked)
                        {
                            if (_First)
                            {
                                _First = false;
                                sqlcondition_2 = "(电制 like '%" + frm.listPowerSource.Items[i2].ToString().Replace("'", "''") + "%'";
                            }
                            else
                            {
                                sqlcondition_2 = sqlcondition_2 + " OR 电制 like '%" + frm.listPowerSource.Items[i2].ToString().Replace("'", "''") + "%'";
                            }
                        }
                    }
                    sqlcondition_2 = sqlcondition_2 + ")";
                }

                // Checked refrigerants form an OR group on 冷媒 in the same pattern.
                if (Global_Var.getCheckedItemsCount(frm.ListRefrigerant) > 0)
                {
                    Boolean _First = true;
                    for (int i3 = 0; i3 < frm.ListRefrigerant.Items.Count; i3++)
                    {
                        if (frm.ListRefrigerant.GetItemCheckState(i3) == CheckState.Checked)
                        {
                            if (_First)
                            {
                                _First = false;
                                sqlcondition_5 = "(冷媒 like '%" + frm.ListRefrigerant.Items[i3].ToString().Replace("'", "''") + "%'";
                            }
                            else
                            {
                                sqlcondition_5 = sqlcondition_5 + " OR 冷媒 like '%" + frm.ListRefrigerant.Items[i3].ToString().Replace("'", "''") + "%'";
                            }
                        }
                    }
                    sqlcondition_5 = sqlcondition_5 + ")";
                }

                // Checked BOM codes form an OR group as like matches on 产品型号, so a four-character
                // code matches any model containing it.
                if (Global_Var.getCheckedItemsCount(frm.ListBOMConfig) > 0)
                {
                    Boolean _First = true;
                    for (int i = 0; i < frm.ListBOMConfig.Items.Count; i++)
                    {
                        if (frm.ListBOMConfig.GetItemCheckState(i) == CheckState.Checked)
                        {
                            if (_First)
                            {
                                _First = false;
                                sqlcondition_6 = "(产品型号 like '%" + frm.ListBOMConfig.Items[i].ToString().Replace("'", "''") + "%'";
                            }
                            else
                            {
                                sqlcondition_6 = sqlcondition_6 + " OR 产品型号 like '%" + frm.ListBOMConfig.Items[i].ToString().Replace("'", "''") + "%'";
                            }
                        }
                    }
                    sqlcondition_6 = sqlcondition_6 + ")";
                }

                // Non-empty groups are joined with AND in the order power, refrigerant,
                // application, BOM. Example: power A and B plus refrigerant C checked gives "(电制
                // like '%A%' OR 电制 like '%B%') AND (冷媒 like '%C%')". Length > 1 works as a
                // non-empty test, since every built group includes its brackets.
                if (sqlcondition_2.Length > 1)
                {
                    appendSQLApp = sqlcondition_2;
                }
                if (sqlcondition_5.Length > 1)
                {
                    if (appendSQLApp.Length > 1)
                        appendSQLApp = appendSQLApp + " AND " + sqlcondition_5;
                    else
                        appendSQLApp = sqlcondition_5;
                }
                if (strAppFilter.Length > 1)
                {
                    if (appendSQLApp.Length > 1)
                        appendSQLApp = appendSQLApp + " AND " + strAppFilter;
                    else
                        appendSQLApp = strAppFilter;
                }

                if (sqlcondition_6.Length > 1)
                {
                    if (appendSQLApp.Length > 1)
                        appendSQLApp = appendSQLApp + " AND " + sqlcondition_6;
                    else
                        appendSQLApp = sqlcondition_6;
                }

                // The dialog is disposed on both paths, after its values have been copied out.
                frm.Dispose();
                return appendSQLApp;
            }
        }

        #region Property

        #endregion Property
    }
}
