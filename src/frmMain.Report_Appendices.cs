/*
 * Builds the appendix parts of a Word report with Spire.Doc and converts finished Word files to
 * PDF with Aspose.Words. The accessories table takes its header texts from the gridAccess grid,
 * its rows from the shared Global_Var.table_AC, and its colours from rTemplate, all held outside
 * these methods. The drawing, schematic and electrical-diagram methods each add a new section
 * holding the first page of a PDF as a picture, so the order in which the caller invokes them sets
 * their order in the document. Paste_Envelope_Chart does not add a section; it replaces the
 * content of a named bookmark that must already exist in the document.
 */
using System.Data;
using System.Drawing;
using System.Linq;

namespace OBVIZA
{
    public partial class frmMain
    {
        //Append Accessories Table
        private void Append_Accessories_Table(Spire.Doc.Document wordDoc, string drawing, string comp_name)
        {
            // Adds a section with a seven-column accessories table, but only when at least one
            // accessory row matches the component; otherwise the document is left untouched.
            string strWhere = "";
            string sSeries = "";
            // The series code comes from the Sel_Comp_Name field, not from comp_name: it is the
            // first three characters of the third '-'-separated part. The name therefore needs at
            // least three parts and a third part of at least three characters, or Split/Substring
            // throws.
            sSeries = Sel_Comp_Name.Split('-')[2].Substring(0, 3);
            // The platform comes from the comp_name argument, so the filter combines two
            // differently sourced values.
            string sProd = Get_Platform_By_Name(comp_name);
            // Both values are wrapped in '%' for a contains-style LIKE match, and single quotes
            // are doubled so that a quote inside a value stays part of the literal in the
            // DataTable.Select expression. For example, a platform O'X becomes '%O''X%'.
            strWhere = "平台名称 like '%" + sProd.Replace("'", "''") + "%' AND 配置代码 like '%" + sSeries.Replace("'", "''") + "%'";
            DataRow[] drs = Global_Var.table_AC.Select(strWhere);
            // Returning here means no section, no title and no table are added. It also means the
            // fixed extra row for D/J components further down is skipped, even when comp_name
            // would qualify.
            if (drs.Count() <= 0)
                return;
            // The table lives in a new section, so it starts on a new page, after whatever
            // sections the caller has already appended.
            Spire.Doc.Section sec = wordDoc.AddSection();
            var titleParagraph = sec.AddParagraph().AppendText("10. Accessories list");
            titleParagraph.CharacterFormat.FontSize = 10;
            titleParagraph.CharacterFormat.Bold = true;
            titleParagraph.CharacterFormat.FontName = "Arial";


            Spire.Doc.Table table;
            int column_index = 0;
            table = sec.AddTable();
            // The table starts with a single row of 7 cells, and row 0 is the header. Data rows
            // are appended later with AddRow(false), which adds a row without copying text from
            // the previous one.
            table.ResetCells(1, 7);
            table.IndentFromLeft = 0;
            table.ApplyStyle(Spire.Doc.Documents.DefaultTableStyle.GridTable1Light_Accent5);
            table.TableFormat.HorizontalAlignment = Spire.Doc.Documents.RowAlignment.Center;
            // The header fill comes from rTemplate.HeaderColor, while the table style applied just
            // above gives the default look.
            table.Rows[0].RowFormat.BackColor = rTemplate.HeaderColor;
            //设置第1列数据
            column_index = 0;
            // Header cells are filled left to right as column_index steps 0 to 6, but the grid
            // columns they read are not in order. Table columns 0..6 take the header text of grid
            // columns 0, 1, 4, 2, 6, 5, 3. The data loop below writes each row into these same
            // positions, so changing one side means changing the other.
            table[0, column_index].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
            Spire.Doc.Documents.Paragraph paragraph_0 = table.Rows[0].Cells[column_index].AddParagraph();
            column_index += 1;
            paragraph_0.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
            var dg1 = paragraph_0.AppendText(gridAccess.Columns[0].HeaderText);
            dg1.CharacterFormat.FontSize = 11;
            dg1.CharacterFormat.Bold = true;
            dg1.CharacterFormat.FontName = "Arial";

            //设置第2列数据
            table[0, column_index].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
            Spire.Doc.Documents.Paragraph paragraph_1 = table.Rows[0].Cells[column_index].AddParagraph();
            column_index += 1;
            paragraph_1.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
            var dg2 = paragraph_1.AppendText(gridAccess.Columns[1].HeaderText);
            dg2.CharacterFormat.FontSize = 11;
            dg2.CharacterFormat.Bold = true;
            dg2.CharacterFormat.FontName = "Arial";

            //设置第5列数据
            table[0, column_index].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
            Spire.Doc.Documents.Paragraph paragraph_5 = table.Rows[0].Cells[column_index].AddParagraph();
            column_index += 1;
            paragraph_5.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
            // Table column 2 takes the header of grid column 4; in each data row cell 2 gets the
            // language-specific name column.
            var dg5 = paragraph_5.AppendText(gridAccess.Columns[4].HeaderText);
            dg5.CharacterFormat.FontSize = 11;
            dg5.CharacterFormat.Bold = true;
            dg5.CharacterFormat.FontName = "Arial";

            //设置第3列数据
            table[0, column_index].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
            Spire.Doc.Documents.Paragraph paragraph_2 = table.Rows[0].Cells[column_index].AddParagraph();
            column_index += 1;
            paragraph_2.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
            var dg3 = paragraph_2.AppendText(gridAccess.Columns[2].HeaderText);
            dg3.CharacterFormat.FontSize = 11;
            dg3.CharacterFormat.Bold = true;
            dg3.CharacterFormat.FontName = "Arial";

            //设置第7列数据
            table[0, column_index].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
            Spire.Doc.Documents.Paragraph paragraph_3 = table.Rows[0].Cells[column_index].AddParagraph();
            column_index += 1;
            paragraph_3.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
            // Table column 4 takes grid column 6's header, and cell 4 of every data row holds the
            // quantity value.
            var dg6 = paragraph_3.AppendText(gridAccess.Columns[6].HeaderText);
            dg6.CharacterFormat.FontSize = 11;
            dg6.CharacterFormat.Bold = true;
            dg6.CharacterFormat.FontName = "Arial";

            //设置第6列数据
            table[0, column_index].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
            Spire.Doc.Documents.Paragraph paragraph_4 = table.Rows[0].Cells[column_index].AddParagraph();
            column_index += 1;
            paragraph_4.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
            var dg4 = paragraph_4.AppendText(gridAccess.Columns[5].HeaderText);
            dg4.CharacterFormat.FontSize = 11;
            dg4.CharacterFormat.Bold = true;
            dg4.CharacterFormat.FontName = "Arial";

            //设置第4列数据
            table[0, column_index].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
            Spire.Doc.Documents.Paragraph paragraph_7 = table.Rows[0].Cells[column_index].AddParagraph();
            column_index += 1;
            paragraph_7.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
            // The last table column takes grid column 3's header, and the data rows put the
            // resized picture in this cell.
            var dg7 = paragraph_7.AppendText(gridAccess.Columns[3].HeaderText);
            dg7.CharacterFormat.FontSize = 11;
            dg7.CharacterFormat.Bold = true;
            dg7.CharacterFormat.FontName = "Arial";

            //设置数据列宽度:
            table.SetColumnWidth(0, 150, Spire.Doc.CellWidthType.Point);
            table.SetColumnWidth(1, 120, Spire.Doc.CellWidthType.Point);
            string sImage;//添加图片
            int i = 0;
            int j = 1;
            // j is the table row being filled and starts at 1 because row 0 is the header. With
            // three matching rows, rows 1 to 3 are filled and j ends at 4, the index the optional
            // extra row then uses.
            for (i = 0; i < drs.Count(); i++)
            {
                table.AddRow(false);
                // The picture path is relative, so it resolves against the process's current
                // directory. Image.FromFile throws FileNotFoundException if the named .jpg is not
                // there, which aborts the whole table.
                sImage = "Images/" + drs[i]["图片名称"].ToString() + ".jpg";
                column_index = 0;

                //设置文本内容
                table[j, 0].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                Spire.Doc.Documents.Paragraph paragraph1 = table.Rows[j].Cells[0].AddParagraph();
                column_index += 1;
                paragraph1.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                var drr1 = paragraph1.AppendText(drs[i]["物料编码"].ToString());
                drr1.CharacterFormat.FontSize = 10;
                drr1.CharacterFormat.FontName = "Arial";

                //设置文本内容
                table[j, 1].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                Spire.Doc.Documents.Paragraph paragraph2 = table.Rows[j].Cells[1].AddParagraph();
                column_index += 1;
                paragraph2.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                var drr2 = paragraph2.AppendText(drs[i]["规格型号"].ToString());
                drr2.CharacterFormat.FontSize = 10;
                drr2.CharacterFormat.FontName = "Arial";

                //设置文本内容
                table[j, 2].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                Spire.Doc.Documents.Paragraph paragraph5 = table.Rows[j].Cells[2].AddParagraph();
                paragraph5.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                // The column name is built from the UI language. For example, UI_Lang "zh-Hans"
                // reads the column suffixed "_zh-Hans". table_AC needs such a column for every
                // language value in use, or the DataRow indexer throws ArgumentException.
                var drr5 = paragraph5.AppendText(drs[i]["物料名称_" + Global_Var.UI_Lang].ToString());
                drr5.CharacterFormat.FontSize = 10;
                drr5.CharacterFormat.FontName = "Arial";

                //设置文本内容
                table[j, 3].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                Spire.Doc.Documents.Paragraph paragraph6 = table.Rows[j].Cells[3].AddParagraph();
                column_index += 1;
                paragraph6.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                var drr6 = paragraph6.AppendText(drs[i]["描述_" + Global_Var.UI_Lang].ToString());
                drr6.CharacterFormat.FontSize = 10;
                drr6.CharacterFormat.FontName = "Arial";

                //设置文本内容
                table[j, 5].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                // Cells are addressed by index, so writing cell 5 before cell 4 has no effect on
                // layout. Cell 5 holds the language-specific configuration column, under grid
                // column 5's header.
                Spire.Doc.Documents.Paragraph paragraph3 = table.Rows[j].Cells[5].AddParagraph();
                column_index += 1;
                paragraph3.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                var drr3 = paragraph3.AppendText(drs[i]["配置_" + Global_Var.UI_Lang].ToString());
                drr3.CharacterFormat.FontSize = 10;
                drr3.CharacterFormat.FontName = "Arial";

                //设置文本内容
                table[j, 4].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                Spire.Doc.Documents.Paragraph paragraph4 = table.Rows[j].Cells[4].AddParagraph();
                paragraph4.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                var drr4 = paragraph4.AppendText(drs[i]["数量"].ToString());
                drr4.CharacterFormat.FontSize = 10;
                drr4.CharacterFormat.FontName = "Arial";

                //设置文本内容
                table[j, 6].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                Spire.Doc.Documents.Paragraph paragraph7 = table.Rows[j].Cells[6].AddParagraph();
                paragraph7.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                // Each picture is scaled to 110×110 before insertion, so every image cell gets the
                // same size.
                Image img = ResizeImage(Image.FromFile(sImage), new Size(110, 110));
                paragraph7.AppendPicture(img);
                column_index += 1;
                j = j + 1;
            }
            //----------2023-1-9 添加调制阀
            if (comp_name.Substring(2, 1) == "D" || comp_name.Substring(2, 1) == "J")
            {
                // Runs only when the third character of comp_name is "D" or "J", so comp_name
                // needs at least three characters. It adds one row with a fixed code, model,
                // quantity and picture rather than data from table_AC.
                table.AddRow(false);
                sImage = "Images/SV_D.jpg";
                column_index = 0;

                //设置文本内容
                table[j, 0].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                Spire.Doc.Documents.Paragraph paragraph1 = table.Rows[j].Cells[0].AddParagraph();
                column_index += 1;
                paragraph1.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                var drr1 = paragraph1.AppendText("505-0013-03");
                drr1.CharacterFormat.FontSize = 10;
                drr1.CharacterFormat.FontName = "Arial";

                //设置文本内容
                table[j, 1].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                Spire.Doc.Documents.Paragraph paragraph2 = table.Rows[j].Cells[1].AddParagraph();
                column_index += 1;
                paragraph2.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                var drr2 = paragraph2.AppendText("FDF2D10");
                drr2.CharacterFormat.FontSize = 10;
                drr2.CharacterFormat.FontName = "Arial";

                //设置文本内容
                if (Global_Var.UI_Lang == "zh-Hans")
                {
                    // Only the exact value "zh-Hans" gets the Chinese texts; any other UI
                    // language, including other Chinese tags, falls to the English texts in the
                    // else branch.
                    table[j, 2].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                    Spire.Doc.Documents.Paragraph paragraph5 = table.Rows[j].Cells[2].AddParagraph();
                    paragraph5.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                    var drr5 = paragraph5.AppendText("数码电磁阀");
                    drr5.CharacterFormat.FontSize = 10;
                    drr5.CharacterFormat.FontName = "Arial";

                    //设置文本内容
                    table[j, 3].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                    Spire.Doc.Documents.Paragraph paragraph6 = table.Rows[j].Cells[3].AddParagraph();
                    column_index += 1;
                    paragraph6.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                    var drr6 = paragraph6.AppendText("数码卸载阀");
                    drr6.CharacterFormat.FontSize = 10;
                    drr6.CharacterFormat.FontName = "Arial";

                    //设置文本内容
                    table[j, 5].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                    Spire.Doc.Documents.Paragraph paragraph3 = table.Rows[j].Cells[5].AddParagraph();
                    column_index += 1;
                    paragraph3.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                    var drr3 = paragraph3.AppendText("标配");
                    drr3.CharacterFormat.FontSize = 10;
                    drr3.CharacterFormat.FontName = "Arial";
                }
                else
                {
                    table[j, 2].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                    Spire.Doc.Documents.Paragraph paragraph5 = table.Rows[j].Cells[2].AddParagraph();
                    paragraph5.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                    var drr5 = paragraph5.AppendText("Modulation SV");
                    drr5.CharacterFormat.FontSize = 10;
                    drr5.CharacterFormat.FontName = "Arial";

                    //设置文本内容
                    table[j, 3].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                    Spire.Doc.Documents.Paragraph paragraph6 = table.Rows[j].Cells[3].AddParagraph();
                    column_index += 1;
                    paragraph6.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                    var drr6 = paragraph6.AppendText("Modulation Valve");
                    drr6.CharacterFormat.FontSize = 10;
                    drr6.CharacterFormat.FontName = "Arial";

                    //设置文本内容
                    table[j, 5].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                    Spire.Doc.Documents.Paragraph paragraph3 = table.Rows[j].Cells[5].AddParagraph();
                    column_index += 1;
                    paragraph3.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                    var drr3 = paragraph3.AppendText("Standard");
                    drr3.CharacterFormat.FontSize = 10;
                    drr3.CharacterFormat.FontName = "Arial";
                }

                //设置文本内容
                table[j, 4].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                Spire.Doc.Documents.Paragraph paragraph4 = table.Rows[j].Cells[4].AddParagraph();
                paragraph4.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                // The quantity for this fixed row is hard-coded to 1.
                var drr4 = paragraph4.AppendText("1");
                drr4.CharacterFormat.FontSize = 10;
                drr4.CharacterFormat.FontName = "Arial";

                //设置文本内容
                table[j, 6].CellFormat.VerticalAlignment = Spire.Doc.Documents.VerticalAlignment.Middle;
                Spire.Doc.Documents.Paragraph paragraph7 = table.Rows[j].Cells[6].AddParagraph();
                paragraph7.Format.HorizontalAlignment = Spire.Doc.Documents.HorizontalAlignment.Center;
                // Like the data rows, this fixed picture file must exist under the relative Images
                // folder, or FromFile throws.
                Image img = ResizeImage(Image.FromFile(sImage), new Size(110, 110));
                paragraph7.AppendPicture(img);
                column_index += 1;
                j = j + 1;
            }
            // All six border kinds, the four outer edges plus the inner horizontal and vertical
            // lines, are set to single 1-width lines in rTemplate.GridColor, so every cell
            // boundary is drawn.
            var borders = table.TableFormat.Borders;
            //四周边线颜色
            borders.Left.BorderType = Spire.Doc.Documents.BorderStyle.Single;
            borders.Left.Color = rTemplate.GridColor;
            borders.Left.LineWidth = 1;
            borders.Right.BorderType = Spire.Doc.Documents.BorderStyle.Single;
            borders.Right.Color = rTemplate.GridColor;
            borders.Right.LineWidth = 1;
            borders.Top.BorderType = Spire.Doc.Documents.BorderStyle.Single;
            borders.Top.Color = rTemplate.GridColor;
            borders.Top.LineWidth = 1;
            borders.Bottom.BorderType = Spire.Doc.Documents.BorderStyle.Single;
            borders.Bottom.Color = rTemplate.GridColor;
            borders.Bottom.LineWidth = 1;
            borders.Horizontal.BorderType = Spire.Doc.Documents.BorderStyle.Single;
            borders.Horizontal.Color = rTemplate.GridColor;
            borders.Horizontal.LineWidth = 1;
            borders.Vertical.BorderType = Spire.Doc.Documents.BorderStyle.Single;
            borders.Vertical.Color = rTemplate.GridColor;
            borders.Vertical.LineWidth = 1;
            //设置表格样式
            table.ApplyStyle(Spire.Doc.Documents.DefaultTableStyle.GridTable1Light_Accent5);
        }

