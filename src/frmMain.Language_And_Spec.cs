/*
 * Filters keystrokes and validates entries in the temperature and pressure text boxes, exports the
 * coefficient grid to Excel or PDF, switches between temperature and pressure input, drives the UI
 * language menu, and fills the technical-spec report. The pressure boxes turn an entered pressure
 * into a saturation temperature through CRefProp, keep it within the pressures of the selected
 * envelope, and write the results to shared Global_Var state (Press_Evap, Temp_Evap, Press_Cond,
 * Temp_Cond). The export and the spec report both look up the current compressor in
 * Global_Var.table_TB or Global_Var.joinGarnedorModelDataTable, depending on which condition radio
 * button is checked. Language menu items save the choice and restart the application, and
 * Refresh_UI_Lang copies Global_Var.UI_Lang onto the menu checks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Spire.Xls;
using REFPROP;
using PdfiumViewer;
using Microsoft.Reporting.WinForms;
using System.Runtime.CompilerServices;
using System.Windows.Forms.DataVisualization.Charting;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Accepts digits, backspace (char 8) and '.', and swallows every other key. Enter is the
        /// only swallowed key that does anything: it reformats the text to two decimals and raises
        /// any value at or below 1 to 1.00, so "0.5" becomes "1.00" and "3" becomes "3.00".
        /// </summary>
        private void txtdTe_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                if (e.KeyChar == '\r')
                {
                    TextBox t = sender as TextBox;
                    double b;
                    // If the text does not parse, the handler returns before e.Handled is set, so
                    // the Enter keystroke passes to the box unchanged.
                    if (double.TryParse(t.Text.ToString(), out b) == false) return;
                    double Temp = Convert.ToDouble(t.Text.ToString());
                    t.Text = string.Format("{0:#0.00}", Temp);
                    if (Temp <= 1)
                    {
                        Temp = 1;
                        t.Text = string.Format("{0:#0.00}", Temp);
                    }
                }
                // Set for Enter and for every other rejected key, so no character outside digits,
                // backspace and '.' reaches the text.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same key filter as txtdTe_KeyPress. On Enter the value is shown with one
        /// decimal, unless it is at or below 1, in which case it is replaced by 1.00.
        /// </summary>
        private void txtdTc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                if (e.KeyChar == '\r')
                {
                    TextBox t = sender as TextBox;
                    double b;
                    if (double.TryParse(t.Text.ToString(), out b) == false) return;
                    double Temp = Convert.ToDouble(t.Text.ToString());
                    t.Text = string.Format("{0:#0.0}", Temp);
                    if (Temp <= 1)
                    {
                        Temp = 1;
                        t.Text = string.Format("{0:#0.00}", Temp);
                    }
                }
                e.Handled = true;
            }
        }



        /// <summary>
        /// Writes the contents of dataSheet to a single worksheet and saves it as .xlsx, .xls or
        /// .pdf according to the extension the user chose. Cancelling the dialog or giving no
        /// extension returns early, and an extension outside those three leaves the workbook
        /// unsaved.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            SaveFileDialog f = new SaveFileDialog();
            f.Filter = "Excel|*.xlsx|Excel97-2003|*.xls|Pdf|*.pdf";
            f.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (f.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) return;
            string filename = f.FileName;
            string fileExt = System.IO.Path.GetExtension(filename);
            if (string.IsNullOrEmpty(fileExt)) return;
            Workbook book = new Workbook();
            book.CreateEmptySheets(1);
            Worksheet sheet = book.Worksheets[0];
            sheet.Name = "Coefficients";
            int cols = dataSheet.ColumnCount;
            int lines = dataSheet.Rows.Count;
            // Grid row j goes to sheet row j+2 and grid column i to sheet column i+1, which keeps
            // sheet row 1 free for the merged title; null cells stay empty.
            for (int j = 0; j < lines; j++)
            {
                for (int i = 0; i < cols; i++)
                {
                    if (dataSheet.Rows[j].Cells[i].Value != null)
                        sheet.Range[j + 2, i + 1].Text = dataSheet.Rows[j].Cells[i].Value.ToString();

                }
            }

            // Range addresses are built as text from Global_Var.Getzm with row numbers appended.
            // The first two ranges make the first and second columns bold from row 4 to row
            // lines-1, and the third bolds row 3 from the third column to the last.
            string temp = Global_Var.Getzm(1) + "4:" + Global_Var.Getzm(1) + (lines - 1).ToString();
            sheet.Range[temp].Style.Font.Size = 12;
            sheet.Range[temp].Style.Font.IsBold = true;
            temp = Global_Var.Getzm(2) + "4:" + Global_Var.Getzm(2) + (lines - 1).ToString();
            sheet.Range[temp].Style.Font.Size = 12;
            sheet.Range[temp].Style.Font.IsBold = true;
            temp = Global_Var.Getzm(3) + "3:" + Global_Var.Getzm(cols) + "3";
            sheet.Range[temp].Style.Font.Size = 12;
            sheet.Range[temp].Style.Font.IsBold = true;
            // Row 1 is merged across all columns and holds the title, which names the selected
            // compressor or the current Garnedor entry depending on the checked condition button;
            // if neither is checked the title stays empty.
            temp = Global_Var.Getzm(1) + "1:" + Global_Var.Getzm(cols) + "1";
            sheet.Range[temp].Merge();
            if (Dormevo_conditionRadioButton.Checked)
            {
                sheet.Range["A1"].Text = this.Sel_Comp_Name + "  Performance DataSheet";
            }
            else if (Garnedor_conditionRadioButton.Checked)
            {
                sheet.Range["A1"].Text = this.current_GarnedorName + "  Performance DataSheet";
            }

            sheet.Range["A1"].Style.Font.Size = 20;
            sheet.Range["A1"].Style.Font.IsBold = true;
            sheet.Range["A1"].Style.HorizontalAlignment = HorizontalAlignType.Center;
            // Builds the header block: C2 across to the last column holds the X-axis title, A2:A3
            // the Y-axis title and B2:B3 "Items". Both axis titles get the temperature unit from
            // Global_Var.Units_Temp appended.
            temp = Global_Var.Getzm(3) + "2:" + Global_Var.Getzm(cols) + "2";
            sheet.Range[temp].Merge();
            sheet.Range["C2"].Text = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Table_Title_X") + "(°" + Global_Var.Units_Temp + ")";
            sheet.Range["C2"].Style.Font.Size = 14;
            sheet.Range["C2"].Style.Font.IsBold = true;
            sheet.Range["C2"].Style.HorizontalAlignment = HorizontalAlignType.Center;
            temp = Global_Var.Getzm(1) + "2:" + Global_Var.Getzm(1) + "3";
            sheet.Range[temp].Merge();
            sheet.Range["A2"].Text = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Table_Title_Y") + "(°" + Global_Var.Units_Temp + ")";
            sheet.Range["A2"].Style.Font.Size = 14;
            sheet.Range["A2"].Style.Font.IsBold = true;
            sheet.Range["A2"].Style.HorizontalAlignment = HorizontalAlignType.Center;
            sheet.Range["A2"].Style.VerticalAlignment = VerticalAlignType.Center;
            temp = Global_Var.Getzm(2) + "2:" + Global_Var.Getzm(2) + "3";
            sheet.Range[temp].Merge();
            sheet.Range["B2"].Text = "Items";
            sheet.Range["B2"].Style.Font.Size = 14;
            sheet.Range["B2"].Style.Font.IsBold = true;
            sheet.Range["B2"].Style.HorizontalAlignment = HorizontalAlignType.Center;
            sheet.Range["B2"].Style.VerticalAlignment = VerticalAlignType.Center;

            // The row after the last grid row (lines+1) is merged across all columns and labelled
            // "Notes".
            temp = Global_Var.Getzm(1) + (lines + 1).ToString() + ":" + Global_Var.Getzm(cols) + (lines + 1).ToString();
            sheet.Range[temp].Merge();
            sheet.Range[Global_Var.Getzm(1) + (lines + 1).ToString()].Text = "Notes";
            sheet.Range[Global_Var.Getzm(1) + (lines + 1).ToString()].Style.Font.Size = 14;
            sheet.Range[Global_Var.Getzm(1) + (lines + 1).ToString()].Style.Font.IsBold = true;
            sheet.Range[Global_Var.Getzm(1) + (lines + 1).ToString()].Style.HorizontalAlignment = HorizontalAlignType.Center;
            sheet.Range[Global_Var.Getzm(1) + (lines + 1).ToString()].Style.VerticalAlignment = VerticalAlignType.Center;

            // Merges column A in blocks of six rows, starting at row 4. With 20 grid rows, i takes
            // 0, 6 and 12, giving A4:A9, A10:A15 and A16:A21; it stops at 18 because 18 is not
            // below 15.
            for (int i = 0; i < lines - 5; i += 6)
            {
                temp = Global_Var.Getzm(1) + (4 + i).ToString() + ":" + Global_Var.Getzm(1) + (9 + i).ToString();
                sheet.Range[temp].Merge();
                sheet.Range[Global_Var.Getzm(1) + (4 + i).ToString()].Style.Font.Size = 12;
                sheet.Range[Global_Var.Getzm(1) + (4 + i).ToString()].Style.Font.IsBold = true;
                sheet.Range[Global_Var.Getzm(1) + (4 + i).ToString()].Style.HorizontalAlignment = HorizontalAlignType.Center;
                sheet.Range[Global_Var.Getzm(1) + (4 + i).ToString()].Style.VerticalAlignment = VerticalAlignType.Center;
            }
            // Centering and auto-fit cover rows 1 to lines, meaning the title, headers and grid
            // area, and are applied before the notes are written.
            temp = Global_Var.Getzm(1) + "1:" + Global_Var.Getzm(cols) + lines.ToString();
            sheet.Range[temp].Style.HorizontalAlignment = HorizontalAlignType.Center;
            sheet.Range[temp].Style.VerticalAlignment = VerticalAlignType.Center;
            sheet.Range[temp].AutoFitColumns();
            sheet.Range[temp].AutoFitRows();
            // Starts empty, so the notes below show blank horsepower and capacitor values when no
            // row matches or no condition button is checked.
            DataRow[] dr = new DataRow[0];
            if (Dormevo_conditionRadioButton.Checked)
            {
                // The filter also requires the refrigerant selected in comRefList, so a model
                // without data for that refrigerant yields no row.
                string whereString = "产品型号='" + Sel_Comp_Name + "'and 冷媒='" + comRefList.Text + "'";
                dr = Global_Var.table_TB.Select(whereString);
            }
            else if (Garnedor_conditionRadioButton.Checked)
            {
                string whereString = "BRAND='" + this.current_GarnedorName + "'and 冷媒='" + comRefList.Text + "'";
                dr = Global_Var.joinGarnedorModelDataTable.Select(whereString);
            }


            // Rows lines+2 to lines+8 are merged into one wrapped cell that holds the multi-line
            // notes text.
            temp = Global_Var.Getzm(1) + (lines + 2).ToString() + ":" + Global_Var.Getzm(cols) + (lines + 8).ToString();
            sheet.Range[temp].Merge();
            string _notes = "";
            _notes = _notes + "Noninal HorsePower: " + (dr.Length > 0 ? dr[0]["匹数"].ToString() : "") + "\n";
            _notes = _notes + "Test Power: " + comFrequency.Text + "Hz-" + txtVolts.Text + "V\n";
            _notes = _notes + "Run Capacitor: " + (dr.Length > 0 ? dr[0]["运行电容"].ToString() : "") + "\n";
            _notes = _notes + "Refrigerant: " + Global_Var.Get_Ref_Name(comRefList.Text) + "\n";
            // Only one of return-gas temperature or superheat is written, following
            // Global_Var.ConstSH; each is converted to display units through Show_Temp or Show_TD.
            if (!Global_Var.ConstSH)
            {
                _notes = _notes + "Const Return Gas: " + Global_Var.Show_Temp(Global_Var.Temp_RG).ToString("#0.0") + Global_Var.Units_Temp + "\n";
            }
            else
            {
                _notes = _notes + "Const SuperHeat: " + Global_Var.Show_TD(Global_Var.Temp_SH).ToString("#0.0") + Global_Var.Units_Temp + "\n";
            }
            _notes = _notes + "Sub Cooling:  " + Global_Var.Show_TD(Global_Var.Temp_SC).ToString("#0.0") + Global_Var.Units_Temp + "\n\r";
            sheet.Range[Global_Var.Getzm(1) + (lines + 2).ToString()].Text = _notes;
            sheet.Range[Global_Var.Getzm(1) + (lines + 2).ToString()].Style.Font.Size = 10;
            sheet.Range[Global_Var.Getzm(1) + (lines + 2).ToString()].Style.Font.IsBold = true;
            sheet.Range[Global_Var.Getzm(1) + (lines + 2).ToString()].IsWrapText = true;
            sheet.Range[Global_Var.Getzm(1) + (lines + 2).ToString()].AutoFitRows();
            // Scales the printed sheet to one page tall and one page wide, which also governs the
            // PDF output.
            sheet.PageSetup.FitToPagesTall = 1;
            sheet.PageSetup.FitToPagesWide = 1;
            if (fileExt == ".xls")
            {
                book.SaveToFile(filename, ExcelVersion.Version97to2003);
            }
            else if (fileExt == ".xlsx")
            {
                book.SaveToFile(filename, ExcelVersion.Version2010);
            }
            else if (fileExt == ".pdf")
            {
                book.SaveToFile(filename, FileFormat.PDF);
            }
        }



        /// <summary>
        /// Switches to temperature input: Te and Tc become editable and both pressure boxes
        /// read-only. The handler does not test Checked, and CheckedChanged is also raised on
        /// unchecking, so the final mode depends on which of the two radio handlers runs last.
        /// </summary>
        private void radioByTemp_CheckedChanged(object sender, EventArgs e)
        {
            Global_Var.CalByTemp = true;
            txtTe.ReadOnly = false;
            txtTc.ReadOnly = false;
            txtPressSuc.ReadOnly = true;
            txtPressDis.ReadOnly = true;
        }

        /// <summary>
        /// Mirror of radioByTemp_CheckedChanged: makes the pressure boxes editable, the temperature
        /// boxes read-only, and clears Global_Var.CalByTemp.
        /// </summary>
        private void radioByPress_CheckedChanged(object sender, EventArgs e)
        {
            Global_Var.CalByTemp = false;
            txtTe.ReadOnly = true;
            txtTc.ReadOnly = true;
            txtPressSuc.ReadOnly = false;
            txtPressDis.ReadOnly = false;
        }

        /// <summary>
        /// Uses the same key filter as the temperature boxes. On Enter the suction pressure is
        /// clamped to the envelope, stored in Global_Var.Press_Evap and converted to an evaporating
        /// temperature shown in txtTe; the return-gas and superheat boxes are then brought back
        /// into agreement with it.
        /// </summary>
        private void txtPressSuc_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                if (e.KeyChar == '\r')
                {
                    TextBox t = sender as TextBox;
                    double b;
                    if (double.TryParse(t.Text.ToString(), out b) == false) return;
                    double press = Convert.ToDouble(t.Text.ToString());
                    t.Text = string.Format("{0:#0.00}", press);
                    //环包线背压
                    CRefProp.Get_Sat_Prop_By_Temp(comRefList.Text, Global_Var.Envelope_Sel.max_X);
                    double max_Evap_Press = CRefProp.P_Vap / 1000;
                    CRefProp.Get_Sat_Prop_By_Temp(comRefList.Text, Global_Var.Envelope_Sel.min_X);
                    double min_Evap_Press = CRefProp.P_Vap / 1000;
                    double new_Evap_Press = Global_Var.Save_Pressure(Convert.ToDouble(t.Text));
                    // Both checks compare the value as entered. A value above the limit is
                    // replaced by the maximum and a value below it by the minimum, each shown in
                    // display units with two decimals.
                    if (new_Evap_Press > max_Evap_Press)
                    {
                        System.Windows.Forms.MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Evap_Press_Too_High_Msg"),
                            Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question);
                        press = Global_Var.Show_Pressure(max_Evap_Press);
                        t.Text = string.Format("{0:#0.00}", press);
                    }
                    if (new_Evap_Press < min_Evap_Press)
                    {
                        System.Windows.Forms.MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Evap_Press_Too_Low_Msg"),
                            Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question);
                        press = Global_Var.Show_Pressure(min_Evap_Press);
                        t.Text = string.Format("{0:#0.00}", press);
                    }
                    // Re-reads the box rather than using new_Evap_Press, so the stored pressure is
                    // the clamped value whenever clamping happened.
                    Global_Var.Press_Evap = Global_Var.Save_Pressure(Convert.ToDouble(t.Text));
                    CRefProp.Get_Sat_Prop_By_Press(comRefList.Text, Global_Var.Press_Evap * 1000);
                    // CRefProp results come back through members such as t_vap and P_Vap rather
                    // than return values, so each one is read straight after the call that sets
                    // it.
                    Global_Var.Temp_Evap = CRefProp.t_vap;
                    txtTe.Text = Global_Var.Show_Temp(Global_Var.Temp_Evap).ToString("0.00");
                    //重新计算回气温度
                    if(Global_Var.ConstSH) //保持过热度
                    {                        
                        // With constant superheat, the superheat box is kept and the return gas
                        // becomes Te plus superheat; for example, Te -10 with superheat 11.1 gives
                        // a return gas of 1.1, in internal units before Show_Temp converts it.
                        double temp_dtd = Global_Var.Save_TD(Convert.ToDouble(txtSH.Text));                                           
                        double temp_Rg = Global_Var.Temp_Evap + temp_dtd;
                        txtTempRG.Text = Global_Var.Show_Temp(temp_Rg).ToString("0.0");
                    }
                    else  //保持回气温度
                    {
                        double temp_Rg = Global_Var.Save_Temp(Convert.ToDouble(txtTempRG.Text));
                        // With constant return gas, the superheat is recomputed. A return gas
                        // below Te would give negative superheat, so superheat is set to zero and
                        // the return gas raised to Te: Te -10 with return gas -15 gives superheat
                        // 0 and return gas -10.
                        double temp_dtd = temp_Rg - Global_Var.Temp_Evap;
                        if (temp_dtd < 0)
                        {
                            System.Windows.Forms.MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "RG_Temp_Too_Low_Msg"),
                                Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question);
                            temp_dtd = 0;
                            temp_Rg = Global_Var.Temp_Evap;
                        }                  
                        txtTempRG.Text = Global_Var.Show_Temp(temp_Rg).ToString("0.0");
                        txtSH.Text = Global_Var.Show_TD(temp_dtd).ToString("0.0");
                    }
                    e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Discharge-side counterpart of txtPressSuc_KeyPress, using the envelope's max_Y and min_Y
        /// temperatures as limits. It stores Global_Var.Press_Cond and Temp_Cond and updates txtTc,
        /// but leaves return gas and superheat unchanged.
        /// </summary>
        private void txtPressDis_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar >= '0' && e.KeyChar <= '9') && e.KeyChar != 8 && e.KeyChar != '.')
            {
                if (e.KeyChar == '\r')
                {
                    TextBox t = sender as TextBox;
                    double b;
                    if (double.TryParse(t.Text.ToString(), out b) == false) return;
                    double press = Convert.ToDouble(t.Text.ToString());
                    t.Text = string.Format("{0:#0.00}", press);
                    //环包线背压
                    CRefProp.Get_Sat_Prop_By_Temp(comRefList.Text, Global_Var.Envelope_Sel.max_Y);
                    double max_Cond_Press = CRefProp.P_Vap / 1000;
                    CRefProp.Get_Sat_Prop_By_Temp(comRefList.Text, Global_Var.Envelope_Sel.min_Y);
                    double min_Cond_Press = CRefProp.P_Vap / 1000;
                    double new_Cond_Press = Global_Var.Save_Pressure(Convert.ToDouble(t.Text));
                    if (new_Cond_Press > max_Cond_Press)
                    {
                        System.Windows.Forms.MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cond_Press_Too_High_Msg"),
                            Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question);
                        press = Global_Var.Show_Pressure(max_Cond_Press);
                        t.Text = string.Format("{0:#0.00}", press);
                    }
                    if (new_Cond_Press < min_Cond_Press)
                    {
                        System.Windows.Forms.MessageBox.Show(Global_Var.Get_Dictionary_Resource(this.GetType(), "Cond_Press_Too_Low_Msg"),
                            Global_Var.Get_Dictionary_Resource(this.GetType(), "Input_Error_MSG_Title"),
                            MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Question);
                        press = Global_Var.Show_Pressure(min_Cond_Press);
                        t.Text = string.Format("{0:#0.00}", press);
                    }
                    //以内部参数保存数据
                    Global_Var.Press_Cond = Global_Var.Save_Pressure(Convert.ToDouble(t.Text));
                    //实时更新控件
                    CRefProp.Get_Sat_Prop_By_Press(comRefList.Text, Global_Var.Press_Cond * 1000);
                    Global_Var.Temp_Cond = CRefProp.t_vap;
                    txtTc.Text = Global_Var.Show_Temp(Global_Var.Temp_Cond).ToString("0.00");
                    e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Checks exactly one language menu item based on Global_Var.UI_Lang; a code outside the
        /// five cases leaves all checks as they were.
        /// </summary>
        private void Refresh_UI_Lang()
        {
            switch (Global_Var.UI_Lang)
            {
                case "en":
                    {
                        UILangEnglish.Checked = true;
                        UILangChineseJ.Checked = false;
                        UILangRussian.Checked = false;
                        UILangSpanish.Checked = false;
                        UILangChineseF.Checked = false;
                        break;
                    };
                case "zh-Hans":
                    {
                        UILangEnglish.Checked = false;
                        UILangChineseJ.Checked = true;
                        UILangRussian.Checked = false;
                        UILangSpanish.Checked = false;
                        UILangChineseF.Checked = false;
                        break;
                    };
                case "es":
                    {
                        UILangEnglish.Checked = false;
                        UILangChineseJ.Checked = false;
                        UILangRussian.Checked = false;
                        UILangSpanish.Checked = true;
                        UILangChineseF.Checked = false;
                        break;
                    }
                case "ru":
                    {
                        UILangEnglish.Checked = false;
                        UILangChineseJ.Checked = false;
                        UILangRussian.Checked = true;
                        UILangSpanish.Checked = false;
                        UILangChineseF.Checked = false;
                        break;
                    }
                case "zh-TW":
                    {
                        UILangEnglish.Checked = false;
                        UILangChineseJ.Checked = false;
                        UILangRussian.Checked = false;
                        UILangSpanish.Checked = false;
                        UILangChineseF.Checked = true;
                        break;
                    }
            }

        }

        /// <summary>
        /// Saves "en" through Write_Lang_Config before calling Application.Restart. The order
        /// matters: the process ends on restart, so the choice must already be saved to be read
        /// when the application starts again.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UILangEnglish.Checked = true;
            UILangChineseJ.Checked = false;
            UILangRussian.Checked = false;
            UILangSpanish.Checked = false;
            UILangChineseF.Checked = false;
            Global_Var.UI_Lang = "en";
            Global_Var.Write_Lang_Config();
            System.Windows.Forms.Application.Restart();
        }

        /// <summary>
        /// Same steps as englishToolStripMenuItem_Click, for "zh-Hans".
        /// </summary>
        private void 系统语言ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UILangEnglish.Checked = false;
            UILangChineseJ.Checked = true;
            UILangRussian.Checked = false;
            UILangSpanish.Checked = false;
            UILangChineseF.Checked = false;
            Global_Var.UI_Lang = "zh-Hans";
            Global_Var.Write_Lang_Config();
            System.Windows.Forms.Application.Restart();
        }

        /// <summary>
        /// Builds a one-row DataTable of string columns for the current compressor and binds it to
        /// the TechSpecReport viewer with a language-specific RDLC layout. The source row comes
        /// from table_TB by model or from joinGarnedorModelDataTable by brand, following the
        /// checked condition button. If no row is found, including when neither button is checked,
        /// a message is shown and the report is left as it was.
        /// </summary>
        void Load_Compressor_Spec()
        {
            DataRow[] dr = new DataRow[0];
            string _model = string.Empty;
            if (this.Dormevo_conditionRadioButton.Checked)
            {
                string whereString = "产品型号='" + Sel_Comp_Name + "'";
                dr = Global_Var.table_TB.Select(whereString);
                _model = Sel_Comp_Name;
            }
            else if (this.Garnedor_conditionRadioButton.Checked)
            {
                string whereString = "BRAND='" + this.current_GarnedorName + "'";
                dr = Global_Var.joinGarnedorModelDataTable.Select(whereString);
                _model = this.current_GarnedorName;
            }

            if (dr.Count() <= 0)
            {
                MessageBox.Show(_model + Global_Var.Get_Dictionary_Resource(
                                         this.GetType(),
                                        "No_Comp_Data_Content"), Global_Var.Get_Dictionary_Resource(
                                            this.GetType(),
                                            "No_Comp_Data_Tiltle"),
                                           MessageBoxButtons.OKCancel,
                                           MessageBoxIcon.Question);
                return;
            }

            // Every column is typed as string, so copied values and the formatted numbers below
            // all reach the report as text. The report binds its fields to these columns by name.
            DataTable dt = new DataTable();
            dt.Columns.Add("产品型号", System.Type.GetType("System.String"));
            dt.Columns.Add("匹数", System.Type.GetType("System.String"));
            dt.Columns.Add("排气量", System.Type.GetType("System.String"));
            dt.Columns.Add("电制", System.Type.GetType("System.String"));
            dt.Columns.Add("运行电容", System.Type.GetType("System.String"));
            dt.Columns.Add("最低运行电压", System.Type.GetType("System.String"));
            dt.Columns.Add("最高运行电压", System.Type.GetType("System.String"));
            dt.Columns.Add("堵转电流", System.Type.GetType("System.String"));
            dt.Columns.Add("最大运行电流", System.Type.GetType("System.String"));
            dt.Columns.Add("压缩机重量", System.Type.GetType("System.String"));
            dt.Columns.Add("润滑油型号", System.Type.GetType("System.String"));
            dt.Columns.Add("初次注油", System.Type.GetType("System.String"));
            dt.Columns.Add("再次注油", System.Type.GetType("System.String"));
            dt.Columns.Add("最低启动电压", System.Type.GetType("System.String"));
            dt.Columns.Add("电机绝缘温度", System.Type.GetType("System.String"));
            dt.Columns.Add("端子电阻T12", System.Type.GetType("System.String"));
            dt.Columns.Add("端子电阻T23", System.Type.GetType("System.String"));
            dt.Columns.Add("端子电阻T31", System.Type.GetType("System.String"));
            dt.Columns.Add("绝缘耐压", System.Type.GetType("System.String"));
            dt.Columns.Add("最大泄露电流", System.Type.GetType("System.String"));
            dt.Columns.Add("最小绝缘电阻", System.Type.GetType("System.String"));
            dt.Columns.Add("最大接地电阻", System.Type.GetType("System.String"));
            dt.Columns.Add("最大吐油量", System.Type.GetType("System.String"));
            dt.Columns.Add("噪音", System.Type.GetType("System.String"));
            dt.Columns.Add("最大振动", System.Type.GetType("System.String"));
            dt.Columns.Add("IPR打开压力", System.Type.GetType("System.String"));
            dt.Columns.Add("最大排气压力", System.Type.GetType("System.String"));
            dt.Columns.Add("最大吸气压力", System.Type.GetType("System.String"));
            dt.Columns.Add("运行范围", System.Type.GetType("System.String"));
            dt.Columns.Add("最大持续电流", System.Type.GetType("System.String"));
            dt.Columns.Add("电机保护器", System.Type.GetType("System.String"));
            dt.Columns.Add("认证类型", System.Type.GetType("System.String"));
            dt.Columns.Add("排温控制", System.Type.GetType("System.String"));

            dt.Columns.Add("公司名称", System.Type.GetType("System.String"));

            dt.Columns.Add("Cap_产品型号", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_匹数", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_排气量", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_电制", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_运行电容", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最低运行电压", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最高运行电压", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_堵转电流", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最大运行电流", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_压缩机重量", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_润滑油型号", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_初次注油", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_再次注油", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最低启动电压", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_电机绝缘温度", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_端子电阻T12", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_端子电阻T23", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_端子电阻T31", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_绝缘耐压", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最大泄露电流", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最小绝缘电阻", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最大接地电阻", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最大吐油量", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_噪音", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最大振动", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_IPR打开压力", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最大排气压力", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最大吸气压力", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_运行范围", System.Type.GetType("System.String"));

            dt.Columns.Add("Cap_压机信息", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_电机参数", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_电气安全", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_最大持续电流", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_电机保护器", System.Type.GetType("System.String"));
            dt.Columns.Add("Cap_认证类型", System.Type.GetType("System.String"));

            DataRow nrow = dt.NewRow();
            // Takes the selected name rather than the source row's value, so in Garnedor mode this
            // column holds the brand used for the lookup.
            nrow["产品型号"] = _model;
            nrow["匹数"] = dr[0]["匹数"];
            nrow["排气量"] = dr[0]["排气量"];
            nrow["电制"] = dr[0]["电制"];
            nrow["运行电容"] = dr[0]["运行电容"];
            nrow["最低运行电压"] = dr[0]["最低运行电压"];
            nrow["最高运行电压"] = dr[0]["最高运行电压"];
            nrow["堵转电流"] = dr[0]["堵转电流"];
            nrow["压缩机重量"] = dr[0]["压缩机重量"];
            nrow["最大运行电流"] = dr[0]["最大运行电流"];
            nrow["润滑油型号"] = dr[0]["润滑油型号"];
            nrow["初次注油"] = dr[0]["初次注油"];
            nrow["再次注油"] = dr[0]["再次注油"];
            nrow["最低启动电压"] = dr[0]["最低启动电压"];
            nrow["电机绝缘温度"] = dr[0]["电机绝缘温度"];
            nrow["端子电阻T12"] = dr[0]["端子电阻T12"];
            nrow["端子电阻T23"] = dr[0]["端子电阻T23"];
            nrow["端子电阻T31"] = dr[0]["端子电阻T31"];
            nrow["绝缘耐压"] = dr[0]["绝缘耐压"];
            nrow["最大泄露电流"] = dr[0]["最大泄露电流"];
            nrow["最小绝缘电阻"] = dr[0]["最小绝缘电阻"];
            nrow["最大接地电阻"] = dr[0]["最大接地电阻"];
            double _tempValue = Convert.ToDouble(dr[0]["最大吐油量"]) * 100;
            nrow["最大吐油量"] = _tempValue.ToString("0.0");
            nrow["噪音"] = dr[0]["噪音"];
            nrow["最大振动"] = dr[0]["最大振动"];
            nrow["IPR打开压力"] = dr[0]["IPR打开压力"];
            nrow["最大排气压力"] = dr[0]["最大排气压力"];
            nrow["最大吸气压力"] = dr[0]["最大吸气压力"];
            // The report column 电机保护器 is filled from the source column 保护器.
            nrow["电机保护器"] = dr[0]["保护器"];
            nrow["公司名称"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "str_CompanyName");

            // A certification column counts when its text is longer than two characters, and
            // matches are joined with commas; for example, CE and 3C present give "CE,CCC".
            string Cert = "";
            if (dr[0]["CE"].ToString().Length > 2) Cert = "CE";
            if (dr[0]["CB"].ToString().Length > 2) Cert = Cert + ",CB";
            if (dr[0]["3C"].ToString().Length > 2) Cert = Cert + ",CCC";
            nrow["认证类型"] = Cert;

            // The current chart1 image is saved as a bitmap into memory and stored as Base64 text
            // in 运行范围, so the report receives the chart as a string field.
            System.IO.MemoryStream img = new System.IO.MemoryStream();
            this.chart1.SaveImage(img, System.Drawing.Imaging.ImageFormat.Bmp);
            Image Image1 = Image.FromStream(img);
            byte[] resultimg = new byte[img.Length];
            resultimg = img.ToArray();
            nrow["运行范围"] = Convert.ToBase64String(resultimg);
            Image1.Dispose();
            img.Close();

            // The stored limit is also kept on the form as Saft_TD. The text states protection at
            // that value and recovery 40 lower, so 135 gives a recovery of 95.
            double saft_td = Convert.ToDouble(dr[0]["最大排温"]);
            this.Saft_TD = saft_td;
            nrow["排温控制"] = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Td_Protect") + saft_td.ToString() + Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Td_Recover") + (saft_td - 40).ToString() + "℃.";
            dt.Rows.Add(nrow);

            // Spanish and any other code fall through to the zh-Hans layout.
            if (Global_Var.UI_Lang == "zh-TW") TechSpecReport.LocalReport.ReportPath = "TechSpec_zh-TW.rdlc";
            else if(Global_Var.UI_Lang == "ru") TechSpecReport.LocalReport.ReportPath = "TechSpec_ru.rdlc";
            else if (Global_Var.UI_Lang == "en") TechSpecReport.LocalReport.ReportPath = "TechSpec_en.rdlc";
            else TechSpecReport.LocalReport.ReportPath = "TechSpec_zh-Hans.rdlc";
            //直接清空DataSources
            TechSpecReport.LocalReport.DataSources.Clear();
            //重新生成绑定好report以后的，dataset对象
            Microsoft.Reporting.WinForms.ReportDataSource rds = new Microsoft.Reporting.WinForms.ReportDataSource();
            //准备数据，用Table的名字绑定
            rds.Name = "DataSet1";
            // The name "DataSet1" must equal the dataset name declared in the RDLC layout. The
            // data sources are cleared first so that, on repeated calls, only this table is bound.
            rds.Value = dt;
            //添加DataSource到数据TechSpecReport中
            TechSpecReport.LocalReport.DataSources.Add(rds);
            //刷新报表
            TechSpecReport.RefreshReport();

            // Print layout with page-width zoom shows the refreshed report as paged output fitted
            // to the viewer's width.
            TechSpecReport.SetDisplayMode(DisplayMode.PrintLayout);
            TechSpecReport.ZoomMode = ZoomMode.PageWidth;
        }
    }
}
