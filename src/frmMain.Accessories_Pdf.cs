/*
 * Builds an accessory list table into a Word template and turns it into a PDF, adds a compressor
 * performance section to a Spire.Doc section, and drives the ph diagram picture box.
 * Generate_Accessories_Pdf reads accessory rows from Global_Var.table_AC, fills a table at a
 * bookmark in "Accessories.docx", saves it under the TEMP folder of LocalApplicationData and hands
 * that file to Word2Pdf. Add_Matrix_Table_Section looks up Global_Var.table_TB and
 * Global_Var.table_RT, sets IsEVIMode, and then calls Load_Run_Envelope and Add_Matrix_Table. The
 * mouse, paint and toolbar handlers all share the state held in Global_Var.ph_Diagram.
 */
using Spire.Doc.Collections;
using Spire.Doc.Documents;
using Spire.Doc.Fields;
using Spire.Doc.Interface;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static OBVIZA.frmMain;
using BorderStyle = Spire.Doc.Documents.BorderStyle;
using Paragraph = Spire.Doc.Documents.Paragraph;
using HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment;
using TextBox = System.Windows.Forms.TextBox;
using Global_Var = OBVIZA.Global_Var;
using Spire.Doc;

namespace OBVIZA
{
    public partial class frmMain
    {
        /// <summary>
        /// 生成附件图表
        /// </summary>
        private void Generate_Accessories_Pdf(string comp_name)
        {
            string config_code = "";
            // The config code comes from Sel_Comp_Name, not from comp_name. It is the first three
            // characters of the third dash-separated part, so "AB-CD-123X" gives "123". A name
            // with fewer than three parts, or a third part shorter than three characters, throws
            // here.
            config_code = Sel_Comp_Name.Split('-')[2].Substring(0, 3);
            string platform = Get_Platform_By_Name(comp_name);
            // A DataTable.Select filter on table_AC that needs both the platform name and the
            // config code to match. Each matching row becomes one data row of the accessory table.
            string str_filter = "平台名称 = '" + platform + "' AND 配置代码 = '" + config_code + "'";
            DataRow[] rows = Global_Var.table_AC.Select(str_filter);
            // With no matching accessory rows the method returns before loading the template, so
            // no docx or PDF is written.
            if (rows.Count() <= 0)
            {
                return;
            }
            Document doc = new Document();
            // The template is opened by a relative path, so it is resolved against the process's
            // current directory.
            doc.LoadFromFile("Accessories.docx");
            BookmarksNavigator nav = new BookmarksNavigator(doc);

            // The navigator must be on this bookmark before GetBookmarkContent and
            // ReplaceBookmarkContent near the end, because both act on the current bookmark.
            nav.MoveToBookmark("附件表格");

            //表格
            Table table3 = new Spire.Doc.Table(doc, true);
            // Only the header row is created here. Each data row is appended later with AddRow, so
            // the row count grows with the number of accessories.
            table3.ResetCells(1, 7); //定制一个n行、m列的表格（n,m为表中对应的数量，可以再添加修改）
            table3.IndentFromLeft = 0;
            table3.ApplyStyle(DefaultTableStyle.Light_Grid);

            table3.TableFormat.HorizontalAlignment = RowAlignment.Center; //设置水平对齐方式
            // The header colour comes from rTemplate, the same object that later supplies the grid
            // line colour.
            table3.Rows[0].RowFormat.BackColor = rTemplate.HeaderColor;

            // start only moves across the seven header cells. Each block below writes to cell
            // start and then advances it, so the blocks must stay in this order.
            int start = 0;

            //添加表头列信息
            table3[0, start].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
            Paragraph tableParagraph8 = table3.Rows[0].Cells[start].AddParagraph();
            start++;
            tableParagraph8.Format.HorizontalAlignment = HorizontalAlignment.Center;
            // Header texts are read from gridAccess columns 0 to 6 in order, so the grid's column
            // order decides the document's header order. The grid needs at least seven columns.
            TextRange TR_acc8 = tableParagraph8.AppendText(this.gridAccess.Columns[0].HeaderText);
            TR_acc8.CharacterFormat.FontSize = 18;
            TR_acc8.CharacterFormat.FontName = "Arial";
            TR_acc8.CharacterFormat.Bold = true;

            table3[0, start].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
            Paragraph tableParagraph2 = table3.Rows[0].Cells[start].AddParagraph();
            start++;
            tableParagraph2.Format.HorizontalAlignment = HorizontalAlignment.Center;
            TextRange TR_acc2 = tableParagraph2.AppendText(this.gridAccess.Columns[1].HeaderText);
            TR_acc2.CharacterFormat.FontSize = 18;
            TR_acc2.CharacterFormat.FontName = "Arial";
            TR_acc2.CharacterFormat.Bold = true;

            table3[0, start].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
            Paragraph tableParagraph3 = table3.Rows[0].Cells[start].AddParagraph();
            start++;
            tableParagraph3.Format.HorizontalAlignment = HorizontalAlignment.Center;
            TextRange TR_acc3 = tableParagraph3.AppendText(this.gridAccess.Columns[2].HeaderText);
            TR_acc3.CharacterFormat.FontSize = 18;
            TR_acc3.CharacterFormat.FontName = "Arial";
            TR_acc3.CharacterFormat.Bold = true;

            table3[0, start].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
            Paragraph tableParagraph4 = table3.Rows[0].Cells[start].AddParagraph();
            start++;
            tableParagraph4.Format.HorizontalAlignment = HorizontalAlignment.Center;
            TextRange TR_acc4 = tableParagraph4.AppendText(this.gridAccess.Columns[3].HeaderText);
            TR_acc4.CharacterFormat.FontSize = 18;
            TR_acc4.CharacterFormat.FontName = "Arial";
            TR_acc4.CharacterFormat.Bold = true;

            table3[0, start].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
            Paragraph tableParagraph5 = table3.Rows[0].Cells[start].AddParagraph();
            start++;
            tableParagraph5.Format.HorizontalAlignment = HorizontalAlignment.Center;
            TextRange TR_acc5 = tableParagraph5.AppendText(this.gridAccess.Columns[4].HeaderText);
            TR_acc5.CharacterFormat.FontSize = 18;
            TR_acc5.CharacterFormat.FontName = "Arial";
            TR_acc5.CharacterFormat.Bold = true;

            table3[0, start].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
            Paragraph tableParagraph6 = table3.Rows[0].Cells[start].AddParagraph();
            start++;
            tableParagraph6.Format.HorizontalAlignment = HorizontalAlignment.Center;
            TextRange TR_acc6 = tableParagraph6.AppendText(this.gridAccess.Columns[5].HeaderText);
            TR_acc6.CharacterFormat.FontSize = 18;
            TR_acc6.CharacterFormat.FontName = "Arial";
            TR_acc6.CharacterFormat.Bold = true;

            table3[0, start].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
            Paragraph tableParagraph7 = table3.Rows[0].Cells[start].AddParagraph();
            start++;
            tableParagraph7.Format.HorizontalAlignment = HorizontalAlignment.Center;
            TextRange TR_acc7 = tableParagraph7.AppendText(this.gridAccess.Columns[6].HeaderText);
            TR_acc7.CharacterFormat.FontSize = 18;
            TR_acc7.CharacterFormat.FontName = "Arial";
            TR_acc7.CharacterFormat.Bold = true;

            //设置列宽
            table3.SetColumnWidth(0, 150, CellWidthType.Point);
            // Only the first two columns get fixed widths of 150 and 120 points. The other five
            // keep whatever width the table style gives them.
            table3.SetColumnWidth(1, 120, CellWidthType.Point);

            //添加表格数据
            string img_path;
            int acc_count = 0;
            // Data starts at row 1 because row 0 is the header. row_index is advanced after each
            // appended row so that it always points at the newest row.
            int row_index = 1;
            for (int i = 0; i < rows.Count(); i++)
            {
                // A new row is appended before its cells are written. table3[row_index, n] relies
                // on this row already existing.
                table3.AddRow(false);
                // Each image path is built from the row's 图片名称 value as a .jpg in the relative
                // Images folder. For example, a value of "A1" gives "Images/A1.jpg".
                img_path = "Images/" + rows[i]["图片名称"].ToString() + ".jpg";
                start = 0;

                table3[row_index, 0].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                Paragraph tableParagraph9 = table3.Rows[row_index].Cells[0].AddParagraph(); ;
                start++;
                tableParagraph9.Format.HorizontalAlignment = HorizontalAlignment.Center;
                TextRange TR_acc9 = tableParagraph9.AppendText(rows[i]["物料编码"].ToString());
                TR_acc9.CharacterFormat.FontSize = 14;
                TR_acc9.CharacterFormat.FontName = "Arial";

                table3[row_index, 1].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                Paragraph tableParagraph10 = table3.Rows[row_index].Cells[1].AddParagraph(); ;
                start++;
                tableParagraph10.Format.HorizontalAlignment = HorizontalAlignment.Center;
                TextRange TR_acc10 = tableParagraph10.AppendText(rows[i]["规格型号"].ToString());
                TR_acc10.CharacterFormat.FontSize = 14;
                TR_acc10.CharacterFormat.FontName = "Arial";

                table3[row_index, 2].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                Paragraph tableParagraph11 = table3.Rows[row_index].Cells[2].AddParagraph();
                tableParagraph11.Format.HorizontalAlignment = HorizontalAlignment.Center;
                // Localised columns are picked by appending Global_Var.UI_Lang to the column name.
                // With UI_Lang "zh-Hans" this reads "物料名称_zh-Hans", so table_AC must have one such
                // column for every UI language in use.
                TextRange TR_acc11 = tableParagraph11.AppendText(rows[i]["物料名称_" + Global_Var.UI_Lang].ToString());
                TR_acc11.CharacterFormat.FontSize = 14;
                TR_acc11.CharacterFormat.FontName = "Arial";

                table3[row_index, 3].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                Paragraph tableParagraph12 = table3.Rows[row_index].Cells[3].AddParagraph(); ;
                start++;
                tableParagraph12.Format.HorizontalAlignment = HorizontalAlignment.Center;
                TextRange TR_acc12 = tableParagraph12.AppendText(rows[i]["描述_" + Global_Var.UI_Lang].ToString());
                TR_acc12.CharacterFormat.FontSize = 14;
                TR_acc12.CharacterFormat.FontName = "Arial";

                // Cells are not filled in column order. The configuration text goes to column 5
                // and the quantity to column 4, and these must line up with the header names taken
                // from gridAccess.
                table3[row_index, 5].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                Paragraph tableParagraph13 = table3.Rows[row_index].Cells[5].AddParagraph();
                start++;
                tableParagraph13.Format.HorizontalAlignment = HorizontalAlignment.Center;
                TextRange TR_acc13 = tableParagraph13.AppendText(rows[i]["配置_" + Global_Var.UI_Lang].ToString());
                TR_acc13.CharacterFormat.FontSize = 14;
                TR_acc13.CharacterFormat.FontName = "Arial";

                table3[row_index, 4].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                Paragraph tableParagraph14 = table3.Rows[row_index].Cells[4].AddParagraph(); ;
                tableParagraph14.Format.HorizontalAlignment = HorizontalAlignment.Center;
                TextRange TR_acc14 = tableParagraph14.AppendText(rows[i]["数量"].ToString());
                TR_acc14.CharacterFormat.FontSize = 14;
                TR_acc14.CharacterFormat.FontName = "Arial";

                table3[row_index, 6].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                Paragraph tableParagraph25 = table3.Rows[row_index].Cells[6].AddParagraph();
                tableParagraph25.Format.HorizontalAlignment = HorizontalAlignment.Center;
                // Image.FromFile throws if the file does not exist, which ends the method before
                // anything is saved. The loaded image is scaled through ResizeImage to 110 by 110
                // before it is placed in the last column.
                Image image = ResizeImage(Image.FromFile(img_path), new Size(110, 110));
                tableParagraph25.AppendPicture(image);
                acc_count++;
                row_index++;
            }

            // When the third character of comp_name is "D" or "J", one fixed extra row is added
            // after the table rows. It has hard-coded code and model texts and uses
            // Images/SV_D.jpg. comp_name must be at least three characters long.
            if (comp_name.Substring(2, 1) == "D" || comp_name.Substring(2, 1) == "J")
            {
                table3.AddRow(false);
                img_path = "Images/SV_D.jpg";
                start = 0;

                table3[row_index, 0].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                Paragraph tableParagraph9 = table3.Rows[row_index].Cells[0].AddParagraph();
                start++;
                tableParagraph9.Format.HorizontalAlignment = HorizontalAlignment.Center;
                TextRange TR_acc9 = tableParagraph9.AppendText("505-0013-03");
                TR_acc9.CharacterFormat.FontSize = 14;
                TR_acc9.CharacterFormat.FontName = "Arial";

                table3[row_index, 1].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                Paragraph tableParagraph10 = table3.Rows[row_index].Cells[1].AddParagraph();
                start++;
                tableParagraph10.Format.HorizontalAlignment = HorizontalAlignment.Center;
                TextRange TR_acc10 = tableParagraph10.AppendText("FDF2D10");
                TR_acc10.CharacterFormat.FontSize = 14;
                TR_acc10.CharacterFormat.FontName = "Arial";

                // Only "zh-Hans" gets the Chinese name, description and configuration texts. Every
                // other UI language gets the English ones.
                if (Global_Var.UI_Lang == "zh-Hans")
                {
                    table3[row_index, 2].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                    Paragraph tableParagraph11 = table3.Rows[row_index].Cells[2].AddParagraph();
                    tableParagraph11.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    TextRange TR_acc11 = tableParagraph11.AppendText("数码电磁阀");
                    TR_acc11.CharacterFormat.FontSize = 14;
                    TR_acc11.CharacterFormat.FontName = "Arial";

                    table3[row_index, 3].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                    Paragraph tableParagraph12 = table3.Rows[row_index].Cells[3].AddParagraph();
                    start++;
                    tableParagraph12.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    TextRange TR_acc12 = tableParagraph12.AppendText("数码卸载阀");
                    TR_acc12.CharacterFormat.FontSize = 14;
                    TR_acc12.CharacterFormat.FontName = "Arial";

                    table3[row_index, 5].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                    Paragraph tableParagraph13 = table3.Rows[row_index].Cells[5].AddParagraph();
                    start++;
                    tableParagraph13.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    TextRange TR_acc13 = tableParagraph13.AppendText("标配");
                    TR_acc13.CharacterFormat.FontSize = 14;
                    TR_acc13.CharacterFormat.FontName = "Arial";
                }
                else
                {
                    table3[row_index, 2].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                    Paragraph tableParagraph11 = table3.Rows[row_index].Cells[2].AddParagraph();
                    tableParagraph11.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    TextRange TR_acc11 = tableParagraph11.AppendText("Modulation SV");
                    TR_acc11.CharacterFormat.FontSize = 14;
                    TR_acc11.CharacterFormat.FontName = "Arial";

                    table3[row_index, 3].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                    Paragraph tableParagraph12 = table3.Rows[row_index].Cells[3].AddParagraph();
                    start++;
                    tableParagraph12.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    TextRange TR_acc12 = tableParagraph12.AppendText("Modulation Valve");
                    TR_acc12.CharacterFormat.FontSize = 14;
                    TR_acc12.CharacterFormat.FontName = "Arial";

                    table3[row_index, 5].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                    Paragraph tableParagraph13 = table3.Rows[row_index].Cells[5].AddParagraph();
                    start++;
                    tableParagraph13.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    TextRange TR_acc13 = tableParagraph13.AppendText("Standard");
                    TR_acc13.CharacterFormat.FontSize = 14;
                    TR_acc13.CharacterFormat.FontName = "Arial";
                }
                    // The quantity of 1 and the picture cell are written after the language
                    // branch, so both languages share them.
                    table3[row_index, 4].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                    Paragraph tableParagraph14 = table3.Rows[row_index].Cells[4].AddParagraph(); ;
                    tableParagraph14.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    TextRange TR_acc14 = tableParagraph14.AppendText("1");
                    TR_acc14.CharacterFormat.FontSize = 14;
                    TR_acc14.CharacterFormat.FontName = "Arial";

                    table3[row_index, 6].CellFormat.VerticalAlignment = VerticalAlignment.Middle; //设置列的垂直对齐方式
                    Paragraph tableParagraph25 = table3.Rows[row_index].Cells[6].AddParagraph();
                    tableParagraph25.Format.HorizontalAlignment = HorizontalAlignment.Center;
                    Image image = ResizeImage(Image.FromFile(img_path), new Size(110, 110));
                    tableParagraph25.AppendPicture(image);
                    acc_count++;
                    row_index++;
            }

            // The style is applied again once every row exists, and the border settings that
            // follow come after it.
            table3.ApplyStyle(DefaultTableStyle.Light_Grid);

            //设置边框
            Borders border = table3.TableFormat.Borders;
            // All six border edges, the outer four plus the inner horizontal and vertical lines,
            // are set to single 1-point lines in rTemplate.GridColor.
            border.Left.BorderType = BorderStyle.Single;
            border.Left.Color = rTemplate.GridColor;
            border.Left.LineWidth = 1;
            border.Right.BorderType = BorderStyle.Single;
            border.Right.Color = rTemplate.GridColor;
            border.Right.LineWidth = 1;
            border.Top.BorderType = BorderStyle.Single;
            border.Top.Color = rTemplate.GridColor;
            border.Top.LineWidth = 1;
            border.Bottom.BorderType = BorderStyle.Single;
            border.Bottom.Color = rTemplate.GridColor;
            border.Bottom.LineWidth = 1;
            border.Horizontal.BorderType = BorderStyle.Single;
            border.Horizontal.Color = rTemplate.GridColor;
            border.Horizontal.LineWidth = 1;
            border.Vertical.BorderType = BorderStyle.Single;
            border.Vertical.Color = rTemplate.GridColor;
            border.Vertical.LineWidth = 1;




            // The bookmark's current content is taken out, the table is appended to it, and the
            // result is written back with ReplaceBookmarkContent. Anything already inside the
            // bookmark therefore stays ahead of the table.
            TextBodyPart body = nav.GetBookmarkContent();
            body.BodyItems.Add(table3);
            // Both output names are fixed, so each run overwrites the acc.docx and acc.pdf from
            // the previous run in the TEMP folder.
            string outfile = Global_Var.LocalApplicationData + @"/TEMP/acc.docx";
            string pdfout = Global_Var.LocalApplicationData + @"/TEMP/acc.pdf";
            nav.ReplaceBookmarkContent(body);
            // The docx is saved and the document closed before Word2Pdf is given that file path.
            doc.SaveToFile(outfile, FileFormat.Docx);

            doc.Close();

            ToPdfParameterList parameters = new ToPdfParameterList();
            //是否嵌入所有字体
            parameters.IsEmbeddedAllFonts = true;
            // The PDF is produced by Word2Pdf from the saved docx file, not from the in-memory
            // document.
            Word2Pdf(outfile, pdfout);
        }
        /// <summary>
        /// Returns false, after showing a message box, when no data row exists for the model,
        /// refrigerant and frequency, or when that row's data code has no rows in table_RT.
        /// Otherwise it adds a title paragraph, the matrix table and a notes paragraph to section
        /// and returns true.
        /// </summary>
        private bool Add_Matrix_Table_Section(Spire.Doc.Section section, string comp_name, string refname, string fre, string volts)
        {
            // The filter needs the model, refrigerant and frequency to match exactly. The first
            // matching row supplies the data code used for both lookups below.
            string str_filter = "产品型号='" + comp_name + "'and 冷媒='" + refname + "'and 频率='" + fre + "'";
            string data_code = "";
            DataRow[] rows = Global_Var.table_TB.Select(str_filter);
            // Both failure paths show the same localised message, prefixed with the model name,
            // and stop before anything is added to section.
            if (rows.Count() <= 0)
            {
                MessageBox.Show(comp_name + Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Content"), Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return false;
            }
            data_code = rows[0]["数据编码"].ToString();
            // Rows in table_RT are checked for the data code only to make sure data exists. The
            // same filter is later passed to Add_Matrix_Table.
            DataRow[] rows_all = Global_Var.table_RT.Select("数据编码='" + data_code + "'");
            if (rows_all.Count() <= 0)
            {
                MessageBox.Show(comp_name + Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Content"), Global_Var.Get_Dictionary_Resource(GetType(), "No_Comp_Data_Tiltle"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                return false;
            }
            string V_OR_L, fullname;
            fullname = comp_name;
            // comp_name must have at least three dash-separated parts, and part1 at least three
            // characters. Otherwise the indexing or Substring below throws.
            string[] parts = comp_name.Split('-');
            string part1 = parts[0];
            string part2 = parts[1];
            string part3 = parts[2];
            // app is the first two characters of part1, and the third character of part1 selects
            // the injection handling. For example, part1 "XFV25" gives app "XF" and type letter
            // "V".
            string app = part1.Substring(0, 2);
            string comp_name2 = part1.Substring(0, 3);
            double max_dts = Convert.ToDouble(rows[0]["最大排温"]);
            data_code = rows[0]["数据编码"].ToString();
            
            string EVItext = Global_Var.Get_Dictionary_Resource(GetType(), "Str_None");
            // With type letter V, the injection text is liquid injection when part3 is "181" or
            // "580" and vapour injection otherwise. Type L is set to liquid injection further
            // down, and any other letter keeps the "none" text.
            if (part1.Substring(2, 1) == "V")
            {
                if (part3 == "181" || part3 == "580")
                    EVItext = Global_Var.Get_Dictionary_Resource(GetType(), "Str_LiqInj");
                else
                    EVItext = Global_Var.Get_Dictionary_Resource(GetType(), "Str_VaporInj");
            }

            // IsEVIMode is reset on every call so that a value from a previously processed model
            // does not remain. It becomes true for type V or J, except when part3 is "181" or
            // "580".
            IsEVIMode = false;
            if (part1.Substring(2, 1) == "V" || part1.Substring(2, 1) == "J")
            {
                IsEVIMode = true;
            }
            if (part3 == "181" || part3 == "580")
                IsEVIMode = false;


            if (part1.Substring(2, 1) == "L")
                EVItext = Global_Var.Get_Dictionary_Resource(GetType(), "Str_LiqInj");

            Paragraph paragraph = section.AddParagraph();
            // The title shows the full model name when the Dormevo radio button is checked, and
            // current_GarnedorName otherwise.
            string productName = Dormevo_conditionRadioButton.Checked ? fullname : current_GarnedorName ;
            TextRange textRange1 = paragraph.AppendText(productName);
            textRange1.CharacterFormat.Bold = true;
            textRange1.CharacterFormat.FontName = "Arial";
            paragraph.AppendBreak(BreakType.LineBreak);
            paragraph.Format.HorizontalAlignment = HorizontalAlignment.Center;

            // Load_Run_Envelope runs with the same model, refrigerant, frequency and data code
            // before the table is added to the section.
            Load_Run_Envelope(comp_name, refname,fre, data_code);
            
            Add_Matrix_Table(section, app, refname, "数据编码='" + data_code + "'");

            string strnote = "";
            // The note depends on the application code and on whether the model is type V with a
            // part3 other than "181" or "580". For XF, XR or XC it is note 4 in that case and note
            // 1 otherwise; for other codes it is note 3 or note 2. For example, "XFV25-A-200" gets
            // note 4.
            if (app == "XF" || app == "XR" || app == "XC")
            {
                if (part1.Substring(2, 1) == "V")
                {
                    if (part3 == "181" || part3 == "580")
                        strnote = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes1");
                    else
                        strnote = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes4");
                }
                else
                    strnote = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes1");
            }
            else
            {
                if (part1.Substring(2, 1) == "V")
                {
                    if (part3 == "181" || part3 == "580")
                        strnote = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes2");
                    else
                        strnote = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes3");
                }
                else
                    strnote = Global_Var.Get_Dictionary_Resource(GetType(), "Str_DataSheetNotes2");
            }

            // The note paragraph is added after the matrix table, so in the section it appears
            // below the table.
            Paragraph paragraph2 = section.AddParagraph();
            TextRange textRange2 = paragraph2.AppendText(strnote);
            textRange2.CharacterFormat.Bold = true;
            textRange2.CharacterFormat.FontName = "Arial";
            paragraph2.AppendBreak(BreakType.LineBreak);
            paragraph2.Format.HorizontalAlignment = HorizontalAlignment.Left;

            return true;
        }
        private void button6_Click(object sender, EventArgs e)
        {
            // The accessory document is always generated for the currently selected model,
            // Sel_Comp_Name.
            Generate_Accessories_Pdf(Sel_Comp_Name);
        }
        private void button6_Click_1(object sender, EventArgs e)
        {
            // Shows 10 formatted with the percent specifier, which multiplies by 100, so the label
            // reads 1,000 percent in the current culture's format.
            toolStripStatusLabel2.Text = 10.ToString("P");
        }
        private void picDiagram_MouseMove(object sender, MouseEventArgs e)
        {
            // Mouse readouts are skipped while the diagram has no positive enthalpy range. The
            // cursor values cur* are read from ph_Diagram.
            if (Global_Var.ph_Diagram.H_Max <= 0) return;
            curEnthalpy.Text = "h=" + Global_Var.ph_Diagram.curH.ToString("0.00");
            curPressure.Text = "p=" + Global_Var.ph_Diagram.curP.ToString("0.000");
            // Enthalpy and pressure are shown even with no refrigerant selected. The other
            // properties are updated only once Sel_Ref_Name is non-empty.
            if (Sel_Ref_Name.Length <= 0)
                return;
            // A quality outside 0 to 1 is shown as N/A instead of a number, so only values in the
            // closed range 0 to 1 are printed.
            if (Global_Var.ph_Diagram.curQ < 0 || Global_Var.ph_Diagram.curQ > 1)
                curQuality.Text = "x=" + "N/A";
            else
                curQuality.Text = "x=" + Global_Var.ph_Diagram.curQ.ToString("0.000");
            curEntropy.Text = "S=" + Global_Var.ph_Diagram.curS.ToString("0.000");
            curSpeVolume.Text = "V=" + Global_Var.ph_Diagram.curV.ToString("0.00000");
            curTemperature.Text = "T=" + Global_Var.ph_Diagram.curT.ToString("0.000");
            currho.Text = "rho=" + Global_Var.ph_Diagram.curD.ToString("0.000");   
        }
        private Label Create_Prop_Label(string text)
        {
            // Creates an empty 16 by 16 transparent label inside picDiagram whose only content is
            // its tooltip. The paint handler later centres such labels on cycle points.
            Label temp_label = new Label();
            temp_label.Text = "";
            temp_label.Width = 16;
            temp_label.Height = 16;
            temp_label.BackColor = Color.Transparent;
            temp_label.Parent = picDiagram;
            temp_label.AutoSize = false;
            temp_label.TextAlign = ContentAlignment.MiddleCenter;
            phtoolTip1.SetToolTip(temp_label, text);
            return temp_label;
        }

        private void picDiagram_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The transform is recomputed from the picture box on every paint, before drawing, so
            // a resized box is drawn with current scaling. If neither model radio button is
            // checked, nothing is drawn.
            Global_Var.ph_Diagram.Update_PH_Transform(picDiagram);
            if(Dormevo_conditionRadioButton.Checked)
               Global_Var.ph_Diagram.Draw_PH_Diagram(g, Common.ModelType.IsDormevo);
            else if(Garnedor_conditionRadioButton.Checked)
                Global_Var.ph_Diagram.Draw_PH_Diagram(g, Common.ModelType.IsGarnedor);
            if(Global_Var.ph_Diagram.WorkCycle.DataX.Count>= 2&& Global_Var.ph_Diagram.NorLabels.Count>=2)
            {
               for(int i=0;i< Global_Var.ph_Diagram.WorkCycle.DataX.Count();i++)
                {
                    // Subtracting 8, half the 16-pixel label size, centres each label on its
                    // point. A point at (200, 150) puts the label at Left 192 and Top 142. The
                    // loop runs over the DataX count, so NorLabels needs at least as many entries
                    // as there are work-cycle points.
                    Global_Var.ph_Diagram.NorLabels[i].Left = Global_Var.ph_Diagram.WorkCycle.DataX[i]-8;
                    Global_Var.ph_Diagram.NorLabels[i].Top = Global_Var.ph_Diagram.WorkCycle.DataY[i]-8;
                }
            }
            if (Global_Var.ph_Diagram.InjCycle.DataX.Count >= 2 && Global_Var.ph_Diagram.InjLabels.Count >= 2)
            {
                // This loop runs over the InjLabels count, so InjCycle must have at least as many
                // points as there are injection labels.
                for (int i = 0; i < Global_Var.ph_Diagram.InjLabels.Count(); i++)
                {
                    Global_Var.ph_Diagram.InjLabels[i].Left = Global_Var.ph_Diagram.InjCycle.DataX[i] - 8;
                    Global_Var.ph_Diagram.InjLabels[i].Top = Global_Var.ph_Diagram.InjCycle.DataY[i] - 8;
                }
            }
        }

        private void phtoolTip1_Popup(object sender, PopupEventArgs e)
        {
            ToolTip tt = (ToolTip)sender;
        }
        public void Update_PH_Diagram()
        {
            // Refresh repaints the box at once, which runs picDiagram_Paint and repositions the
            // point labels.
            picDiagram.Refresh();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            frmPHSetup PHSetup = new frmPHSetup();
            PHSetup.ShowDialog();
            // Visibility settings are reloaded and the diagram redrawn only when the dialog
            // reports IsOK. Cancelling leaves the diagram as it was.
            if (PHSetup.IsOK== true)
            {
                Global_Var.ph_Diagram.Load_PH_Visibility();
                picDiagram.Refresh();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its result has been read.
            PHSetup.Dispose();
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // The view window is reset and the transform rebuilt before the repaint, so the redraw
            // and the mouse readouts use the reset view.
            Global_Var.ph_Diagram.Reset_Window();
            Global_Var.ph_Diagram.Update_PH_Transform(picDiagram);
            picDiagram.Refresh();
        }

        private void picDiagram_MouseHover(object sender, EventArgs e)
        {
            // Hovering over the diagram moves input focus to picDiagram.
            picDiagram.Focus();
        }
    }
}