        //Append Drawing
        private void Append_Drawing(Spire.Doc.Document doc, string drawing)
        {
            // Adds a section with a bold title and the first page of the PDF at path drawing,
            // rendered as a picture.
            Spire.Doc.Section sec = doc.AddSection();
            var titleParagraph = sec.AddParagraph();
            //标题
            var text = titleParagraph.AppendText("8.Drawing");
            text.CharacterFormat.FontSize = 10;
            text.CharacterFormat.Bold = true;
            text.CharacterFormat.FontName = "Arial";

            #region "Pdf"
            Spire.Pdf.PdfDocument spireDoc = new Spire.Pdf.PdfDocument();
            //加载PDF文件       
            spireDoc.LoadFromFile(drawing);

            // SaveAsImage(0) renders only page index 0; any further pages of the PDF are ignored.
            // The PDF is closed after rendering, and the returned image is what gets inserted.
            System.Drawing.Image bitmap = spireDoc.SaveAsImage(0);
            spireDoc.Close();
            //添加快
            Spire.Doc.Fields.DocPicture doc_picture = sec.AddParagraph().AppendPicture(bitmap);
            // The picture is turned by 270 degrees and set to a width of 600. The section keeps
            // its default orientation here, unlike the schematic section.
            doc_picture.Rotation = 270;
            doc_picture.Width = 600;
            doc_picture.HorizontalAlignment = Spire.Doc.ShapeHorizontalAlignment.Center;
            doc_picture.VerticalAlignment = Spire.Doc.ShapeVerticalAlignment.Center;
            #endregion
        }

