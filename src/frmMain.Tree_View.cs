/*
 * Drives the main form's four product trees and its result export. Owner-draw handlers paint a
 * gray descendant count beside branch nodes, and a blue 匹数 value beside leaves whose parent is
 * expanded. That value comes from table_TB or joinGarnedorModelDataTable, depending on
 * Dormevo_conditionRadioButton. Right-click handlers store the tree index, node level, text and
 * node in shared fields, which meuTechReport must read afterwards to build a DataTable.Select
 * filter for drs_Report before calling Export_Report_Batch. button5_Click_1 writes the
 * dataCompressor list and the current condition inputs to a Spire.Xls workbook. The remaining
 * helpers resolve table_TB rows to table_RT rows through 数据编码, read a two-line grid file, and
 * compute one rated-condition result through Global_Var.
 */
using PresentationControls;
using MPFitLib;
using Spire.Xls;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;
using static OBVIZA.Global_Var;
using System.Windows.Forms.DataVisualization.Charting;
using static System.Net.Mime.MediaTypeNames;
using DataTable = System.Data.DataTable;
using ListViewItem = System.Windows.Forms.ListViewItem;
using System.Data.SqlClient;
using Spire.Xls.Core;
using Spire.Xls.Core.Spreadsheet;
using PdfiumViewer;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Index 1 to 4 of the tree last right-clicked on a node, set by the MouseDown handlers. It
        /// stays 0 until the first such click, and then no level-0 case in meuTechReport matches.
        /// </summary>
        public int Sel_TreeView_Index = 0;
        /// <summary>
        /// Depth of that node, with 0 for a root. meuTechReport builds a filter only for levels 0
        /// and 1.
        /// </summary>
        public int Sel_Node_Level = 0;
        /// <summary>
        /// Kept so meuTechReport can read the parent's text for a level-1 node.
        /// </summary>
        public TreeNode Sel_Node_Current = null;

        private TreeView treeView2;
        private TreeView treeView3;
        private TreeView treeView4;
        private CheckBoxComboBox comPowerSource;
        private CheckBoxComboBox comApplication;
        private CheckBoxComboBox comRefrigerant;
        /// <summary>
        /// textBox2 to textBox5 supply the values written to B5, B4, B3 and B2 of the export, next
        /// to the Sub. Cooling, Super. Heat, Cond. Temp and Evap. Temp labels.
        /// </summary>
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TreeView treeView1;
        /// <summary>
        /// Source of the export: its column headers become sheet row 9, and each item becomes one
        /// row below that.
        /// </summary>
        private ListView dataCompressor;
        /// <summary>
        /// Chooses whether E5 of the export is labelled with the cooling or the heating capacity
        /// string.
        /// </summary>
        private RadioButton radioButton1;
        private TextBox textBox1;
        private ContextMenuStrip contextMenuStrip1;
        /// <summary>
        /// When checked, the DrawNode handlers look leaves up by 产品型号 in table_TB; otherwise they
        /// look them up by BRAND in joinGarnedorModelDataTable.
        /// </summary>
        private RadioButton Dormevo_conditionRadioButton;

        /// <summary>
        /// Rows picked by meuTechReport for the batch export, replaced on every menu click.
        /// </summary>
        public DataRow[] drs_Report;
        /// <summary>
        /// Set by Check_Data_01 from the model code and passed to Cal_Single_Condition; it keeps
        /// the last computed value between calls.
        /// </summary>
        public bool IsEVIMode = false;

        #region Draw

        /// <summary>
        /// Owner-draw handler for treeView1. It draws an annotation right of each label, then
        /// paints selected nodes itself and leaves every other node to default drawing.
        /// </summary>
        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Style the item

            Rectangle r = new Rectangle(e.Node.Bounds.Left, e.Node.Bounds.Top + 4, e.Node.Bounds.Width + 10, e.Node.Bounds.Height);

            // GetNodeCount(true) counts descendants at every depth. For example, a root with 3
            // children that each hold 4 leaves shows (15).
            if (e.Node.GetNodeCount(true) > 0)
            {
                // In this tree only branch nodes are widened, so leaf values land 4 pixels further
                // left than in the other trees. Placement uses just r.Right and r.Top.
                r.Width = r.Width + 4;
                r.Height = r.Height - 4;
                using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"({e.Node.GetNodeCount(true)})", font, Brushes.Gray, r.Right + 5, r.Top - 2);
            }
            else
            {
                // Leaves get a value only while their parent is expanded.
                if (e.Node.Parent.IsExpanded)
                {
                    if (Dormevo_conditionRadioButton.Checked)
                    {
                        // The node text must equal 产品型号 exactly. Only the first matching row's 匹数
                        // is drawn, and nothing is drawn when no row matches.
                        string sel_cond = "产品型号='" + e.Node.Text + "'";
                        DataRow[] dr_models = table_TB.Select(sel_cond);
                        if (dr_models.Count() > 0)
                        {
                            using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"{dr_models[0]["匹数"]}", font, Brushes.Blue, r.Right + 5, r.Top - 2);
                        }

                    }
                    else
                    {
                        // The other mode matches the node text against BRAND in the joined model
                        // table.
                        string sel_cond = "BRAND='" + e.Node.Text + "'";
                        DataRow[] dr_models = joinGarnedorModelDataTable.Select(sel_cond);
                        if (dr_models.Count() > 0)
                        {
                            using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"{dr_models[0]["匹数"]}", font, Brushes.Blue, r.Right + 5, r.Top - 2);
                        }
                    }
                }
                     
            }


            // If the node is selected, draw the background

            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                // Selected nodes are painted here as white text on dark blue over the whole
                // bounds, after the annotation has already been drawn.
                e.Graphics.FillRectangle(Brushes.DarkBlue, e.Bounds);
                e.Graphics.DrawString(e.Node.Text, treeView1.Font, Brushes.White, e.Bounds.Location);
            }
            else
            {
                // Non-selected nodes are drawn by the control itself once the handler returns.
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Same scheme as treeView1_DrawNode, but r is widened for every node. Counts and leaf
        /// values therefore both start at Left + Width + 19 (10 + 4 + 5).
        /// </summary>
        private void treeView4_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Style the item

            Rectangle r = new Rectangle(e.Node.Bounds.Left, e.Node.Bounds.Top + 4, e.Node.Bounds.Width + 10, e.Node.Bounds.Height);

            r.Width = r.Width + 4;
            r.Height = r.Height - 4;



            if (e.Node.GetNodeCount(true) > 0)
            {
                using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"({e.Node.GetNodeCount(true)})", font, Brushes.Gray, r.Right + 5, r.Top - 2);
            }
            else
            {
             
                if (e.Node.Parent.IsExpanded)
                {
                    if (Dormevo_conditionRadioButton.Checked)
                    {
                        string sel_cond = "产品型号='" + e.Node.Text + "'";
                        DataRow[] dr_models = table_TB.Select(sel_cond);
                        if (dr_models.Count() > 0)
                        {
                            using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"{dr_models[0]["匹数"]}", font, Brushes.Blue, r.Right + 5, r.Top - 2);
                        }

                    }
                    else
                    {
                        string sel_cond = "BRAND='" + e.Node.Text + "'";
                        DataRow[] dr_models = joinGarnedorModelDataTable.Select(sel_cond);
                        if (dr_models.Count() > 0)
                        {
                            using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"{dr_models[0]["匹数"]}", font, Brushes.Blue, r.Right + 5, r.Top - 2);
                        }
                    }
                }
                     
            }


            // If the node is selected, draw the background

            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                e.Graphics.FillRectangle(Brushes.DarkBlue, e.Bounds);
                e.Graphics.DrawString(e.Node.Text, treeView4.Font, Brushes.White, e.Bounds.Location);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Variant for labels that may contain a carriage return; it shortens the width used to
        /// place the annotation for those labels.
        /// </summary>
        private void treeView3_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Style the item
            int dif = 0;
            if (!String.IsNullOrEmpty(e.Node.Text))
            {
                // A label containing "\r" uses its width minus 87 before padding. For example,
                // Bounds.Width 200 gives dif 113 and r.Width 127, so the annotation starts at Left
                // + 132 instead of Left + 219.
                if (e.Node.Text.Contains("\r"))
                {
                    dif = e.Node.Bounds.Width - 87;
                }
                else
                {
                    dif = e.Node.Bounds.Width;
                }
            }
            else
            {
                dif = e.Node.Bounds.Width;
            }

            Rectangle r = new Rectangle(e.Node.Bounds.Left, e.Node.Bounds.Top + 4, dif + 10, e.Node.Bounds.Height);

            r.Width = r.Width + 4;
            r.Height = r.Height - 4;



            if (e.Node.GetNodeCount(true) > 0)
            {
                using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"({e.Node.GetNodeCount(true)})", font, Brushes.Gray, r.Right + 5, r.Top - 2);
            }
            else
            {
               
                // Leaf annotations follow the same expanded-parent rule as the other trees.
                if (e.Node.Parent.IsExpanded)
                {
                    if (Dormevo_conditionRadioButton.Checked)
                    {
                        string sel_cond = "产品型号='" + e.Node.Text + "'";
                        DataRow[] dr_models = table_TB.Select(sel_cond);
                        if (dr_models.Count() > 0)
                        {
                            using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"{dr_models[0]["匹数"]}", font, Brushes.Blue, r.Right + 5, r.Top - 2);
                        }

                    }
                    else
                    {
                        // Only this tree trims the node text before matching BRAND, so surrounding
                        // whitespace in a label still finds its row.
                        string sel_cond = "BRAND='" + e.Node.Text.Trim() + "'";
                        DataRow[] dr_models = joinGarnedorModelDataTable.Select(sel_cond);
                        if (dr_models.Count() > 0)
                        {
                            using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"{dr_models[0]["匹数"]}", font, Brushes.Blue, r.Right + 5, r.Top - 2);
                        }
                    }
                }
                     
            }


            // If the node is selected, draw the background

            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                e.Graphics.FillRectangle(Brushes.DarkBlue, e.Bounds);
                e.Graphics.DrawString(e.Node.Text, treeView3.Font, Brushes.White, e.Bounds.Location);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Same drawing rules as treeView4_DrawNode, applied to treeView2 and using its font for
        /// selected nodes.
        /// </summary>
        private void treeView2_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Style the item

            Rectangle r = new Rectangle(e.Node.Bounds.Left, e.Node.Bounds.Top + 4, e.Node.Bounds.Width + 10, e.Node.Bounds.Height);

            r.Width = r.Width + 4;
            r.Height = r.Height - 4;


            if (e.Node.GetNodeCount(true) > 0)
            {
                using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"({e.Node.GetNodeCount(true)})", font, Brushes.Gray, r.Right + 5, r.Top - 2);
            }
            else
            {
       
                if (e.Node.Parent.IsExpanded)
                {
                    if (Dormevo_conditionRadioButton.Checked)
                    {
                        string sel_cond = "产品型号='" + e.Node.Text + "'";
                        DataRow[] dr_models = table_TB.Select(sel_cond);
                        if (dr_models.Count() > 0)
                        {
                            using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"{dr_models[0]["匹数"]}", font, Brushes.Blue, r.Right + 5, r.Top - 2);
                        }

                    }
                    else
                    {
                        string sel_cond = "BRAND='" + e.Node.Text + "'";
                        DataRow[] dr_models = joinGarnedorModelDataTable.Select(sel_cond);
                        if (dr_models.Count() > 0)
                        {
                            using (Font font = new Font("Arial", 8)) e.Graphics.DrawString($"{dr_models[0]["匹数"]}", font, Brushes.Blue, r.Right + 5, r.Top - 2);
                        }
                    }
                }
                     
            }


            // If the node is selected, draw the background

            if ((e.State & TreeNodeStates.Selected) == TreeNodeStates.Selected)
            {
                e.Graphics.FillRectangle(Brushes.DarkBlue, e.Bounds);
                e.Graphics.DrawString(e.Node.Text, treeView2.Font, Brushes.White, e.Bounds.Location);
            }
            else
            {
                e.DrawDefault = true;
            }
        }
        #endregion

        #region Help
        /// <summary>
        /// Shows the about box modally; the call returns when it is closed.
        /// </summary>
        private void 关于ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox b = new AboutBox();
            b.ShowDialog();
        }
        /// <summary>
        /// Exports the result list to one sheet. Row 1 holds a merged title, rows 2 to 5 the search
        /// conditions, row 9 the headers and row 10 onward one row per list item; the file is then
        /// saved in the format picked by extension.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel|*.xlsx|Excel97-2003|*.xls|Pdf|*.pdf";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // Cancel ends the export. A name with no extension also returns, and any extension
            // other than .xls, .xlsx or .pdf reaches the switch below without saving anything.
            if (saveFileDialog.ShowDialog() == DialogResult.Cancel) return;
            string filename = saveFileDialog.FileName;
            string fileExt = System.IO.Path.GetExtension(filename);
            if (String.IsNullOrEmpty(fileExt))
            {
                return;
            }

            //加载EXCEL并获取工作表
            Workbook workbook = new Workbook(); //实例化一个对象Workbook
            workbook.CreateEmptySheets(1); //Workbook对象创建空白工作表
            Worksheet sheet1 = workbook.Worksheets[0]; //定义了一个Sheet1工作表并赋值为创建的空白工作表
            sheet1.Name = "Compressor_List";
            // The column count comes from the first item's SubItems, which include the item text.
            // With no items the method returns before anything is written or saved.
            int iLastCell = dataCompressor.Items.Count > 0 ? dataCompressor.Items[0].SubItems.Count : 0;
            int iLastRow = dataCompressor.Items.Count;
            // ir starts at 1 so the header loop writes row ir + 8 = 9. ic counts columns from 1.
            int ir = 1;
            int ic = 0;
            if (iLastRow == 0)
            {
                return;
            }

            string Cells;
            // Merges row 1 across columns 1 to iLastCell; the range string joins Getzm results
            // with the row number.
            Cells = Global_Var.Getzm(1) + "1" + ":" + Global_Var.Getzm(iLastCell) + "1";
            sheet1.Range[Cells].Merge();
            sheet1.Range["A1"].Text = "Compressor Research Result";
            sheet1.Range["A1"].Style.Font.Size = 24;
            sheet1.Range["A1"].Style.Font.IsBold = true;
            sheet1.Range["A1"].Style.HorizontalAlignment = HorizontalAlignType.Center;
            sheet1.Range["A1"].Style.VerticalAlignment = VerticalAlignType.Center;

            //Xls_Report
            foreach (System.Windows.Forms.ColumnHeader column in dataCompressor.Columns)
            {
                // After this loop ic equals the number of list columns, and the row-9 styling
                // below uses that value.
                ic++;
                sheet1.Range[ir + 8, ic].Text = column.Text;
            }

            //write conditions
            sheet1.Range["A2"].Text = "Evap. Temp";
            sheet1.Range["A2"].Style.Font.Size = 14;
            sheet1.Range["A2"].Style.Font.IsBold = true;

            sheet1.Range["A3"].Text = "Cond. Temp";
            sheet1.Range["A3"].Style.Font.Size = 14;
            sheet1.Range["A3"].Style.Font.IsBold = true;

            sheet1.Range["A4"].Text = "Super. Heat";
            sheet1.Range["A4"].Style.Font.Size = 14;
            sheet1.Range["A4"].Style.Font.IsBold = true;

            sheet1.Range["A5"].Text = "Sub. Cooling";
            sheet1.Range["A5"].Style.Font.Size = 14;
            sheet1.Range["A5"].Style.Font.IsBold = true;

            sheet1.Range["E2"].Text = "电制";
            sheet1.Range["E2"].Style.Font.Size = 14;
            sheet1.Range["E2"].Style.Font.IsBold = true;

            sheet1.Range["E3"].Text = "冷媒";
            sheet1.Range["E3"].Style.Font.Size = 14;
            sheet1.Range["E3"].Style.Font.IsBold = true;

            sheet1.Range["E4"].Text = "应用";
            sheet1.Range["E4"].Style.Font.Size = 14;
            sheet1.Range["E4"].Style.Font.IsBold = true;

            // The E5 label names cooling or heating capacity with the current power units, and its
            // value in F5 comes from textBox1.
            if (radioButton1.Checked == true)
            {

                sheet1.Range["E5"].Text = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Cooling_Cap") + "(" + Global_Var.Units_Power + ")";
                sheet1.Range["E5"].Style.Font.Size = 14;
                sheet1.Range["E5"].Style.Font.IsBold = true;
            }

            else
            {
                sheet1.Range["E5"].Text = Global_Var.Get_Dictionary_Resource(this.GetType(), "Str_Heating_Cap") + "(" + Global_Var.Units_Power + ")";
                sheet1.Range["E5"].Style.Font.Size = 14;
                sheet1.Range["E5"].Style.Font.IsBold = true;
            }

            sheet1.Range["B2"].Text = this.textBox5.Text;
            sheet1.Range["B2"].Style.Font.Size = 12;
            sheet1.Range["B2"].Style.Font.IsBold = true;

            sheet1.Range["B3"].Text = this.textBox4.Text;
            sheet1.Range["B3"].Style.Font.Size = 12;
            sheet1.Range["B3"].Style.Font.IsBold = true;

            sheet1.Range["B4"].Text = this.textBox3.Text;
            sheet1.Range["B4"].Style.Font.Size = 12;
            sheet1.Range["B4"].Style.Font.IsBold = true;

            sheet1.Range["B5"].Text = this.textBox2.Text;
            sheet1.Range["B5"].Style.Font.Size = 12;
            sheet1.Range["B5"].Style.Font.IsBold = true;

            sheet1.Range["F2"].Text = this.comPowerSource.Text;
            sheet1.Range["F2"].Style.Font.Size = 12;
            sheet1.Range["F2"].Style.Font.IsBold = true;

            sheet1.Range["F3"].Text = this.comRefrigerant.Text;
            sheet1.Range["F3"].Style.Font.Size = 12;
            sheet1.Range["F3"].Style.Font.IsBold = true;

            sheet1.Range["F4"].Text = this.comApplication.Text;
            sheet1.Range["F4"].Style.Font.Size = 12;
            sheet1.Range["F4"].Style.Font.IsBold = true;

            sheet1.Range["F5"].Text = this.textBox1.Text;
            sheet1.Range["F5"].Style.Font.Size = 12;
            sheet1.Range["F5"].Style.Font.IsBold = true;

            // Rows 2 to 5 of column C show the current temperature unit next to each temperature
            // value.
            sheet1.Range["C2"].Text = "°" + Global_Var.Units_Temp;
            sheet1.Range["C2"].Style.Font.Size = 12;
            sheet1.Range["C2"].Style.Font.IsBold = true;

            sheet1.Range["C3"].Text = "°" + Global_Var.Units_Temp;
            sheet1.Range["C3"].Style.Font.Size = 12;
            sheet1.Range["C3"].Style.Font.IsBold = true;

            sheet1.Range["C4"].Text = "°" + Global_Var.Units_Temp;
            sheet1.Range["C4"].Style.Font.Size = 12;
            sheet1.Range["C4"].Style.Font.IsBold = true;

            sheet1.Range["C5"].Text = "°" + Global_Var.Units_Temp;
            sheet1.Range["C5"].Style.Font.Size = 12;
            sheet1.Range["C5"].Style.Font.IsBold = true;

            // Header styling spans columns 1 through ic, the header count from the loop above.
            Cells = Global_Var.Getzm(1) + "9" + ":" + Global_Var.Getzm(ic) + "9";
            sheet1.Range[Cells].Style.Font.Size = 14;
            sheet1.Range[Cells].Style.Font.IsBold = true;
            sheet1.Range[Cells].Style.HorizontalAlignment = HorizontalAlignType.Center;

            ir = 2;
            // List item k (0-based) goes to sheet row k + 10, because ir runs from 2 and the cell
            // row is ir + 8. Column 1 gets the item text, and column c (c ≥ 2) gets SubItems[c -
            // 1]. For example, item 0 in a 4-column list fills row 10, columns 1 to 4.
            for (; ir < dataCompressor.Items.Count + 2; ir++)
            {
                sheet1.Range[ir + 8, 1].Text = dataCompressor.Items[ir - 2].Text.ToString();
                ic = 2;
                for (; ic <= dataCompressor.Columns.Count; ic++)
                {
                    sheet1.Range[ir + 8, ic].Value = dataCompressor.Items[ir - 2].SubItems[ic - 1].Text;
                }
            }

            //设置对齐方式
            Cells = Global_Var.Getzm(1) + "1" + ":" + Global_Var.Getzm(ic) + (iLastRow + 9).ToString();
            // Cells, built from ic after the data loop (Columns.Count + 1 when there are two or
            // more columns), covers rows 1 to iLastRow + 9, from the title down to the last data
            // row.
            sheet1.Range[Cells].Style.HorizontalAlignment = HorizontalAlignType.Center;
            sheet1.Range[Cells].Style.VerticalAlignment = VerticalAlignType.Center;

            // Column widths and row heights are fitted after all text and fonts are set, so they
            // follow the final content.
            sheet1.Range[Cells].AutoFitColumns();
            sheet1.Range[Cells].AutoFitRows();

            // Page setup scales the sheet to a single page both ways.
            sheet1.PageSetup.FitToPagesTall = 1;
            sheet1.PageSetup.FitToPagesWide = 1;

            // The string switch is case-sensitive, so an extension such as ".XLSX" matches no case
            // and nothing is written.
            switch (fileExt)
            {
                case ".xls":
                    //Excel 97-2003文件
                    workbook.SaveToFile(filename, ExcelVersion.Version97to2003);
                    break;
                case ".xlsx":
                    //Excel 2010文件
                    workbook.SaveToFile(filename, ExcelVersion.Version2010);
                    break;
                case ".pdf":
                    //PDF文件
                    workbook.SaveToFile(filename, FileFormat.PDF);
                    break;
            }
        }
        #endregion

        #region treeView
        /// <summary>
        /// On right-click over a node, records tree 4 with the node's level, text and reference for
        /// meuTechReport, and attaches contextMenuStrip1 to that node. A click on empty space keeps
        /// the previous selection.
        /// </summary>
        private void treeView4_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);
                TreeNode n = treeView4.GetNodeAt(p);
                if (n != null)
                {
                    Sel_TreeView_Index = 4;
                    n.ContextMenuStrip = contextMenuStrip1;
                    Sel_Node_Level = n.Level;
                    Sel_Node_Name = n.Text.ToString();
                    Sel_Node_Current = n;
                }
            }
        }
        /// <summary>
        /// Same as treeView4_MouseDown, recording tree index 2.
        /// </summary>
        private void treeView2_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);
                TreeNode n = treeView2.GetNodeAt(p);
                if (n != null)
                {
                    Sel_TreeView_Index = 2;
                    n.ContextMenuStrip = contextMenuStrip1;
                    Sel_Node_Level = n.Level;
                    Sel_Node_Name = n.Text.ToString();
                    Sel_Node_Current = n;
                }
            }
        }
        /// <summary>
        /// Same as treeView4_MouseDown, recording tree index 3.
        /// </summary>
        private void treeView3_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);
                TreeNode n = treeView3.GetNodeAt(p);
                if (n != null)
                {
                    Sel_TreeView_Index = 3;
                    n.ContextMenuStrip = contextMenuStrip1;
                    Sel_Node_Level = n.Level;
                    Sel_Node_Name = n.Text.ToString();
                    Sel_Node_Current = n;
                }
            }
        }
        /// <summary>
        /// Same as treeView4_MouseDown, recording tree index 1.
        /// </summary>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Point p = new Point(e.X, e.Y);
                TreeNode n = treeView1.GetNodeAt(p);
                if (n != null)
                {
                    Sel_TreeView_Index = 1;
                    n.ContextMenuStrip = contextMenuStrip1;
                    Sel_Node_Level = n.Level;
                    Sel_Node_Name = n.Text.ToString();
                    Sel_Node_Current = n;
                }
            }
        }
        #endregion

        //批量导出报表
        private void meuTechReport(object sender, EventArgs e)
        {
            //根据当前的条件设置sel_cond
            string sel_cond = "";
            string level2_str = "";
            // Root nodes filter table_TB by a property tied to the tree they belong to. A
            // right-click handler must already have set the Sel_ fields.
            if (Sel_Node_Level == 0)
            {
                switch (Sel_TreeView_Index)
                {
                    case 1:
                        {
                            // treeView1 roots take the first three characters of the name (so the
                            // name needs at least three). Four prefixes are replaced by fixed
                            // strings, and the result is matched anywhere in 平台名称. For example, a
                            // name starting "Pea" gives 平台名称 like '%190%'.
                            string platform = Sel_Node_Name.Substring(0, 3);
                            if (Sel_Node_Name.Substring(0, 3) == "Neu") platform = "150";
                            if (Sel_Node_Name.Substring(0, 3) == "Nov") platform = "163";
                            if (Sel_Node_Name.Substring(0, 3) == "Pea") platform = "190";
                            if (Sel_Node_Name.Substring(0, 3) == "Pri") platform = "238";
                            sel_cond = "平台名称 like '%" + platform + "%'";
                        }
                        break;
                    case 2:
                        {
                            // treeView2 roots match their first two characters inside 产品型号.
                            // treeView3 and treeView4 roots match the whole name inside 电制 and 冷媒.
                            sel_cond = "产品型号 like '%" + Sel_Node_Name.Substring(0, 2) + "%'";
                        }
                        break;
                    case 3:
                        {
                            sel_cond = "电制 like '%" + Sel_Node_Name + "%'";
                        }
                        break;
                    case 4:
                        {
                            sel_cond = "冷媒 like '%" + Sel_Node_Name + "%'";
                        }
                        break;
                }
            }
            if (Sel_Node_Level == 1)
            {
                // Level-1 nodes need an exact 产品型号 match. In treeView4 the parent's text must also
                // appear in 冷媒, so the same model under two refrigerant roots gives different
                // rows.
                sel_cond = "产品型号='" + Sel_Node_Name + "'";
                level2_str = Sel_Node_Current.Parent.Text;

                switch (Sel_TreeView_Index)
                {
                    case 4:
                        {
                            sel_cond += " and 冷媒 like '%" + level2_str + "%'";
                        }
                        break;
                }
            }
            // An empty sel_cond (level 2 or deeper, or no tree recorded yet) makes Select return
            // every row of table_TB. drs_Report must be filled before Export_Report_Batch runs.
            drs_Report = table_TB.Select(sel_cond);
            Export_Report_Batch();
        }

        //获取Grid_File的相对路径
        private string Get_Grid_File(string comp_name, string refname, string fre, string volts)
        {
            //回溯出grid file
            string sel_filter = "产品型号='" + comp_name + "'and 冷媒 like'%" + refname + "%'and 频率='" + fre + "'";
            // First step: the first table_TB row with this model, a 冷媒 containing refname and this
            // 频率 supplies 数据编码. No match gives "".
            DataRow[] dr_TB = table_TB.Select(sel_filter);
            if (dr_TB.Count() <= 0) return "";
            string code = dr_TB[0]["数据编码"].ToString();
            sel_filter = "数据编码='" + code + "'";
            DataRow[] dr_coef = table_RT.Select(sel_filter);
            // Second step: 数据编码 must match exactly one table_RT row, whose 运行范围 is returned. Zero
            // or several matches both give "".
            if (dr_coef.Count() <= 0) return "";
            if (dr_coef.Count() > 1) return "";
            return dr_coef[0]["运行范围"].ToString();
        }
        //读取任意Grid_File的Evast_Temp和Cond_Temp
        private void Get_Grid_Table(string filename, out double[] ET, out double[] CT)
        {
            FileInfo file = new FileInfo(filename);
            using (StreamReader sr = file.OpenText())
            {
                string str_line;
                if ((str_line = sr.ReadLine()) != null)
                {
                    string[] ET_str = str_line.Split(',');
                    ET = new double[ET_str.Count()];
                    for (int i = 0; i < ET_str.Count(); i++) ET[i] = Convert.ToDouble(ET_str[i]);
                    str_line = sr.ReadLine();
                    string[] CT_str = str_line.Split(',');
                    CT = new double[CT_str.Count()];
                    for (int i = 0; i < CT_str.Count(); i++) CT[i] = Convert.ToDouble(CT_str[i]);
                    return;
                }
                // Out parameters must be set on every path, so an empty file yields two
                // zero-length arrays.
                ET = new double[0];
                CT = new double[0];
            }
        }

        //根据压缩机的查询条件搜索压缩机的制冷量、功率等各个参数
        private void Check_Data_01(string comp_name, string refname, string fre, string volts, out double pwr, out double cap, out double amps, out double moc, out double lra)
        {
            string sel_filter = "产品型号='" + comp_name + "'and 冷媒 like'%" + refname + "%'and 频率='" + fre + "'";
            // All outputs start at -1 and stay there when no table_TB row matches, or when the
            // code does not match exactly one table_RT row. lra also stays -1 when 堵转电流 is DBNull.
            pwr = -1;
            cap = -1;
            amps = -1;
            moc = -1;
            lra = -1;
            DataRow[] dr_TB = table_TB.Select(sel_filter);
            if (dr_TB.Count() <= 0) return;
            sel_filter = "数据编码='" + dr_TB[0]["数据编码"] + "'";
            DataRow[] dr_coef = table_RT.Select(sel_filter);
            if (dr_coef.Count() <= 0) return;
            if (dr_coef.Count() > 1) return;

            //将各个系数存储到系数数组中
            for (int i = 0; i < 10; i++)
            {
                // Ten values each come from consecutive table_RT columns starting at the
                // Global_Var offsets. They go into the shared A_P, A_C and A_V arrays, which are
                // overwritten on every successful lookup.
                Global_Var.A_P[i] = Convert.ToDouble(dr_coef[0][Global_Var.ColStart_P + i].ToString());
                Global_Var.A_C[i] = Convert.ToDouble(dr_coef[0][Global_Var.ColStart_C + i].ToString());
                Global_Var.A_V[i] = Convert.ToDouble(dr_coef[0][Global_Var.ColStart_V + i].ToString());
            }

            //获取EVI标识
            string[] comp_def = comp_name.Split('-');
            // comp_name needs at least three '-'-separated parts and a first part of at least
            // three characters. For example, "ABV12-X-100" gives model "ABV12", model_name "AB"
            // and EVI character "V".
            string model = comp_def[0];
            string volt_code = comp_def[1];
            string app_code = comp_def[2];

            string model_name = model.Substring(0, 2);
            string model_eff = model.Substring(0, 3);
            double EvapTemp, CondTemp, SuperHeat, SubCooling;
            EvapTemp = 0;
            CondTemp = 0;
            SuperHeat = 0;
            SubCooling = 0;
            // The rated evaporating, condensing, superheat and subcooling values come from the
            // first matching table_TB row.
            EvapTemp = System.Convert.ToDouble(dr_TB[0]["标况ET"]);
            CondTemp = System.Convert.ToDouble(dr_TB[0]["标况CT"]);
            SuperHeat = System.Convert.ToDouble(dr_TB[0]["标况SH"]);
            SubCooling = System.Convert.ToDouble(dr_TB[0]["标况SC"]);
            if (dr_TB[0]["堵转电流"] != System.DBNull.Value)
            {
                lra = System.Convert.ToDouble(dr_TB[0]["堵转电流"]);
            }


            Global_Var.Condition_Result single_res;

            //Check the EVI Mode
            string evi_check = model.Substring(2, 1);
            IsEVIMode = false;
            // EVI is switched on by a third model character of V or J. The later checks for app
            // codes 181 or 580 and prefixes XW, XD or XA override that, so "XWV…" ends up off.
            if (evi_check == "V" || evi_check == "J") IsEVIMode = true;
            if (app_code == "181" || app_code == "580") IsEVIMode = false;
            if (model_name == "XW" || model_name == "XD" || model_name == "XA") IsEVIMode = false;

            // An EVI_Press_Logic of 2 is lowered to 1 before the calculation. Because Global_Var
            // is shared, it stays 1 for later callers.
            if (Global_Var.EVI_Press_Logic == 2) Global_Var.EVI_Press_Logic = 1;
            // Temperatures are shifted by Global_Var.CtoK before the call, while superheat and
            // subcooling pass through unchanged.
            Global_Var.Cal_Single_Condition(refname, EvapTemp + Global_Var.CtoK, CondTemp + Global_Var.CtoK, SuperHeat, SubCooling, 5.6, 5.6, 0, IsEVIMode, out single_res);
            // XW and XD models report the heating capacity; every other model reports the cooling
            // capacity.
            if (model_name == "XW" || model_name == "XD")
            {
                cap = single_res.cap_heat;
                double dbl_cop = single_res.cop + 1;
                dbl_cop.ToString("#0.00");
            }
            else
            {
                cap = single_res.cap_cool;
                double dbl_cop = single_res.cop + 0;
                dbl_cop.ToString("#0.00");
            }
            // Power and current come from the same result whichever capacity branch ran.
            pwr = single_res.power;
            amps = single_res.amps;
            return;
        }


    }
}
