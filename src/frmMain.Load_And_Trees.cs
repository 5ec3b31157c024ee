/*
 * Loads the units and operating-condition settings into the input boxes and radio buttons, then
 * the EVI and P-h settings and the product data, and builds the model trees. Load_Tree_View picks
 * rows from either the Garnedor join table or table_TB, using a row filter that Get_Tree_Filter
 * builds from the checkbox combos. It groups each row's leaf four ways into ordinally sorted
 * dictionaries, which Fill_Tree writes into treeView1–4 beside the flat list comModeList. The
 * brand radio handlers rebuild the trees and reselect the current model, using tbl_Tree to map a
 * model to its BRAND, so Load_Tree_Table must have run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using OBVIZA.Common;
using PresentationControls;

namespace OBVIZA
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// 主窗体加载：读取单位、工况、EVI、P-h状态点配置，载入产品数据库，建立型号树和筛选条件
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            Global_Var.Load_Units_Config();

            //工况
            Global_Var.Load_Condition_Config();
            // The configured values are copied before the boxes are filled and written back below,
            // so Global_Var keeps the loaded values whatever the text assignments set off.
            double te = Global_Var.Temp_Evap, tc = Global_Var.Temp_Cond, sh = Global_Var.Temp_SH, sc = Global_Var.Temp_SC, rg = Global_Var.Temp_RG;
            txtEccSH.Text = Global_Var.Show_TD(Global_Var.Inj_SH).ToString("0.0");
            txtEccTd.Text = Global_Var.Show_TD(Global_Var.Inj_TD).ToString("0.0");
            txtTe.Text = Global_Var.Show_Temp(te).ToString("0.0");
            txtTc.Text = Global_Var.Show_Temp(tc).ToString("0.0");
            txtSH.Text = Global_Var.Show_TD(sh).ToString("0.0");
            txtSC.Text = Global_Var.Show_TD(sc).ToString("0.0");
            txtTempRG.Text = Global_Var.Show_Temp(rg).ToString("0.0");
            // Range widths are shown without decimals, unlike the other readings.
            txtdTe.Text = Global_Var.Show_TD(Global_Var.Delta_Te).ToString("0");
            txtdTc.Text = Global_Var.Show_TD(Global_Var.Delta_Tc).ToString("0");
            Global_Var.Temp_Evap = te;
            Global_Var.Temp_Cond = tc;
            Global_Var.Temp_SH = sh;
            Global_Var.Temp_SC = sc;
            Global_Var.Temp_RG = rg;

            bool constSH = Global_Var.ConstSH;
            bool byTemp = Global_Var.CalByTemp;
            radioConstSH.Checked = constSH;
            radioConstRG.Checked = !constSH;
            // CheckedChanged is raised only when Checked actually changes, so the matching handler
            // is called directly to apply its UI state even when the radio already had that value.
            if (constSH)
                radioConstSH_CheckedChanged(radioConstSH, EventArgs.Empty);
            else
                radioConstRG_CheckedChanged(radioConstRG, EventArgs.Empty);
            radioByTemp.Checked = byTemp;
            radioByPress.Checked = !byTemp;
            if (byTemp)
                radioByTemp_CheckedChanged(radioByTemp, EventArgs.Empty);
            else
                radioByPress_CheckedChanged(radioByPress, EventArgs.Empty);

            Global_Var.Load_EVI_Config();
            Global_Var.Load_PH_StatePoints();

            //产品数据
            Global_Var.Load_Database();
            Load_Tree_Table();
            Load_Search_Criteria();

            // Checking Dormevo raises its handler, which already builds the trees; the explicit
            // call below covers the case where it was already checked and no event fired.
            Dormevo_conditionRadioButton.Checked = true;
            Load_Tree_View();

            Set_PHInfor_Header();
            Set_Result_Header();
            timer_LED.Start();
            // 光标状态由构造函数接上的 ph_Diagram.phDiagram_MouseMove 计算，读数显示须排在它之后
            picDiagram.MouseMove += new MouseEventHandler(picDiagram_MouseMove);
            Update_Layout();
        }

        /// <summary>
        /// tbl_Tree：Garnedor 名称(BRAND) → 产品型号
        /// </summary>
        private void Load_Tree_Table()
        {
            // Rows are cleared but columns are added only when missing, so repeated calls don't
            // throw on duplicate column names.
            tbl_Tree.Rows.Clear();
            if (!tbl_Tree.Columns.Contains("BRAND"))
                tbl_Tree.Columns.Add("BRAND", typeof(string));
            if (!tbl_Tree.Columns.Contains("产品型号"))
                tbl_Tree.Columns.Add("产品型号", typeof(string));
            foreach (DataRow dr in Global_Var.joinGarnedorModelDataTable.Rows)
                tbl_Tree.Rows.Add(dr["BRAND"].ToString().Trim(), dr["产品型号"].ToString().Trim());
        }

        /// <summary>
        /// 根据 cmbPlatForm / cmbRefrigeration / cmbPowerSource / cmbApplication / cmbScrollType 生成型号树的筛选条件
        /// </summary>
        private string Get_Tree_Filter()
        {
            List<string> conditions = new List<string>();
            string[] platforms = { "150平台", "163平台", "190平台", "238平台" };

            //平台
            List<string> items = new List<string>();
            // Item 0 acts as "all": when it is checked or nothing is checked, the platform adds no
            // condition.
            if (getCheckedBoxItemsCount(cmbPlatForm) > 0 && !cmbPlatForm.CheckBoxItems[0].Checked)
            {
                // Item i maps to platforms[i - 1]; checking items 1 and 3 gives "(平台名称 = '150平台'
                // OR 平台名称 = '190平台')", and items past the array are ignored.
                for (int i = 1; i < cmbPlatForm.CheckBoxItems.Count && i <= platforms.Length; i++)
                {
                    if (cmbPlatForm.CheckBoxItems[i].Checked)
                        items.Add("平台名称 = '" + platforms[i - 1] + "'");
                }
                // When nothing was added, the group becomes "1 = 0", so the group matches no rows
                // and the AND matches none.
                if (items.Count == 0) items.Add("1 = 0");
                conditions.Add("(" + string.Join(" OR ", items) + ")");
            }

            //冷媒
            items.Clear();
            if (getCheckedBoxItemsCount(cmbRefrigeration) > 0 && !cmbRefrigeration.CheckBoxItems[0].Checked)
            {
                for (int i = 1; i < cmbRefrigeration.CheckBoxItems.Count; i++)
                {
                    if (cmbRefrigeration.CheckBoxItems[i].Checked)
                        items.Add("冷媒 like '%" + cmbRefrigeration.GetItemText(cmbRefrigeration.Items[i]) + "%'");
                }
                if (items.Count == 0) items.Add("1 = 0");
                conditions.Add("(" + string.Join(" OR ", items) + ")");
            }

            //电制
            items.Clear();
            if (getCheckedBoxItemsCount(cmbPowerSource) > 0 && !cmbPowerSource.CheckBoxItems[0].Checked)
            {
                for (int i = 1; i < cmbPowerSource.CheckBoxItems.Count; i++)
                {
                    if (cmbPowerSource.CheckBoxItems[i].Checked)
                        items.Add("电制 = '" + cmbPowerSource.GetItemText(cmbPowerSource.Items[i]) + "'");
                }
                if (items.Count == 0) items.Add("1 = 0");
                conditions.Add("(" + string.Join(" OR ", items) + ")");
            }

            //应用及涡旋类型
            bool appFiltered = getCheckedBoxItemsCount(cmbApplication) > 0 && !cmbApplication.CheckBoxItems[0].Checked;
            // Application and scroll type share one group: if either is narrowed, each code from
            // Get_Application_Tree becomes a substring match on 应用代号.
            bool typeFiltered = Get_Scroll_Type_Tree().Count > 0;
            if (appFiltered || typeFiltered)
            {
                items.Clear();
                foreach (string code in Get_Application_Tree())
                    items.Add("应用代号 like '%" + code + "%'");
                if (items.Count == 0) items.Add("1 = 0");
                conditions.Add("(" + string.Join(" OR ", items) + ")");
            }

            // With no groups the result is an empty string, which DataTable.Select treats as no
            // filter, returning every row.
            return string.Join(" AND ", conditions);
        }

        /// <summary>
        /// The dictionary key decides grouping and sort order, while rootText is kept as the node's
        /// display text; a leaf is stored once per root.
        /// </summary>
        private static void Add_Tree_Leaf(SortedDictionary<string, KeyValuePair<string, List<string>>> roots, string key, string rootText, string leaf)
        {
            if (!roots.ContainsKey(key))
                roots.Add(key, new KeyValuePair<string, List<string>>(rootText, new List<string>()));
            if (!roots[key].Value.Contains(leaf))
                roots[key].Value.Add(leaf);
        }

        private static void Fill_Tree(TreeView tree, SortedDictionary<string, KeyValuePair<string, List<string>>> roots)
        {
            tree.BeginUpdate();
            tree.Nodes.Clear();
            // Roots come out in ordinal key order, so trees are ordered by the raw key, not the
            // converted display text.
            foreach (KeyValuePair<string, List<string>> root in roots.Values)
            {
                TreeNode node = tree.Nodes.Add(root.Key, root.Key);
                foreach (string leaf in root.Value)
                    node.Nodes.Add(leaf, leaf);
            }
            tree.EndUpdate();
        }

        /// <summary>
        /// 建立型号树 treeView1(平台) treeView2(系列) treeView3(电制) treeView4(冷媒) 及型号列表 comModeList；
        /// Dormevo 模式叶子为产品型号，Garnedor 模式叶子为 BRAND
        /// </summary>
        public void Load_Tree_View()
        {
            bool garnedor = Garnedor_conditionRadioButton.Checked;
            // Garnedor mode lists BRAND names from the join table; Dormevo mode lists 产品型号 from
            // table_TB.
            DataTable source = garnedor ? Global_Var.joinGarnedorModelDataTable : Global_Var.table_TB;
            string leafCol = garnedor ? "BRAND" : "产品型号";

            DataRow[] rows = new DataRow[0];
            // Without the leaf column, rows stays empty and every tree and the list are cleared.
            if (source.Columns.Contains(leafCol))
                rows = source.Select(Get_Tree_Filter(), leafCol + " ASC");

            var plat = new SortedDictionary<string, KeyValuePair<string, List<string>>>(StringComparer.Ordinal);
            var series = new SortedDictionary<string, KeyValuePair<string, List<string>>>(StringComparer.Ordinal);
            var power = new SortedDictionary<string, KeyValuePair<string, List<string>>>(StringComparer.Ordinal);
            var refs = new SortedDictionary<string, KeyValuePair<string, List<string>>>(StringComparer.Ordinal);
            List<string> leaves = new List<string>();

            foreach (DataRow dr in rows)
            {
                string leaf = dr[leafCol].ToString().Trim();
                string model = dr["产品型号"].ToString().Trim();
                // Rows with a blank leaf or a model shorter than two characters are skipped,
                // because the series is taken from the model's first two characters.
                if (leaf.Length <= 0 || model.Length < 2)
                    continue;

                string platform = dr["平台名称"].ToString().Trim();
                // The platform tree groups by the raw 平台名称 but shows the UI name from the mode's
                // own converter.
                string platText = garnedor ? Utility.Garnedor_dataPlatformToUIPlatform(platform) : Utility.dataPlatformToUIPlatform(platform);
                Add_Tree_Leaf(plat, platform, platText, leaf);

                // For a model "AB123" the series root is "AB".
                string ser = model.Substring(0, 2);
                Add_Tree_Leaf(series, ser, ser, leaf);

                string elec = dr["电制"].ToString().Trim();
                Add_Tree_Leaf(power, elec, elec, leaf);

                string refName = Global_Var.Get_Ref_Name(dr["冷媒"].ToString().Trim());
                Add_Tree_Leaf(refs, refName, refName, leaf);

                // The flat list keeps each leaf once, in the ascending order from Select.
                if (!leaves.Contains(leaf))
                    leaves.Add(leaf);
            }

            Fill_Tree(treeView1, plat);
            Fill_Tree(treeView2, series);
            Fill_Tree(treeView3, power);
            Fill_Tree(treeView4, refs);

            comModeList.BeginUpdate();
            comModeList.Items.Clear();
            comModeList.Items.AddRange(leaves.ToArray());
            comModeList.EndUpdate();
        }

        private void butRefreshTree_Click(object sender, EventArgs e)
        {
            Load_Tree_View();
            // Puts the button back to its default look once the trees match the current filters.
            butRefreshTree.BackColor = SystemColors.Control;
            butRefreshTree.UseVisualStyleBackColor = true;
        }

        private void Dormevo_conditionRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (Dormevo_conditionRadioButton.Checked)
            {
                Load_Tree_View();
                Select_Brand_Model(Sel_Comp_Name);
            }
        }

        private void Garnedor_conditionRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (Garnedor_conditionRadioButton.Checked)
            {
                Load_Tree_View();
                // Looks up the BRAND rows for the selected model in tbl_Tree and takes the first
                // one that is present in the rebuilt list; if none is, null is passed and nothing
                // stays selected.
                Select_Brand_Model(tbl_Tree.Select("产品型号='" + Sel_Comp_Name + "'").Select(t => t.Field<String>("BRAND")).FirstOrDefault(b => comModeList.Items.Contains(b)));
            }
        }

        /// <summary>
        /// 品牌切换后在型号列表中选中同一型号在该品牌下的名称；没有则不选
        /// </summary>
        private void Select_Brand_Model(string name)
        {
            // IndexOf returns -1 when the name is missing, which clears the selection; the text is
            // then blanked so no stale name stays in the box.
            comModeList.SelectedIndex = comModeList.Items.IndexOf(name ?? "");
            if (comModeList.SelectedIndex < 0)
                comModeList.Text = "";
        }

        /// <summary>
        /// 统计 CheckBoxComboBox 中被勾选的项数
        /// </summary>
        public int getCheckedBoxItemsCount(CheckBoxComboBox c)
        {
            // Counts item 0 too, so callers see a positive count whenever anything is checked,
            // including "all".
            int count = 0;
            for (int i = 0; i < c.CheckBoxItems.Count; i++)
            {
                if (c.CheckBoxItems[i].Checked)
                    count++;
            }
            return count;
        }
    }
}