        //Append System_Schematic
        private void Append_System_Schematic(Spire.Doc.Document doc, string drawing)
        {
            // Same steps as Append_Drawing, except that this section is switched to landscape
            // orientation before the title and picture are added.
            Spire.Doc.Section sec = doc.AddSection();
            sec.PageSetup.Orientation = Spire.Doc.Documents.PageOrientation.Landscape;
            var titleParagraph = sec.AddParagraph();
            //标题
            var text = titleParagraph.AppendText("10. System Schematic");
            text.CharacterFormat.FontSize = 10;
            text.CharacterFormat.Bold = true;
            text.CharacterFormat.FontName = "Arial";

            #region "Pdf"
            Spire.Pdf.PdfDocument spireDoc = new Spire.Pdf.PdfDocument();
            //加载PDF文件       
            spireDoc.LoadFromFile(drawing);

            // Only the first page of the schematic PDF is rendered and inserted.
            System.Drawing.Image bitmap = spireDoc.SaveAsImage(0);
            spireDoc.Close();
            //添加快
            Spire.Doc.Fields.DocPicture doc_picture = sec.AddParagraph().AppendPicture(bitmap);
            doc_picture.Rotation = 270;
            doc_picture.Width = 600;
            doc_picture.HorizontalAlignment = Spire.Doc.ShapeHorizontalAlignment.Center;
            doc_picture.VerticalAlignment = Spire.Doc.ShapeVerticalAlignment.Center;
            #endregion
        }

