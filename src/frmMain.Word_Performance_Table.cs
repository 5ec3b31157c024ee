/*
 * Builds a capacity and power table in a Word document from the form's temperature-range inputs
 * and puts it in place of the "性能参数" bookmark. Adding_Perfor_Table first stores the range inputs
 * in Global_Var and lays out a grid. In that grid a capacity block sits above a power block, and
 * both use the same evaporating columns and condensing rows. It then loads ten values each into
 * the shared Global_Var.A_P, A_C and A_V arrays from the first row of Global_Var.table_RT that
 * matches the caller's filter. Each cell is filled by a Global_Var.Cal_Single_Condition run for
 * points inside the selected envelope. The table reaches the document only if the Sel_Comp_Name
 * check and the row lookup both pass.
 */
using Spire.Doc;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BorderStyle = Spire.Doc.Documents.BorderStyle;
using HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment;
using TextBox = System.Windows.Forms.TextBox;


namespace OBVIZA
{
    public partial class frmMain : Form
    {

        /// <summary>
        /// Supplies the header, title, grid, condensing-column and content colors used for the
        /// styled cells and borders of the table.
        /// </summary>
        private Global_Var.Report_Template rTemplate;


        #region 38_XA125 - XA675
        private TextBox txtdTc;
        private TextBox txtTc1;
        private TextBox txtTc0;
        private TextBox txtdTe;
        private TextBox txtTe1;
        private TextBox txtTe0;
        /// <summary>
        /// Its Text is passed as the first argument of every Global_Var.Cal_Single_Condition call
        /// in the table fill.
        /// </summary>
        private ComboBox comRefList;