        //Append Electrical_Diagram
        private void Append_Electrical_Diagram(Spire.Doc.Document doc, string drawing)
        {
            // Same steps as Append_Drawing with a different title: first PDF page, rotated 270
            // degrees, width 600, in a new portrait-default section.
            Spire.Doc.Section sec = doc.AddSection();
            var titleParagraph = sec.AddParagraph();
            //标题
            var text = titleParagraph.AppendText("9.Electrical Diagram");
            text.CharacterFormat.FontSize = 10;
            text.CharacterFormat.Bold = true;
            text.CharacterFormat.FontName = "Arial";

            #region "Pdf"
            Spire.Pdf.PdfDocument spireDoc = new Spire.Pdf.PdfDocument();
            //加载PDF文件       
            spireDoc.LoadFromFile(drawing);

            System.Drawing.Image bitmap = spireDoc.SaveAsImage(0);
            spireDoc.Close();
            //添加快
            Spire.Doc.Fields.DocPicture doc_picture = sec.AddParagraph().AppendPicture(bitmap);
            doc_picture.Rotation = 270;
            doc_picture.Width = 600;
            doc_picture.HorizontalAlignment = Spire.Doc.ShapeHorizontalAlignment.Center;
            doc_picture.VerticalAlignment = Spire.Doc.ShapeVerticalAlignment.Center;
            #endregion
        }

        //Paste Envelope Chart
        private void Paste_Envelope_Chart(Spire.Doc.Document doc, double Td)
        {
            // Snapshots the current state of chart1 as a BMP in memory, so the picture shows
            // whatever the chart displays at the moment of the call.
            System.IO.MemoryStream MStream = new System.IO.MemoryStream();
            chart1.SaveImage(MStream, System.Drawing.Imaging.ImageFormat.Bmp);
            // A Bitmap built from a stream needs that stream kept open while the image is used.
            // For this reason MStream is closed only at the end, after the picture has been placed
            // in the document.
            System.Drawing.Image im = new Bitmap(MStream);
            Spire.Doc.Documents.Paragraph paragraph = doc.CreateParagraph();
            Spire.Doc.Fields.DocPicture picture = paragraph.AppendPicture(im);
            // The picture is scaled to a width of 400 and centred; the paragraph is created
            // detached and only enters the document through the bookmark replacement below.
            picture.Width = 400;
            picture.HorizontalAlignment = Spire.Doc.ShapeHorizontalAlignment.Center;
            picture.VerticalAlignment = Spire.Doc.ShapeVerticalAlignment.Center;

            // The bookmark name must match one already in the template. ReplaceBookmarkContent
            // then swaps whatever lies inside that bookmark for the body part built here, in
            // order: the chart paragraph, then the text paragraph.
            Spire.Doc.Documents.BookmarksNavigator bm = new Spire.Doc.Documents.BookmarksNavigator(doc);
            bm.MoveToBookmark("运行范围");
            Spire.Doc.Documents.TextBodyPart bookmarkBody = new Spire.Doc.Documents.TextBodyPart(doc);
            bookmarkBody.BodyItems.Add(paragraph);

            Spire.Doc.Documents.Paragraph paragraph1 = doc.CreateParagraph();
            // The sentence joins two resource strings with Td and Td minus 40, then ends with
            // "℃.". For Td = 130 the numbers shown are 130 and 90; for Td = 125.5 they are 125.5
            // and 85.5. ToString uses the current culture, so the decimal separator follows the
            // machine's settings.
            string str = Global_Var.Get_Dictionary_Resource(GetType(), "Str_Td_Protect") + Td.ToString() +
                (Global_Var.Get_Dictionary_Resource(GetType(), "Str_Td_Recover")) +
                (Td - 40).ToString() + "℃.";
            paragraph1.AppendText(str);
            bookmarkBody.BodyItems.Add(paragraph1);
            bm.ReplaceBookmarkContent(bookmarkBody);
            MStream.Close();
        }