        /// <summary>
        /// app selects heating capacity (XW, XD) or cooling capacity, and also the Temp_SH/Temp_SC
        /// pair. sel_string is a DataTable.Select filter on Global_Var.table_RT. If Sel_Comp_Name
        /// is null or no row matches, a message box is shown and the method returns, leaving the
        /// bookmark unchanged.
        /// </summary>
        private void Adding_Perfor_Table(Document wordDoc, string app,string sel_string)
        {
            // 取得冷凝和蒸发的区间分段
            // 0.1 取得用户输入的冷凝和蒸发区间信息
            Global_Var.Delta_Te = Global_Var.Save_TD(Convert.ToDouble(txtdTe.Text));
            // Steps go through Save_TD and bounds through Save_Temp, and from here on the stored
            // Global_Var values drive the layout, not the text boxes.
            Global_Var.Delta_Tc = Global_Var.Save_TD(Convert.ToDouble(txtdTc.Text));
            Global_Var.MinTe = Global_Var.Save_Temp(Convert.ToDouble(txtTe0.Text));
            Global_Var.MaxTe = Global_Var.Save_Temp(Convert.ToDouble(txtTe1.Text));
            Global_Var.MinTc = Global_Var.Save_Temp(Convert.ToDouble(txtTc0.Text));
            Global_Var.MaxTc = Global_Var.Save_Temp(Convert.ToDouble(txtTc1.Text));
            Global_Var.Write_Condition_Config();
            // 0.2 计算蒸发和冷凝的区间数量
            int Num_Te = Convert.ToInt32(Math.Ceiling((Global_Var.MaxTe - Global_Var.MinTe) / Global_Var.Delta_Te));
            // Ceiling counts a partial last step as a whole interval. For example, Te from -10 to
            // 12 with step 5 gives ceil(4.4) = 5 intervals, so there are 6 temperature columns,
            // both ends included.
            int Num_Tc = Convert.ToInt32(Math.Ceiling((Global_Var.MaxTc - Global_Var.MinTc) / Global_Var.Delta_Tc));

            // 1. 创建word novigator
            BookmarksNavigator bookmarkNavigator = new BookmarksNavigator(wordDoc);
            // 移动到书签的位置
            bookmarkNavigator.MoveToBookmark("性能参数");



            Spire.Doc.Table tb1 = new Spire.Doc.Table(wordDoc,true);
            // Rows 0-1 are headers. Rows 2..Num_Tc+2 hold capacity, row Num_Tc+3 is a separator,
            // and rows Num_Tc+4..2*Num_Tc+4 hold power. Column 0 holds labels, column 1 holds
            // condensing temperatures, and columns 2..Num_Te+2 hold evaporating temperatures. With
            // Num_Tc = 4 and Num_Te = 5 this gives 13 rows and 8 columns.
            tb1.ResetCells((Num_Tc + 1) * 2 + 3, Num_Te + 3);
            tb1.IndentFromLeft = 0;
            tb1.ApplyStyle(DefaultTableStyle.MediumList1Accent3);
            tb1.TableFormat.HorizontalAlignment = RowAlignment.Center;
            tb1.Rows[0].RowFormat.BackColor = rTemplate.HeaderColor;
            tb1.Rows[1].RowFormat.BackColor = rTemplate.HeaderColor;
            //Set Border of Table
            tb1.TableFormat.Borders.Color = rTemplate.GridColor;
            // All six border sides get the same single line of width 1.0 in the grid color.
            Borders borders = tb1.TableFormat.Borders;
            borders.Left.BorderType = BorderStyle.Single;
            borders.Left.Color = rTemplate.GridColor;
            borders.Left.LineWidth = 1.0f;
            borders.Right.BorderType = BorderStyle.Single;
            borders.Right.Color = rTemplate.GridColor;
            borders.Right.LineWidth = 1.0f;
            borders.Top.BorderType = BorderStyle.Single;
            borders.Top.Color = rTemplate.GridColor;
            borders.Top.LineWidth = 1.0f;
            borders.Bottom.BorderType = BorderStyle.Single;
            borders.Bottom.Color = rTemplate.GridColor;
            borders.Bottom.LineWidth = 1.0f;
            borders.Horizontal.BorderType = BorderStyle.Single;
            borders.Horizontal.Color = rTemplate.GridColor;
            borders.Horizontal.LineWidth = 1.0f;
            borders.Vertical.BorderType = BorderStyle.Single;
            borders.Vertical.Color = rTemplate.GridColor;
            borders.Vertical.LineWidth = 1.0f;

            // Merge From Header Panel
            tb1.ApplyHorizontalMerge(0, 2, Num_Te + 2);
            // Row 0, columns 2..Num_Te+2, is merged into one header spanning every evaporating
            // column, and the text goes into the first cell of the merge.
            Paragraph p = tb1.Rows[0].Cells[2].AddParagraph();
            p.AppendText(Global_Var.Get_Dictionary_Resource(GetType(), "Str_Table_Title_X") + "(°" + Global_Var.Units_Temp + ")");
            p.Format.HorizontalAlignment = HorizontalAlignment.Center;


            // Column 1, rows 0-1, is merged so the condensing-axis title spans both header rows
            // above the condensing temperatures.
            tb1.ApplyVerticalMerge(1, 0, 1);
            // Vertical Merge
            p = tb1.Rows[0].Cells[1].AddParagraph();
            p.AppendText(Global_Var.Get_Dictionary_Resource(GetType(), "Str_Table_Title_Y") + "(°" + Global_Var.Units_Temp + ")");
            p.Format.HorizontalAlignment = HorizontalAlignment.Center;
            tb1[0, 1].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
            tb1[0, 1].CellFormat.BackColor = rTemplate.HeaderColor;

            // Column 0, rows 0-1, is merged to hold the unit label for the whole table.
            tb1.ApplyVerticalMerge(0, 0, 1);
            p = tb1.Rows[0].Cells[0].AddParagraph();
            p.AppendText("kW");
            p.Format.HorizontalAlignment = HorizontalAlignment.Center;
            tb1[0, 0].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
            tb1[0, 0].CellFormat.BackColor = rTemplate.TitleColor;

            // Column 0 is merged across the capacity rows 2..Num_Tc+2, so one label covers the
            // whole capacity block.
            tb1.ApplyVerticalMerge(0, 2, Num_Tc+1 + 1);

            p = tb1.Rows[2].Cells[0].AddParagraph();
            tb1[2, 0].CellFormat.BackColor = rTemplate.TitleColor;
            tb1[2, 0].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
            p.Format.HorizontalAlignment = HorizontalAlignment.Center;
            // The label choice must match the fill loop, which writes cap_heat for XW/XD and
            // cap_cool otherwise.
            if (app == "XW" || app == "XD")
            {
                p.AppendText(Global_Var.Get_Dictionary_Resource(GetType(), "Str_Heating_Cap"));
            }
            else
            {
                p.AppendText(Global_Var.Get_Dictionary_Resource(GetType(), "Str_Cooling_Cap"));
            }

            // Power 标题
            tb1.ApplyHorizontalMerge(Num_Tc + 1 + 2, 0, Num_Te + 2);
            // Row Num_Tc+3 was just merged across all columns as an empty separator. Column 0 is
            // now merged from the first power row, Num_Tc+4, to the last table row,
            // (Num_Tc+1)*2+2.
            tb1.ApplyVerticalMerge(0, Num_Tc + 1 + 3, (Num_Tc + 1) * 2 + 2);
            p = tb1.Rows[Num_Tc + 1 + 3].Cells[0].AddParagraph();
            p.AppendText(Global_Var.Get_Dictionary_Resource(GetType(), "Str_Power"));
            p.Format.HorizontalAlignment = HorizontalAlignment.Center;
            tb1[Num_Tc + 1 + 3, 0].CellFormat.BackColor = rTemplate.TitleColor;
            tb1[Num_Tc + 1 + 3, 0].CellFormat.VerticalAlignment = VerticalAlignment.Middle;

            double Temp_i, Temp_j;
            // 2.1.1 Write the top bottom
            Temp_i = Global_Var.MinTe;
            int i = 2;
            // Writes MinTe, MinTe+Delta_Te, and so on while the value stays below MaxTe. MaxTe is
            // then written once after the loop whether or not the range divides evenly. For
            // example, -10..12 step 5 writes -10, -5, 0, 5 and 10 in columns 2..6, then 12 in
            // column 7.
            for (; Temp_i < Global_Var.MaxTe; Temp_i += Global_Var.Delta_Te)
            {
                p = tb1.Rows[1].Cells[i].AddParagraph();
                p.Format.HorizontalAlignment = HorizontalAlignment.Center;
                tb1[1, i].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
                p.AppendText(Global_Var.Show_Temp(Temp_i).ToString("0"));
                i++;
            }

            //如果Max Te刚好可以整除，那么就会少一个
            //the last Pressure of Evaporaobn
            p = tb1.Rows[1].Cells[i].AddParagraph();
            tb1[1, i].CellFormat.VerticalAlignment = VerticalAlignment.Middle;
            p.Format.HorizontalAlignment = HorizontalAlignment.Center;
            p.AppendText(Global_Var.Show_Temp(Global_Var.MaxTe).ToString("0"));


            // 2.1.1 Write the left top
            Temp_i = Global_Var.MaxTc;
            i = 2;

            // Counts down from MaxTc, so the highest condensing temperature is on row 2. MinTc is
            // appended after the loop as row Num_Tc+2.
            while (Temp_i > Global_Var.MinTc)
            {
                p = tb1.Rows[i].Cells[1].AddParagraph();
                p.Format.HorizontalAlignment = HorizontalAlignment.Center;
                p.AppendText(Global_Var.Show_Temp(Temp_i).ToString("0"));
                tb1.Rows[i].Cells[1].CellFormat.BackColor = rTemplate.CondColor;

                Temp_i -= Global_Var.Delta_Tc;
                i++;
            }
            //the last temprature of Condesing
            p = tb1.Rows[i].Cells[1].AddParagraph();
            p.Format.HorizontalAlignment = HorizontalAlignment.Center;
            p.AppendText(Global_Var.Show_Temp(Global_Var.MinTc).ToString("0"));
            tb1.Rows[i].Cells[1].CellFormat.BackColor = rTemplate.CondColor;

            // 2.1.1 Write the left bottom
            Temp_i = Global_Var.MaxTc;
            // The two increments skip the separator row, so the power block's condensing
            // temperatures start at row Num_Tc+4 and line up row for row with the capacity block.
            i++;
            i++;

            while (Temp_i > Global_Var.MinTc)
            {
                p = tb1.Rows[i].Cells[1].AddParagraph();
                p.Format.HorizontalAlignment = HorizontalAlignment.Center;
                p.AppendText(Global_Var.Show_Temp(Temp_i).ToString("0"));
                tb1.Rows[i].Cells[1].CellFormat.BackColor = rTemplate.CondColor;

                Temp_i -= Global_Var.Delta_Tc;
                i++;
            }
            //the last temprature of Condesing
            p = tb1.Rows[i].Cells[1].AddParagraph();
            p.Format.HorizontalAlignment = HorizontalAlignment.Center;
            tb1.Rows[i].Cells[1].CellFormat.BackColor = rTemplate.CondColor;
            p.AppendText(Global_Var.Show_Temp(Global_Var.MinTc).ToString("0"));



            // 2.1.2 Write the right top for Heating Capaciy
            DataRow[] dtRST = Global_Var.table_RT.Select(sel_string);
            
            // These checks run after the table is built, so an early return drops the table and
            // leaves the bookmark as it was.
            if(Sel_Comp_Name == null)
            {
                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(GetType(),"No_Comp_Select_Err_Msg"),Global_Var.Get_Dictionary_Resource(GetType(),"No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel,MessageBoxIcon.Question);
                return;

            }
            if (dtRST.Count() <= 0)
            {
                MessageBox.Show(Sel_Comp_Name + Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Content"), Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return;
            }

            // 2.1 Get the radio
            for (int tempR = 0; tempR < 10; tempR++)
            {
                // Only the first matching row is used. Each array takes ten consecutive columns
                // from its ColStart_* offset, and a non-numeric cell throws a FormatException.
                Global_Var.A_P[tempR] = Convert.ToDouble(dtRST[0][Global_Var.ColStart_P + tempR].ToString());
                Global_Var.A_C[tempR] = Convert.ToDouble(dtRST[0][Global_Var.ColStart_C + tempR].ToString());
                Global_Var.A_V[tempR] = Convert.ToDouble(dtRST[0][Global_Var.ColStart_V + tempR].ToString());
            }
            // Sets the shared Global_Var values. The fill loop below passes its own local copies
            // of the same numbers to Cal_Single_Condition.
            if (app == "XR" || app == "XF" || app == "XC")
            {
                Global_Var.Temp_SH = 11.1;
                Global_Var.Temp_SC = 0;
            }
            else
            {
                Global_Var.Temp_SH = 11.1;
                Global_Var.Temp_SC = 8.3;
            }

            // Calaculate the Cap and Power
            Global_Var.Condition_Result rst = new Global_Var.Condition_Result();

            i = 2;
            // Walks every evaporating column from index 2. For each one, j walks the capacity rows
            // 2..Num_Tc+2.
            for (; i < tb1.DefaultColumnsNumber; i++)
            {
                int j = 2;

                for (; j < Num_Tc + 1 + 2 ; j++)
                {
                    // Temperatures are read back from the cell text, so each calculation uses the
                    // whole-degree values shown in the table, converted back with Save_Temp,
                    // rather than the unrounded loop values.
                    string Str_Te = tb1.Rows[1].Cells[i].Paragraphs[0].Text;
                    string Str_Tc = tb1.Rows[j].Cells[1].Paragraphs[0].Text;
                    Temp_i = Global_Var.Save_Temp(Convert.ToDouble(Str_Te));
                    Temp_j = Global_Var.Save_Temp(Convert.ToDouble(Str_Tc));




                    // 判断是否在Enveloper中
                    if (Global_Var.Is_PtIn_Envelope(new XYZ(Temp_i, Temp_j), Global_Var.Envelope_Sel)
                        )
                    {
                        // This branch runs only for points inside Global_Var.Envelope_Sel. Outside
                        // points get no paragraph and no content color in either the capacity cell
                        // or the power cell.
                        double tempSH, tempSC;

                        if (app == "XR" || app == "XF" || app == "XC")
                        {
                            tempSH = 11.1;
                            tempSC = 0;
                        }
                        else
                        {
                            tempSH = 11.1;
                            tempSC = 8.3;
                        }

                        // A value of 2 is replaced by 1 in Global_Var before each calculation, and
                        // that change remains after this method returns.
                        if (Global_Var.EVI_Press_Logic == 2)
                        {
                            Global_Var.EVI_Press_Logic = 1;
                        }

                        // The result comes back through rst. Its cap_heat, cap_cool and power
                        // fields feed the cells written below.
                        Global_Var.Cal_Single_Condition(comRefList.Text
                                            , Temp_i, Temp_j
                                            , tempSH,
                                            tempSC,
                                            5.6, 
                                            5.6, 
                                            0d,
                                            IsEVIMode,out rst);




                        // Values are divided by 1000 and shown with two decimals under the "kW"
                        // label; for example, 12345 becomes "12.35".
                        if (app == "XW" || app == "XD")
                        {
                            p = tb1.Rows[j].Cells[i].AddParagraph();
                            TextRange txtCap = p.AppendText((rst.cap_heat / 1000d).ToString("0.00"));
                            txtCap.CharacterFormat.FontSize = 8;
                            txtCap.CharacterFormat.FontName = "Arial";
                        }
                        else
                        {
                            p = tb1.Rows[j].Cells[i].AddParagraph();
                            TextRange txtCap = p.AppendText((rst.cap_cool / 1000d).ToString("0.00"));
                            txtCap.CharacterFormat.FontSize = 8;
                            txtCap.CharacterFormat.FontName = "Arial";
                        }
                        // Apply back color
                        tb1.Rows[j].Cells[i].CellFormat.BackColor = rTemplate.ContentColor;

                        // The power row index Num_Tc+1+j+1 equals j+Num_Tc+2. Capacity row 2
                        // therefore maps to power row Num_Tc+4, which carries the same condensing
                        // temperature.
                        p = tb1.Rows[Num_Tc + 1 + j + 1].Cells[i].AddParagraph();
                        tb1.Rows[Num_Tc + 1 + j + 1].Cells[i].CellFormat.BackColor = rTemplate.ContentColor;
                        TextRange txtPWR = p.AppendText((rst.power / 1000d).ToString("0.00"));
                        txtPWR.CharacterFormat.FontSize = 8;
                        txtPWR.CharacterFormat.FontName = "Arial";
                    }
                }


            }
            // Apply style to table
            tb1.ApplyStyle(DefaultTableStyle.MediumList1Accent3);

            // Load content of the bookmark
            BookmarkContent content = bookmarkNavigator.GetBookmarkContent();
            // Insert the table to the replaced bookmark
            content.BodyItems.Add(tb1);
            // Replace content for the bookmark with the table
            bookmarkNavigator.ReplaceBookmarkContent(content);


        }

        #endregion
    }   
}