        private void MSWord2Pdf(string wordname, string pdfname)
        {
        }
        private void AsposeWord2Pdf(string wordname, string pdfname)
        {
            //Fix Font Issue:
            Aspose.Words.Document doc = new Aspose.Words.Document(wordname);
            // The per-user font folder under LocalApplicationData, with a trailing backslash, is
            // added as an extra font source. Fonts installed only for the current Windows user can
            // then be found during conversion.
            string Path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft\Windows\Fonts\";
            // The existing default sources are copied first, so the new folder is added to them
            // rather than replacing them. With scanSubfolders true, fonts in subfolders of that
            // path are found too.
            System.Collections.ArrayList FontSources = new System.Collections.ArrayList(Aspose.Words.Fonts.FontSettings.DefaultInstance.GetFontsSources());
            Aspose.Words.Fonts.FolderFontSource fsource = new Aspose.Words.Fonts.FolderFontSource(Path, true);
            FontSources.Add(fsource);
            Aspose.Words.Fonts.FontSourceBase[] FontSourcesArray = (Aspose.Words.Fonts.FontSourceBase[])FontSources.ToArray(typeof(Aspose.Words.Fonts.FontSourceBase));
            // This changes the process-wide DefaultInstance, so it affects every later Aspose
            // save. Each call appends the folder again to whatever list is already set. It must
            // happen before Save, which is where fonts are looked up for the PDF layout.
            Aspose.Words.Fonts.FontSettings.DefaultInstance.SetFontsSources(FontSourcesArray);
            Aspose.Words.Saving.PdfSaveOptions pso = new Aspose.Words.Saving.PdfSaveOptions();
            // With EmbedFullFonts false, only the glyphs the document uses are embedded, which
            // keeps the PDF smaller than embedding whole font files.
            pso.EmbedFullFonts = false;
            doc.Save(pdfname, pso);
        }
        private void Word2Pdf(string wordname, string pdfname)
        {
            // All Word-to-PDF conversion in this class goes through the Aspose path, so font
            // handling follows the settings made in AsposeWord2Pdf.
            AsposeWord2Pdf(wordname, pdfname);
        }
        private void Rated_Performance(string comp_name, string refname, string fre, string volts)
        {
        }
    }
}
