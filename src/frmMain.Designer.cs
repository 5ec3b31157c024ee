namespace OBVIZA
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.meuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.meuExport = new System.Windows.Forms.ToolStripMenuItem();
            this.输出技术规格书ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportSingle = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportMulti = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportByFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.meuPerMatrixSel = new System.Windows.Forms.ToolStripMenuItem();
            this.meuPerMatrixMerge = new System.Windows.Forms.ToolStripMenuItem();
            this.规格参数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.规格参数60HzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.型号对照表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hzABToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hzCDEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.电参数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.性能参数表ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meuCoefficients = new System.Windows.Forms.ToolStripMenuItem();
            this.ExportSingleCoefficients = new System.Windows.Forms.ToolStripMenuItem();
            this.meuBatchPolys = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.产线数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meuDataCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.meuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.meuEXVSel = new System.Windows.Forms.ToolStripMenuItem();
            this.eVI电子膨胀阀ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meuLiqInjCapillary = new System.Windows.Forms.ToolStripMenuItem();
            this.meuSysCapillary = new System.Windows.Forms.ToolStripMenuItem();
            this.meu_SysTube = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.冷凝机组SEPRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.十系数求解ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.pHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.创建PH曲线ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.eMUnits_Setup = new System.Windows.Forms.ToolStripMenuItem();
            this.meuEVIConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.规格书保存路径ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.meuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.UILangEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.UILangChineseJ = new System.Windows.Forms.ToolStripMenuItem();
            this.UILangChineseF = new System.Windows.Forms.ToolStripMenuItem();
            this.UILangSpanish = new System.Windows.Forms.ToolStripMenuItem();
            this.UILangRussian = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusSearch = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StopSearch = new System.Windows.Forms.ToolStripStatusLabel();
            this.refInformation = new System.Windows.Forms.ToolStripStatusLabel();
            this.curTemperature = new System.Windows.Forms.ToolStripStatusLabel();
            this.curPressure = new System.Windows.Forms.ToolStripStatusLabel();
            this.curEnthalpy = new System.Windows.Forms.ToolStripStatusLabel();
            this.curSpeVolume = new System.Windows.Forms.ToolStripStatusLabel();
            this.currho = new System.Windows.Forms.ToolStripStatusLabel();
            this.curEntropy = new System.Windows.Forms.ToolStripStatusLabel();
            this.curQuality = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.tabTree = new System.Windows.Forms.TabControl();
            this.tabPageTree1 = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabPageTree2 = new System.Windows.Forms.TabPage();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.tabPageTree3 = new System.Windows.Forms.TabPage();
            this.treeView3 = new System.Windows.Forms.TreeView();
            this.tabPageTree4 = new System.Windows.Forms.TabPage();
            this.treeView4 = new System.Windows.Forms.TreeView();
            this.panelTreeFilter = new System.Windows.Forms.Panel();
            this.Dormevo_conditionRadioButton = new System.Windows.Forms.RadioButton();
            this.Garnedor_conditionRadioButton = new System.Windows.Forms.RadioButton();
            this.lblPlatForm = new System.Windows.Forms.Label();
            this.cmbPlatForm = new PresentationControls.CheckBoxComboBox();
            this.lblPowerSource = new System.Windows.Forms.Label();
            this.cmbPowerSource = new PresentationControls.CheckBoxComboBox();
            this.lblApplication = new System.Windows.Forms.Label();
            this.cmbApplication = new PresentationControls.CheckBoxComboBox();
            this.lblRefrigeration = new System.Windows.Forms.Label();
            this.cmbRefrigeration = new PresentationControls.CheckBoxComboBox();
            this.lblScrollType = new System.Windows.Forms.Label();
            this.cmbScrollType = new PresentationControls.CheckBoxComboBox();
            this.butRefreshTree = new System.Windows.Forms.Button();
            this.tabToolMain = new System.Windows.Forms.TabControl();
            this.tabPageModel = new System.Windows.Forms.TabPage();
            this.tabPageSearch = new System.Windows.Forms.TabPage();
            this.tabPagePH = new System.Windows.Forms.TabPage();
            this.tabPageMatrix = new System.Windows.Forms.TabPage();
            this.tabPageLayout = new System.Windows.Forms.TabPage();
            this.tabPageWires = new System.Windows.Forms.TabPage();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.tabPageSpec = new System.Windows.Forms.TabPage();
            this.lblModel = new System.Windows.Forms.Label();
            this.comModeList = new System.Windows.Forms.ComboBox();
            this.lblRefList = new System.Windows.Forms.Label();
            this.comRefList = new System.Windows.Forms.ComboBox();
            this.lblFrequency = new System.Windows.Forms.Label();
            this.comFrequency = new System.Windows.Forms.ComboBox();
            this.lblVolts = new System.Windows.Forms.Label();
            this.txtVolts = new System.Windows.Forms.TextBox();
            this.groupBoxCondition = new System.Windows.Forms.GroupBox();
            this.panelCalcBy = new System.Windows.Forms.Panel();
            this.radioByTemp = new System.Windows.Forms.RadioButton();
            this.radioByPress = new System.Windows.Forms.RadioButton();
            this.lblTe = new System.Windows.Forms.Label();
            this.txtTe = new System.Windows.Forms.TextBox();
            this.lblTc = new System.Windows.Forms.Label();
            this.txtTc = new System.Windows.Forms.TextBox();
            this.lblPressSuc = new System.Windows.Forms.Label();
            this.txtPressSuc = new System.Windows.Forms.TextBox();
            this.lblPressDis = new System.Windows.Forms.Label();
            this.txtPressDis = new System.Windows.Forms.TextBox();
            this.panelConstBy = new System.Windows.Forms.Panel();
            this.radioConstSH = new System.Windows.Forms.RadioButton();
            this.radioConstRG = new System.Windows.Forms.RadioButton();
            this.txtSH = new System.Windows.Forms.TextBox();
            this.txtTempRG = new System.Windows.Forms.TextBox();
            this.lblSC = new System.Windows.Forms.Label();
            this.txtSC = new System.Windows.Forms.TextBox();
            this.lblSTDCondition = new System.Windows.Forms.Label();
            this.comSTDCondition = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.butSingleReport = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblEccSH = new System.Windows.Forms.Label();
            this.txtEccSH = new System.Windows.Forms.TextBox();
            this.lblEccTd = new System.Windows.Forms.Label();
            this.txtEccTd = new System.Windows.Forms.TextBox();
            this.lblInjPress = new System.Windows.Forms.Label();
            this.txtInjPress = new System.Windows.Forms.TextBox();
            this.lblSIT = new System.Windows.Forms.Label();
            this.txtSIT = new System.Windows.Forms.TextBox();
            this.lblInjMF = new System.Windows.Forms.Label();
            this.txtInjMF = new System.Windows.Forms.TextBox();
            this.lblEccLoad = new System.Windows.Forms.Label();
            this.txtEccLoad = new System.Windows.Forms.TextBox();
            this.groupBoxResult = new System.Windows.Forms.GroupBox();
            this.lblCapCool = new System.Windows.Forms.Label();
            this.txtCapCool = new System.Windows.Forms.TextBox();
            this.lblCapHeat = new System.Windows.Forms.Label();
            this.txtCapHeat = new System.Windows.Forms.TextBox();
            this.lblPower = new System.Windows.Forms.Label();
            this.txtPower = new System.Windows.Forms.TextBox();
            this.lblRunCurrent = new System.Windows.Forms.Label();
            this.txtRunCurrent = new System.Windows.Forms.TextBox();
            this.lblCOPCool = new System.Windows.Forms.Label();
            this.txtCOPCool = new System.Windows.Forms.TextBox();
            this.lblMF = new System.Windows.Forms.Label();
            this.txtMF = new System.Windows.Forms.TextBox();
            this.lblTempDis = new System.Windows.Forms.Label();
            this.txtTempDis = new System.Windows.Forms.TextBox();
            this.lblTempLiq = new System.Windows.Forms.Label();
            this.txtTempLiq = new System.Windows.Forms.TextBox();
            this.lblIsentro = new System.Windows.Forms.Label();
            this.txtIsentro = new System.Windows.Forms.TextBox();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tabDetails = new System.Windows.Forms.TabControl();
            this.tabPageCycle = new System.Windows.Forms.TabPage();
            this.tabPageAccess = new System.Windows.Forms.TabPage();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picLED_PH = new System.Windows.Forms.PictureBox();
            this.picLED_Sys = new System.Windows.Forms.PictureBox();
            this.listPHInfor = new System.Windows.Forms.ListView();
            this.gridAccess = new System.Windows.Forms.DataGridView();
            this.colAccPartNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccSpec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccConfig = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button6 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblSearchTe = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.lblSearchTc = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.lblSearchSH = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.lblSearchSC = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.lblSearchSTD = new System.Windows.Forms.Label();
            this.cmdSTDConditions = new System.Windows.Forms.ComboBox();
            this.lblCapacity = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblUpperTol = new System.Windows.Forms.Label();
            this.comUpperTol = new System.Windows.Forms.ComboBox();
            this.lblLowTol = new System.Windows.Forms.Label();
            this.comLowTol = new System.Windows.Forms.ComboBox();
            this.panelSearchMode = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioHeating = new System.Windows.Forms.RadioButton();
            this.lblSearchPower = new System.Windows.Forms.Label();
            this.comPowerSource = new PresentationControls.CheckBoxComboBox();
            this.lblSearchRef = new System.Windows.Forms.Label();
            this.comRefrigerant = new PresentationControls.CheckBoxComboBox();
            this.lblSearchApp = new System.Windows.Forms.Label();
            this.comApplication = new PresentationControls.CheckBoxComboBox();
            this.lblSearchMachine = new System.Windows.Forms.Label();
            this.comMachineType = new PresentationControls.CheckBoxComboBox();
            this.lblSearchFreq = new System.Windows.Forms.Label();
            this.comFreq = new PresentationControls.CheckBoxComboBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.dataCompressor = new System.Windows.Forms.ListView();
            this.colModel = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colFrequency = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colVoltage = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colRefrigerant = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colHP = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colDisplacement = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPowerSource = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colCapacity = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colPower = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colCurrent = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colCop = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colDeviation = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colRemark = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ExportReport_Sel = new System.Windows.Forms.ToolStripMenuItem();
            this.picDiagram = new System.Windows.Forms.PictureBox();
            this.toolStripPH = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.phSaveImage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.phEditMode = new System.Windows.Forms.ToolStripButton();
            this.toolTest = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menLabelShow = new System.Windows.Forms.ToolStripMenuItem();
            this.menHideLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.menDeleteCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.dataSheet = new System.Windows.Forms.DataGridView();
            this.panelMatrixRange = new System.Windows.Forms.Panel();
            this.lblTe0 = new System.Windows.Forms.Label();
            this.txtTe0 = new System.Windows.Forms.TextBox();
            this.lblTe1 = new System.Windows.Forms.Label();
            this.txtTe1 = new System.Windows.Forms.TextBox();
            this.lblDTe = new System.Windows.Forms.Label();
            this.txtdTe = new System.Windows.Forms.TextBox();
            this.lblTc0 = new System.Windows.Forms.Label();
            this.txtTc0 = new System.Windows.Forms.TextBox();
            this.lblTc1 = new System.Windows.Forms.Label();
            this.txtTc1 = new System.Windows.Forms.TextBox();
            this.lblDTc = new System.Windows.Forms.Label();
            this.txtdTc = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.TechSpecReport = new Microsoft.Reporting.WinForms.ReportViewer();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.meuTechReportItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phtoolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer_LED = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.statusSearch.SuspendLayout();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.tabTree.SuspendLayout();
            this.tabPageTree1.SuspendLayout();
            this.tabPageTree2.SuspendLayout();
            this.tabPageTree3.SuspendLayout();
            this.tabPageTree4.SuspendLayout();
            this.panelTreeFilter.SuspendLayout();
            this.tabToolMain.SuspendLayout();
            this.tabPageModel.SuspendLayout();
            this.tabPageSearch.SuspendLayout();
            this.tabPagePH.SuspendLayout();
            this.tabPageMatrix.SuspendLayout();
            this.tabPageLayout.SuspendLayout();
            this.tabPageWires.SuspendLayout();
            this.tabPageSystem.SuspendLayout();
            this.tabPageSpec.SuspendLayout();
            this.groupBoxCondition.SuspendLayout();
            this.panelCalcBy.SuspendLayout();
            this.panelConstBy.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBoxResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.tabDetails.SuspendLayout();
            this.tabPageCycle.SuspendLayout();
            this.tabPageAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pictureBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLED_PH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLED_Sys)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAccess)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.panelSearchMode.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDiagram)).BeginInit();
            this.toolStripPH.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSheet)).BeginInit();
            this.panelMatrixRange.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meuFile,
            this.meuTools,
            this.meuSettings,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // meuFile
            // 
            this.meuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meuExport,
            this.toolStripSeparator1,
            this.产线数据ToolStripMenuItem,
            this.meuDataCheck});
            this.meuFile.Name = "meuFile";
            this.meuFile.Text = "&File";
            // 
            // meuExport
            // 
            this.meuExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.输出技术规格书ToolStripMenuItem,
            this.规格参数ToolStripMenuItem,
            this.型号对照表ToolStripMenuItem,
            this.电参数ToolStripMenuItem,
            this.性能参数表ToolStripMenuItem,
            this.meuCoefficients});
            this.meuExport.Name = "meuExport";
            this.meuExport.Text = "&Export";
            // 
            // 输出技术规格书ToolStripMenuItem
            // 
            this.输出技术规格书ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportSingle,
            this.ExportMulti,
            this.ExportByFile,
            this.toolStripSeparator2,
            this.meuPerMatrixSel,
            this.meuPerMatrixMerge});
            this.输出技术规格书ToolStripMenuItem.Name = "输出技术规格书ToolStripMenuItem";
            this.输出技术规格书ToolStripMenuItem.Text = "Technical specification sheets";
            this.输出技术规格书ToolStripMenuItem.Click += new System.EventHandler(this.输出技术规格书ToolStripMenuItem_Click);
            // 
            // ExportSingle
            // 
            this.ExportSingle.Name = "ExportSingle";
            this.ExportSingle.Text = "Current model...";
            this.ExportSingle.Click += new System.EventHandler(this.ExportSingle_Click);
            // 
            // ExportMulti
            // 
            this.ExportMulti.Name = "ExportMulti";
            this.ExportMulti.Text = "Several models...";
            this.ExportMulti.Click += new System.EventHandler(this.ExportMulti_Click);
            // 
            // ExportByFile
            // 
            this.ExportByFile.Name = "ExportByFile";
            this.ExportByFile.Text = "Models listed in an Excel file...";
            this.ExportByFile.Click += new System.EventHandler(this.ExportByFile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // meuPerMatrixSel
            // 
            this.meuPerMatrixSel.Name = "meuPerMatrixSel";
            this.meuPerMatrixSel.Text = "Performance matrix, current model...";
            this.meuPerMatrixSel.Click += new System.EventHandler(this.meuPerMatrixSel_Click);
            // 
            // meuPerMatrixMerge
            // 
            this.meuPerMatrixMerge.Name = "meuPerMatrixMerge";
            this.meuPerMatrixMerge.Text = "Performance matrix, several models...";
            this.meuPerMatrixMerge.Click += new System.EventHandler(this.meuPerMatrixMerge_Click);
            // 
            // 规格参数ToolStripMenuItem
            // 
            this.规格参数ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hzToolStripMenuItem,
            this.规格参数60HzToolStripMenuItem});
            this.规格参数ToolStripMenuItem.Name = "规格参数ToolStripMenuItem";
            this.规格参数ToolStripMenuItem.Text = "Specification parameters";
            this.规格参数ToolStripMenuItem.Click += new System.EventHandler(this.规格参数ToolStripMenuItem_Click);
            // 
            // hzToolStripMenuItem
            // 
            this.hzToolStripMenuItem.Name = "hzToolStripMenuItem";
            this.hzToolStripMenuItem.Text = "50Hz sample parameter table...";
            this.hzToolStripMenuItem.Click += new System.EventHandler(this.hzToolStripMenuItem_Click);
            // 
            // 规格参数60HzToolStripMenuItem
            // 
            this.规格参数60HzToolStripMenuItem.Name = "规格参数60HzToolStripMenuItem";
            this.规格参数60HzToolStripMenuItem.Text = "60Hz specification parameters...";
            this.规格参数60HzToolStripMenuItem.Click += new System.EventHandler(this.规格参数60HzToolStripMenuItem_Click);
            // 
            // 型号对照表ToolStripMenuItem
            // 
            this.型号对照表ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hzABToolStripMenuItem,
            this.hzCDEToolStripMenuItem});
            this.型号对照表ToolStripMenuItem.Name = "型号对照表ToolStripMenuItem";
            this.型号对照表ToolStripMenuItem.Text = "Model cross-reference";
            this.型号对照表ToolStripMenuItem.Click += new System.EventHandler(this.型号对照表ToolStripMenuItem_Click);
            // 
            // hzABToolStripMenuItem
            // 
            this.hzABToolStripMenuItem.Name = "hzABToolStripMenuItem";
            this.hzABToolStripMenuItem.Text = "50Hz cross-reference table...";
            this.hzABToolStripMenuItem.Click += new System.EventHandler(this.hzABToolStripMenuItem_Click);
            // 
            // hzCDEToolStripMenuItem
            // 
            this.hzCDEToolStripMenuItem.Name = "hzCDEToolStripMenuItem";
            this.hzCDEToolStripMenuItem.Text = "60Hz cross-reference table...";
            this.hzCDEToolStripMenuItem.Click += new System.EventHandler(this.hzCDEToolStripMenuItem_Click);
            // 
            // 电参数ToolStripMenuItem
            // 
            this.电参数ToolStripMenuItem.Name = "电参数ToolStripMenuItem";
            this.电参数ToolStripMenuItem.Text = "Electrical parameters...";
            this.电参数ToolStripMenuItem.Click += new System.EventHandler(this.电参数ToolStripMenuItem_Click);
            // 
            // 性能参数表ToolStripMenuItem
            // 
            this.性能参数表ToolStripMenuItem.Name = "性能参数表ToolStripMenuItem";
            this.性能参数表ToolStripMenuItem.Text = "Performance parameter table...";
            this.性能参数表ToolStripMenuItem.Click += new System.EventHandler(this.性能参数表ToolStripMenuItem_Click);
            // 
            // meuCoefficients
            // 
            this.meuCoefficients.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportSingleCoefficients,
            this.meuBatchPolys});
            this.meuCoefficients.Name = "meuCoefficients";
            this.meuCoefficients.Text = "Coefficients";
            this.meuCoefficients.Click += new System.EventHandler(this.meuCoefficients_Click);
            // 
            // ExportSingleCoefficients
            // 
            this.ExportSingleCoefficients.Name = "ExportSingleCoefficients";
            this.ExportSingleCoefficients.Text = "Current model coefficients...";
            this.ExportSingleCoefficients.Click += new System.EventHandler(this.ExportSingleCoefficients_Click);
            // 
            // meuBatchPolys
            // 
            this.meuBatchPolys.Name = "meuBatchPolys";
            this.meuBatchPolys.Text = "Fit polynomials (batch)...";
            this.meuBatchPolys.Click += new System.EventHandler(this.meuBatchPolys_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // 产线数据ToolStripMenuItem
            // 
            this.产线数据ToolStripMenuItem.Name = "产线数据ToolStripMenuItem";
            this.产线数据ToolStripMenuItem.Text = "Production line label data...";
            this.产线数据ToolStripMenuItem.Click += new System.EventHandler(this.产线数据ToolStripMenuItem_Click);
            // 
            // meuDataCheck
            // 
            this.meuDataCheck.Name = "meuDataCheck";
            this.meuDataCheck.Text = "Check rated data against coefficients...";
            this.meuDataCheck.Click += new System.EventHandler(this.meuDataCheck_Click);
            // 
            // meuTools
            // 
            this.meuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meuEXVSel,
            this.eVI电子膨胀阀ToolStripMenuItem,
            this.meuLiqInjCapillary,
            this.meuSysCapillary,
            this.meu_SysTube,
            this.toolStripSeparator3,
            this.冷凝机组SEPRToolStripMenuItem,
            this.十系数求解ToolStripMenuItem,
            this.toolStripSeparator4,
            this.pHToolStripMenuItem,
            this.创建PH曲线ToolStripMenuItem});
            this.meuTools.Name = "meuTools";
            this.meuTools.Text = "&Tools";
            // 
            // meuEXVSel
            // 
            this.meuEXVSel.Name = "meuEXVSel";
            this.meuEXVSel.Text = "Main expansion valve...";
            this.meuEXVSel.Click += new System.EventHandler(this.meuEXVSel_Click);
            // 
            // eVI电子膨胀阀ToolStripMenuItem
            // 
            this.eVI电子膨胀阀ToolStripMenuItem.Name = "eVI电子膨胀阀ToolStripMenuItem";
            this.eVI电子膨胀阀ToolStripMenuItem.Text = "EVI expansion valve...";
            this.eVI电子膨胀阀ToolStripMenuItem.Click += new System.EventHandler(this.eVI电子膨胀阀ToolStripMenuItem_Click);
            // 
            // meuLiqInjCapillary
            // 
            this.meuLiqInjCapillary.Name = "meuLiqInjCapillary";
            this.meuLiqInjCapillary.Text = "Liquid injection capillary...";
            this.meuLiqInjCapillary.Click += new System.EventHandler(this.menLiqInjCapillary);
            // 
            // meuSysCapillary
            // 
            this.meuSysCapillary.Name = "meuSysCapillary";
            this.meuSysCapillary.Text = "System capillary...";
            this.meuSysCapillary.Click += new System.EventHandler(this.menSysCapillary);
            // 
            // meu_SysTube
            // 
            this.meu_SysTube.Name = "meu_SysTube";
            this.meu_SysTube.Text = "System tube sizes...";
            this.meu_SysTube.Click += new System.EventHandler(this.meu_SysTube_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // 冷凝机组SEPRToolStripMenuItem
            // 
            this.冷凝机组SEPRToolStripMenuItem.Name = "冷凝机组SEPRToolStripMenuItem";
            this.冷凝机组SEPRToolStripMenuItem.Text = "Condensing unit SEPR...";
            this.冷凝机组SEPRToolStripMenuItem.Click += new System.EventHandler(this.冷凝机组SEPRToolStripMenuItem_Click);
            // 
            // 十系数求解ToolStripMenuItem
            // 
            this.十系数求解ToolStripMenuItem.Name = "十系数求解ToolStripMenuItem";
            this.十系数求解ToolStripMenuItem.Text = "Fit 10 coefficients from Excel...";
            this.十系数求解ToolStripMenuItem.Click += new System.EventHandler(this.十系数求解ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // pHToolStripMenuItem
            // 
            this.pHToolStripMenuItem.Name = "pHToolStripMenuItem";
            this.pHToolStripMenuItem.Text = "P-h diagram...";
            this.pHToolStripMenuItem.Click += new System.EventHandler(this.pHToolStripMenuItem_Click);
            // 
            // 创建PH曲线ToolStripMenuItem
            // 
            this.创建PH曲线ToolStripMenuItem.Name = "创建PH曲线ToolStripMenuItem";
            this.创建PH曲线ToolStripMenuItem.Text = "Create P-h curves...";
            this.创建PH曲线ToolStripMenuItem.Click += new System.EventHandler(this.创建PH曲线ToolStripMenuItem_Click);
            // 
            // meuSettings
            // 
            this.meuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eMUnits_Setup,
            this.meuEVIConfig,
            this.规格书保存路径ToolStripMenuItem,
            this.toolStripSeparator5,
            this.meuLanguage});
            this.meuSettings.Name = "meuSettings";
            this.meuSettings.Text = "&Settings";
            // 
            // eMUnits_Setup
            // 
            this.eMUnits_Setup.Name = "eMUnits_Setup";
            this.eMUnits_Setup.Text = "Units...";
            this.eMUnits_Setup.Click += new System.EventHandler(this.eMUnits_Setup_Click);
            // 
            // meuEVIConfig
            // 
            this.meuEVIConfig.Name = "meuEVIConfig";
            this.meuEVIConfig.Text = "EVI logic...";
            this.meuEVIConfig.Click += new System.EventHandler(this.meuEVIConfig_Click);
            // 
            // 规格书保存路径ToolStripMenuItem
            // 
            this.规格书保存路径ToolStripMenuItem.Name = "规格书保存路径ToolStripMenuItem";
            this.规格书保存路径ToolStripMenuItem.Text = "Report folder...";
            this.规格书保存路径ToolStripMenuItem.Click += new System.EventHandler(this.规格书保存路径ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // meuLanguage
            // 
            this.meuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UILangEnglish,
            this.UILangChineseJ,
            this.UILangChineseF,
            this.UILangSpanish,
            this.UILangRussian});
            this.meuLanguage.Name = "meuLanguage";
            this.meuLanguage.Text = "Language";
            // 
            // UILangEnglish
            // 
            this.UILangEnglish.Name = "UILangEnglish";
            this.UILangEnglish.Text = "English";
            this.UILangEnglish.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // UILangChineseJ
            // 
            this.UILangChineseJ.Name = "UILangChineseJ";
            this.UILangChineseJ.Text = "Chinese (Simplified)";
            this.UILangChineseJ.Click += new System.EventHandler(this.系统语言ToolStripMenuItem_Click);
            // 
            // UILangChineseF
            // 
            this.UILangChineseF.Name = "UILangChineseF";
            this.UILangChineseF.Text = "Chinese (Traditional)";
            this.UILangChineseF.Click += new System.EventHandler(this.UILangChineseF_Click);
            // 
            // UILangSpanish
            // 
            this.UILangSpanish.Name = "UILangSpanish";
            this.UILangSpanish.Text = "Spanish";
            this.UILangSpanish.Click += new System.EventHandler(this.UILangSpanish_Click);
            // 
            // UILangRussian
            // 
            this.UILangRussian.Name = "UILangRussian";
            this.UILangRussian.Text = "Russian";
            this.UILangRussian.Click += new System.EventHandler(this.UILangRussian_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Text = "&Help";
            this.帮助ToolStripMenuItem.Click += new System.EventHandler(this.帮助ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Text = "About...";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // statusSearch
            // 
            this.statusSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel2,
            this.StopSearch,
            this.refInformation,
            this.curTemperature,
            this.curPressure,
            this.curEnthalpy,
            this.curSpeVolume,
            this.currho,
            this.curEntropy,
            this.curQuality});
            this.statusSearch.Location = new System.Drawing.Point(0, 778);
            this.statusSearch.Name = "statusSearch";
            this.statusSearch.Size = new System.Drawing.Size(1280, 22);
            this.statusSearch.TabIndex = 1;
            this.statusSearch.Text = "statusSearch";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            this.toolStripProgressBar1.Visible = false;
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(23, 17);
            this.toolStripStatusLabel2.Visible = false;
            this.toolStripStatusLabel2.Text = "0%";
            // 
            // StopSearch
            // 
            this.StopSearch.Name = "StopSearch";
            this.StopSearch.IsLink = true;
            this.StopSearch.Size = new System.Drawing.Size(31, 17);
            this.StopSearch.ToolTipText = "Stop the running search or export (Esc)";
            this.StopSearch.Visible = false;
            this.StopSearch.Text = "Stop";
            this.StopSearch.Click += new System.EventHandler(this.StopSearch_Click);
            // 
            // refInformation
            // 
            this.refInformation.Name = "refInformation";
            this.refInformation.Size = new System.Drawing.Size(60, 17);
            this.refInformation.Visible = false;
            this.refInformation.Text = "";
            // 
            // curTemperature
            // 
            this.curTemperature.Name = "curTemperature";
            this.curTemperature.Size = new System.Drawing.Size(60, 17);
            this.curTemperature.Visible = false;
            this.curTemperature.Text = "T=";
            // 
            // curPressure
            // 
            this.curPressure.Name = "curPressure";
            this.curPressure.Size = new System.Drawing.Size(60, 17);
            this.curPressure.Visible = false;
            this.curPressure.Text = "p=";
            // 
            // curEnthalpy
            // 
            this.curEnthalpy.Name = "curEnthalpy";
            this.curEnthalpy.Size = new System.Drawing.Size(60, 17);
            this.curEnthalpy.Visible = false;
            this.curEnthalpy.Text = "h=";
            // 
            // curSpeVolume
            // 
            this.curSpeVolume.Name = "curSpeVolume";
            this.curSpeVolume.Size = new System.Drawing.Size(60, 17);
            this.curSpeVolume.Visible = false;
            this.curSpeVolume.Text = "V=";
            // 
            // currho
            // 
            this.currho.Name = "currho";
            this.currho.Size = new System.Drawing.Size(60, 17);
            this.currho.Visible = false;
            this.currho.Text = "rho=";
            // 
            // curEntropy
            // 
            this.curEntropy.Name = "curEntropy";
            this.curEntropy.Size = new System.Drawing.Size(60, 17);
            this.curEntropy.Visible = false;
            this.curEntropy.Text = "S=";
            // 
            // curQuality
            // 
            this.curQuality.Name = "curQuality";
            this.curQuality.Size = new System.Drawing.Size(60, 17);
            this.curQuality.Visible = false;
            this.curQuality.Text = "x=";
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 24);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.tabTree);
            this.splitContainerMain.Panel1.Controls.Add(this.panelTreeFilter);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.tabToolMain);
            this.splitContainerMain.Size = new System.Drawing.Size(1280, 754);
            this.splitContainerMain.SplitterDistance = 300;
            this.splitContainerMain.TabIndex = 0;
            // 
            // tabTree
            // 
            this.tabTree.Controls.Add(this.tabPageTree1);
            this.tabTree.Controls.Add(this.tabPageTree2);
            this.tabTree.Controls.Add(this.tabPageTree3);
            this.tabTree.Controls.Add(this.tabPageTree4);
            this.tabTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTree.Location = new System.Drawing.Point(0, 200);
            this.tabTree.Name = "tabTree";
            this.tabTree.SelectedIndex = 0;
            this.tabTree.Size = new System.Drawing.Size(300, 554);
            this.tabTree.TabIndex = 1;
            // 
            // tabPageTree1
            // 
            this.tabPageTree1.Controls.Add(this.treeView1);
            this.tabPageTree1.Location = new System.Drawing.Point(4, 22);
            this.tabPageTree1.Name = "tabPageTree1";
            this.tabPageTree1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTree1.Size = new System.Drawing.Size(292, 528);
            this.tabPageTree1.TabIndex = 0;
            this.tabPageTree1.Text = "Platform";
            this.tabPageTree1.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(286, 522);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView1_DrawNode);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // tabPageTree2
            // 
            this.tabPageTree2.Controls.Add(this.treeView2);
            this.tabPageTree2.Location = new System.Drawing.Point(4, 22);
            this.tabPageTree2.Name = "tabPageTree2";
            this.tabPageTree2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTree2.Size = new System.Drawing.Size(292, 528);
            this.tabPageTree2.TabIndex = 1;
            this.tabPageTree2.Text = "Series";
            this.tabPageTree2.UseVisualStyleBackColor = true;
            // 
            // treeView2
            // 
            this.treeView2.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView2.HideSelection = false;
            this.treeView2.Location = new System.Drawing.Point(3, 3);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(286, 522);
            this.treeView2.TabIndex = 0;
            this.treeView2.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView2_DrawNode);
            this.treeView2.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView2_NodeMouseDoubleClick);
            this.treeView2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView2_MouseDown);
            // 
            // tabPageTree3
            // 
            this.tabPageTree3.Controls.Add(this.treeView3);
            this.tabPageTree3.Location = new System.Drawing.Point(4, 22);
            this.tabPageTree3.Name = "tabPageTree3";
            this.tabPageTree3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTree3.Size = new System.Drawing.Size(292, 528);
            this.tabPageTree3.TabIndex = 2;
            this.tabPageTree3.Text = "Power";
            this.tabPageTree3.UseVisualStyleBackColor = true;
            // 
            // treeView3
            // 
            this.treeView3.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView3.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView3.HideSelection = false;
            this.treeView3.Location = new System.Drawing.Point(3, 3);
            this.treeView3.Name = "treeView3";
            this.treeView3.Size = new System.Drawing.Size(286, 522);
            this.treeView3.TabIndex = 0;
            this.treeView3.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView3_DrawNode);
            this.treeView3.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView3_NodeMouseDoubleClick);
            this.treeView3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView3_MouseDown);
            // 
            // tabPageTree4
            // 
            this.tabPageTree4.Controls.Add(this.treeView4);
            this.tabPageTree4.Location = new System.Drawing.Point(4, 22);
            this.tabPageTree4.Name = "tabPageTree4";
            this.tabPageTree4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageTree4.Size = new System.Drawing.Size(292, 528);
            this.tabPageTree4.TabIndex = 3;
            this.tabPageTree4.Text = "Refrigerant";
            this.tabPageTree4.UseVisualStyleBackColor = true;
            // 
            // treeView4
            // 
            this.treeView4.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView4.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeView4.HideSelection = false;
            this.treeView4.Location = new System.Drawing.Point(3, 3);
            this.treeView4.Name = "treeView4";
            this.treeView4.Size = new System.Drawing.Size(286, 522);
            this.treeView4.TabIndex = 0;
            this.treeView4.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView4_AfterSelect);
            this.treeView4.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.treeView4_DrawNode);
            this.treeView4.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView4_NodeMouseDoubleClick);
            this.treeView4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView4_MouseDown);
            // 
            // panelTreeFilter
            // 
            this.panelTreeFilter.Controls.Add(this.Dormevo_conditionRadioButton);
            this.panelTreeFilter.Controls.Add(this.Garnedor_conditionRadioButton);
            this.panelTreeFilter.Controls.Add(this.lblPlatForm);
            this.panelTreeFilter.Controls.Add(this.cmbPlatForm);
            this.panelTreeFilter.Controls.Add(this.lblPowerSource);
            this.panelTreeFilter.Controls.Add(this.cmbPowerSource);
            this.panelTreeFilter.Controls.Add(this.lblApplication);
            this.panelTreeFilter.Controls.Add(this.cmbApplication);
            this.panelTreeFilter.Controls.Add(this.lblRefrigeration);
            this.panelTreeFilter.Controls.Add(this.cmbRefrigeration);
            this.panelTreeFilter.Controls.Add(this.lblScrollType);
            this.panelTreeFilter.Controls.Add(this.cmbScrollType);
            this.panelTreeFilter.Controls.Add(this.butRefreshTree);
            this.panelTreeFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTreeFilter.Location = new System.Drawing.Point(0, 0);
            this.panelTreeFilter.Name = "panelTreeFilter";
            this.panelTreeFilter.Size = new System.Drawing.Size(300, 200);
            this.panelTreeFilter.TabIndex = 0;
            // 
            // Dormevo_conditionRadioButton
            // 
            this.Dormevo_conditionRadioButton.AutoSize = true;
            this.Dormevo_conditionRadioButton.Checked = true;
            this.Dormevo_conditionRadioButton.Location = new System.Drawing.Point(8, 6);
            this.Dormevo_conditionRadioButton.Name = "Dormevo_conditionRadioButton";
            this.Dormevo_conditionRadioButton.Size = new System.Drawing.Size(62, 17);
            this.Dormevo_conditionRadioButton.TabIndex = 0;
            this.Dormevo_conditionRadioButton.TabStop = true;
            this.Dormevo_conditionRadioButton.Text = "Dormevo";
            this.Dormevo_conditionRadioButton.UseVisualStyleBackColor = true;
            this.Dormevo_conditionRadioButton.CheckedChanged += new System.EventHandler(this.Dormevo_conditionRadioButton_CheckedChanged);
            // 
            // Garnedor_conditionRadioButton
            // 
            this.Garnedor_conditionRadioButton.AutoSize = true;
            this.Garnedor_conditionRadioButton.Location = new System.Drawing.Point(110, 6);
            this.Garnedor_conditionRadioButton.Name = "Garnedor_conditionRadioButton";
            this.Garnedor_conditionRadioButton.Size = new System.Drawing.Size(68, 17);
            this.Garnedor_conditionRadioButton.TabIndex = 1;
            this.Garnedor_conditionRadioButton.Text = "Garnedor";
            this.Garnedor_conditionRadioButton.UseVisualStyleBackColor = true;
            this.Garnedor_conditionRadioButton.CheckedChanged += new System.EventHandler(this.Garnedor_conditionRadioButton_CheckedChanged);
            // 
            // lblPlatForm
            // 
            this.lblPlatForm.AutoSize = true;
            this.lblPlatForm.Location = new System.Drawing.Point(8, 35);
            this.lblPlatForm.Name = "lblPlatForm";
            this.lblPlatForm.Size = new System.Drawing.Size(48, 13);
            this.lblPlatForm.TabIndex = 2;
            this.lblPlatForm.Text = "Platform";
            // 
            // cmbPlatForm
            // 
            this.cmbPlatForm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPlatForm.FormattingEnabled = true;
            this.cmbPlatForm.Location = new System.Drawing.Point(100, 32);
            this.cmbPlatForm.Name = "cmbPlatForm";
            this.cmbPlatForm.Size = new System.Drawing.Size(190, 21);
            this.cmbPlatForm.TabIndex = 3;
            this.cmbPlatForm.CheckBoxCheckedChanged += new System.EventHandler(this.cmbPlatForm_CheckBoxCheckedChanged);
            this.cmbPlatForm.TextChanged += new System.EventHandler(this.cmbPlatForm_TextChanged);
            // 
            // lblPowerSource
            // 
            this.lblPowerSource.AutoSize = true;
            this.lblPowerSource.Location = new System.Drawing.Point(8, 62);
            this.lblPowerSource.Name = "lblPowerSource";
            this.lblPowerSource.Size = new System.Drawing.Size(72, 13);
            this.lblPowerSource.TabIndex = 4;
            this.lblPowerSource.Text = "Power source";
            // 
            // cmbPowerSource
            // 
            this.cmbPowerSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPowerSource.FormattingEnabled = true;
            this.cmbPowerSource.Location = new System.Drawing.Point(100, 59);
            this.cmbPowerSource.Name = "cmbPowerSource";
            this.cmbPowerSource.Size = new System.Drawing.Size(190, 21);
            this.cmbPowerSource.TabIndex = 5;
            this.cmbPowerSource.CheckBoxCheckedChanged += new System.EventHandler(this.cmbPowerSource_CheckBoxCheckedChanged);
            // 
            // lblApplication
            // 
            this.lblApplication.AutoSize = true;
            this.lblApplication.Location = new System.Drawing.Point(8, 89);
            this.lblApplication.Name = "lblApplication";
            this.lblApplication.Size = new System.Drawing.Size(66, 13);
            this.lblApplication.TabIndex = 6;
            this.lblApplication.Text = "Application";
            // 
            // cmbApplication
            // 
            this.cmbApplication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbApplication.FormattingEnabled = true;
            this.cmbApplication.Location = new System.Drawing.Point(100, 86);
            this.cmbApplication.Name = "cmbApplication";
            this.cmbApplication.Size = new System.Drawing.Size(190, 21);
            this.cmbApplication.TabIndex = 7;
            this.cmbApplication.CheckBoxCheckedChanged += new System.EventHandler(this.cmbApplication_CheckBoxCheckedChanged);
            // 
            // lblRefrigeration
            // 
            this.lblRefrigeration.AutoSize = true;
            this.lblRefrigeration.Location = new System.Drawing.Point(8, 116);
            this.lblRefrigeration.Name = "lblRefrigeration";
            this.lblRefrigeration.Size = new System.Drawing.Size(66, 13);
            this.lblRefrigeration.TabIndex = 8;
            this.lblRefrigeration.Text = "Refrigerant";
            // 
            // cmbRefrigeration
            // 
            this.cmbRefrigeration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRefrigeration.FormattingEnabled = true;
            this.cmbRefrigeration.Location = new System.Drawing.Point(100, 113);
            this.cmbRefrigeration.Name = "cmbRefrigeration";
            this.cmbRefrigeration.Size = new System.Drawing.Size(190, 21);
            this.cmbRefrigeration.TabIndex = 9;
            this.cmbRefrigeration.CheckBoxCheckedChanged += new System.EventHandler(this.cmbRefrigeration_CheckBoxCheckedChanged);
            this.cmbRefrigeration.SelectedIndexChanged += new System.EventHandler(this.cmbRefrigeration_SelectedIndexChanged);
            // 
            // lblScrollType
            // 
            this.lblScrollType.AutoSize = true;
            this.lblScrollType.Location = new System.Drawing.Point(8, 143);
            this.lblScrollType.Name = "lblScrollType";
            this.lblScrollType.Size = new System.Drawing.Size(66, 13);
            this.lblScrollType.TabIndex = 10;
            this.lblScrollType.Text = "Scroll type";
            // 
            // cmbScrollType
            // 
            this.cmbScrollType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbScrollType.FormattingEnabled = true;
            this.cmbScrollType.Location = new System.Drawing.Point(100, 140);
            this.cmbScrollType.Name = "cmbScrollType";
            this.cmbScrollType.Size = new System.Drawing.Size(190, 21);
            this.cmbScrollType.TabIndex = 11;
            this.cmbScrollType.CheckBoxCheckedChanged += new System.EventHandler(this.cmbScrollType_CheckBoxCheckedChanged);
            // 
            // butRefreshTree
            // 
            this.butRefreshTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.butRefreshTree.Location = new System.Drawing.Point(100, 168);
            this.butRefreshTree.Name = "butRefreshTree";
            this.butRefreshTree.Size = new System.Drawing.Size(190, 25);
            this.butRefreshTree.TabIndex = 12;
            this.butRefreshTree.Text = "Refresh tree";
            this.butRefreshTree.UseVisualStyleBackColor = true;
            this.butRefreshTree.Click += new System.EventHandler(this.butRefreshTree_Click);
            // 
            // tabToolMain
            // 
            this.tabToolMain.Controls.Add(this.tabPageModel);
            this.tabToolMain.Controls.Add(this.tabPageSearch);
            this.tabToolMain.Controls.Add(this.tabPagePH);
            this.tabToolMain.Controls.Add(this.tabPageMatrix);
            this.tabToolMain.Controls.Add(this.tabPageLayout);
            this.tabToolMain.Controls.Add(this.tabPageWires);
            this.tabToolMain.Controls.Add(this.tabPageSystem);
            this.tabToolMain.Controls.Add(this.tabPageSpec);
            this.tabToolMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabToolMain.Location = new System.Drawing.Point(0, 0);
            this.tabToolMain.Name = "tabToolMain";
            this.tabToolMain.SelectedIndex = 0;
            this.tabToolMain.Size = new System.Drawing.Size(976, 754);
            this.tabToolMain.TabIndex = 0;
            this.tabToolMain.SelectedIndexChanged += new System.EventHandler(this.tabToolMain_SelectedIndexChanged);
            // 
            // tabPageModel
            // 
            this.tabPageModel.Controls.Add(this.lblModel);
            this.tabPageModel.Controls.Add(this.comModeList);
            this.tabPageModel.Controls.Add(this.lblRefList);
            this.tabPageModel.Controls.Add(this.comRefList);
            this.tabPageModel.Controls.Add(this.lblFrequency);
            this.tabPageModel.Controls.Add(this.comFrequency);
            this.tabPageModel.Controls.Add(this.lblVolts);
            this.tabPageModel.Controls.Add(this.txtVolts);
            this.tabPageModel.Controls.Add(this.groupBoxCondition);
            this.tabPageModel.Controls.Add(this.groupBox7);
            this.tabPageModel.Controls.Add(this.groupBoxResult);
            this.tabPageModel.Controls.Add(this.chart1);
            this.tabPageModel.Controls.Add(this.tabDetails);
            this.tabPageModel.AutoScroll = true;
            this.tabPageModel.AutoScrollMinSize = new System.Drawing.Size(960, 700);
            this.tabPageModel.Location = new System.Drawing.Point(4, 22);
            this.tabPageModel.Name = "tabPageModel";
            this.tabPageModel.Padding = new System.Windows.Forms.Padding(369, 377, 9, 9);
            this.tabPageModel.Size = new System.Drawing.Size(968, 728);
            this.tabPageModel.TabIndex = 0;
            this.tabPageModel.Text = "Model";
            this.tabPageModel.UseVisualStyleBackColor = true;
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.Controls.Add(this.dataCompressor);
            this.tabPageSearch.Controls.Add(this.groupBox4);
            this.tabPageSearch.AutoScroll = true;
            this.tabPageSearch.AutoScrollMinSize = new System.Drawing.Size(830, 0);
            this.tabPageSearch.Location = new System.Drawing.Point(4, 22);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSearch.Size = new System.Drawing.Size(968, 728);
            this.tabPageSearch.TabIndex = 1;
            this.tabPageSearch.Text = "Search";
            this.tabPageSearch.UseVisualStyleBackColor = true;
            // 
            // tabPagePH
            // 
            this.tabPagePH.Controls.Add(this.picDiagram);
            this.tabPagePH.Controls.Add(this.toolStripPH);
            this.tabPagePH.Location = new System.Drawing.Point(4, 22);
            this.tabPagePH.Name = "tabPagePH";
            this.tabPagePH.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePH.Size = new System.Drawing.Size(968, 728);
            this.tabPagePH.TabIndex = 2;
            this.tabPagePH.Text = "P-h diagram";
            this.tabPagePH.UseVisualStyleBackColor = true;
            // 
            // tabPageMatrix
            // 
            this.tabPageMatrix.Controls.Add(this.tabControl2);
            this.tabPageMatrix.Location = new System.Drawing.Point(4, 22);
            this.tabPageMatrix.Name = "tabPageMatrix";
            this.tabPageMatrix.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMatrix.Size = new System.Drawing.Size(968, 728);
            this.tabPageMatrix.TabIndex = 3;
            this.tabPageMatrix.Text = "Performance table";
            this.tabPageMatrix.UseVisualStyleBackColor = true;
            // 
            // tabPageLayout
            // 
            this.tabPageLayout.Location = new System.Drawing.Point(4, 22);
            this.tabPageLayout.Name = "tabPageLayout";
            this.tabPageLayout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLayout.Size = new System.Drawing.Size(968, 728);
            this.tabPageLayout.TabIndex = 4;
            this.tabPageLayout.Text = "Outline drawing";
            this.tabPageLayout.UseVisualStyleBackColor = true;
            // 
            // tabPageWires
            // 
            this.tabPageWires.Location = new System.Drawing.Point(4, 22);
            this.tabPageWires.Name = "tabPageWires";
            this.tabPageWires.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWires.Size = new System.Drawing.Size(968, 728);
            this.tabPageWires.TabIndex = 5;
            this.tabPageWires.Text = "Wiring diagram";
            this.tabPageWires.UseVisualStyleBackColor = true;
            // 
            // tabPageSystem
            // 
            this.tabPageSystem.Location = new System.Drawing.Point(4, 22);
            this.tabPageSystem.Name = "tabPageSystem";
            this.tabPageSystem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSystem.Size = new System.Drawing.Size(968, 728);
            this.tabPageSystem.TabIndex = 6;
            this.tabPageSystem.Text = "System schematic";
            this.tabPageSystem.UseVisualStyleBackColor = true;
            // 
            // tabPageSpec
            // 
            this.tabPageSpec.Controls.Add(this.TechSpecReport);
            this.tabPageSpec.Location = new System.Drawing.Point(4, 22);
            this.tabPageSpec.Name = "tabPageSpec";
            this.tabPageSpec.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSpec.Size = new System.Drawing.Size(968, 728);
            this.tabPageSpec.TabIndex = 7;
            this.tabPageSpec.Text = "Specification sheet";
            this.tabPageSpec.UseVisualStyleBackColor = true;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(8, 11);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(30, 13);
            this.lblModel.TabIndex = 0;
            this.lblModel.Text = "Model";
            // 
            // comModeList
            // 
            this.comModeList.FormattingEnabled = true;
            this.comModeList.Location = new System.Drawing.Point(60, 8);
            this.comModeList.Name = "comModeList";
            this.comModeList.Size = new System.Drawing.Size(230, 21);
            this.comModeList.TabIndex = 1;
            this.comModeList.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            // 
            // lblRefList
            // 
            this.lblRefList.AutoSize = true;
            this.lblRefList.Location = new System.Drawing.Point(305, 11);
            this.lblRefList.Name = "lblRefList";
            this.lblRefList.Size = new System.Drawing.Size(66, 13);
            this.lblRefList.TabIndex = 2;
            this.lblRefList.Text = "Refrigerant";
            // 
            // comRefList
            // 
            this.comRefList.FormattingEnabled = true;
            this.comRefList.Location = new System.Drawing.Point(375, 8);
            this.comRefList.Name = "comRefList";
            this.comRefList.Size = new System.Drawing.Size(100, 21);
            this.comRefList.TabIndex = 3;
            this.comRefList.SelectedIndexChanged += new System.EventHandler(this.comRefList_SelectedIndexChanged);
            // 
            // lblFrequency
            // 
            this.lblFrequency.AutoSize = true;
            this.lblFrequency.Location = new System.Drawing.Point(490, 11);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(84, 13);
            this.lblFrequency.TabIndex = 4;
            this.lblFrequency.Text = "Frequency (Hz)";
            // 
            // comFrequency
            // 
            this.comFrequency.FormattingEnabled = true;
            this.comFrequency.Location = new System.Drawing.Point(580, 8);
            this.comFrequency.Name = "comFrequency";
            this.comFrequency.Size = new System.Drawing.Size(70, 21);
            this.comFrequency.TabIndex = 5;
            this.comFrequency.SelectedIndexChanged += new System.EventHandler(this.comFrequency_SelectedIndexChanged);
            // 
            // lblVolts
            // 
            this.lblVolts.AutoSize = true;
            this.lblVolts.Location = new System.Drawing.Point(665, 11);
            this.lblVolts.Name = "lblVolts";
            this.lblVolts.Size = new System.Drawing.Size(66, 13);
            this.lblVolts.TabIndex = 6;
            this.lblVolts.Text = "Voltage (V)";
            // 
            // txtVolts
            // 
            this.txtVolts.Location = new System.Drawing.Point(740, 8);
            this.txtVolts.Name = "txtVolts";
            this.txtVolts.ReadOnly = true;
            this.txtVolts.Size = new System.Drawing.Size(80, 20);
            this.txtVolts.TabIndex = 7;
            // 
            // groupBoxCondition
            // 
            this.groupBoxCondition.Controls.Add(this.panelCalcBy);
            this.groupBoxCondition.Controls.Add(this.lblTe);
            this.groupBoxCondition.Controls.Add(this.txtTe);
            this.groupBoxCondition.Controls.Add(this.lblTc);
            this.groupBoxCondition.Controls.Add(this.txtTc);
            this.groupBoxCondition.Controls.Add(this.lblPressSuc);
            this.groupBoxCondition.Controls.Add(this.txtPressSuc);
            this.groupBoxCondition.Controls.Add(this.lblPressDis);
            this.groupBoxCondition.Controls.Add(this.txtPressDis);
            this.groupBoxCondition.Controls.Add(this.panelConstBy);
            this.groupBoxCondition.Controls.Add(this.txtSH);
            this.groupBoxCondition.Controls.Add(this.txtTempRG);
            this.groupBoxCondition.Controls.Add(this.lblSC);
            this.groupBoxCondition.Controls.Add(this.txtSC);
            this.groupBoxCondition.Controls.Add(this.lblSTDCondition);
            this.groupBoxCondition.Controls.Add(this.comSTDCondition);
            this.groupBoxCondition.Controls.Add(this.button1);
            this.groupBoxCondition.Controls.Add(this.butSingleReport);
            this.groupBoxCondition.Location = new System.Drawing.Point(8, 38);
            this.groupBoxCondition.Name = "groupBoxCondition";
            this.groupBoxCondition.Size = new System.Drawing.Size(300, 306);
            this.groupBoxCondition.TabIndex = 8;
            this.groupBoxCondition.TabStop = false;
            this.groupBoxCondition.Text = "Operating condition";
            // 
            // panelCalcBy
            // 
            this.panelCalcBy.Controls.Add(this.radioByTemp);
            this.panelCalcBy.Controls.Add(this.radioByPress);
            this.panelCalcBy.Location = new System.Drawing.Point(6, 16);
            this.panelCalcBy.Name = "panelCalcBy";
            this.panelCalcBy.Size = new System.Drawing.Size(288, 24);
            this.panelCalcBy.TabIndex = 0;
            // 
            // radioByTemp
            // 
            this.radioByTemp.AutoSize = true;
            this.radioByTemp.Checked = true;
            this.radioByTemp.Location = new System.Drawing.Point(2, 3);
            this.radioByTemp.Name = "radioByTemp";
            this.radioByTemp.Size = new System.Drawing.Size(104, 17);
            this.radioByTemp.TabIndex = 0;
            this.radioByTemp.TabStop = true;
            this.radioByTemp.Text = "By temperature";
            this.radioByTemp.UseVisualStyleBackColor = true;
            this.radioByTemp.CheckedChanged += new System.EventHandler(this.radioByTemp_CheckedChanged);
            // 
            // radioByPress
            // 
            this.radioByPress.AutoSize = true;
            this.radioByPress.Location = new System.Drawing.Point(140, 3);
            this.radioByPress.Name = "radioByPress";
            this.radioByPress.Size = new System.Drawing.Size(86, 17);
            this.radioByPress.TabIndex = 1;
            this.radioByPress.Text = "By pressure";
            this.radioByPress.UseVisualStyleBackColor = true;
            this.radioByPress.CheckedChanged += new System.EventHandler(this.radioByPress_CheckedChanged);
            // 
            // lblTe
            // 
            this.lblTe.AutoSize = true;
            this.lblTe.Location = new System.Drawing.Point(8, 47);
            this.lblTe.Name = "lblTe";
            this.lblTe.Size = new System.Drawing.Size(102, 13);
            this.lblTe.TabIndex = 1;
            this.lblTe.Text = "Evaporating temp.";
            // 
            // txtTe
            // 
            this.txtTe.Location = new System.Drawing.Point(170, 44);
            this.txtTe.Name = "txtTe";
            this.txtTe.Size = new System.Drawing.Size(120, 20);
            this.txtTe.TabIndex = 2;
            this.txtTe.TextChanged += new System.EventHandler(this.txtTe_TextChanged);
            this.txtTe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTe_KeyPress);
            this.txtTe.Leave += new System.EventHandler(this.txtTe_Leave);
            // 
            // lblTc
            // 
            this.lblTc.AutoSize = true;
            this.lblTc.Location = new System.Drawing.Point(8, 73);
            this.lblTc.Name = "lblTc";
            this.lblTc.Size = new System.Drawing.Size(96, 13);
            this.lblTc.TabIndex = 3;
            this.lblTc.Text = "Condensing temp.";
            // 
            // txtTc
            // 
            this.txtTc.Location = new System.Drawing.Point(170, 70);
            this.txtTc.Name = "txtTc";
            this.txtTc.Size = new System.Drawing.Size(120, 20);
            this.txtTc.TabIndex = 4;
            this.txtTc.TextChanged += new System.EventHandler(this.txtTc_TextChanged);
            this.txtTc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTc_KeyPress);
            this.txtTc.Leave += new System.EventHandler(this.txtTc_Leave);
            // 
            // lblPressSuc
            // 
            this.lblPressSuc.AutoSize = true;
            this.lblPressSuc.Location = new System.Drawing.Point(8, 99);
            this.lblPressSuc.Name = "lblPressSuc";
            this.lblPressSuc.Size = new System.Drawing.Size(96, 13);
            this.lblPressSuc.TabIndex = 5;
            this.lblPressSuc.Text = "Suction pressure";
            // 
            // txtPressSuc
            // 
            this.txtPressSuc.Location = new System.Drawing.Point(170, 96);
            this.txtPressSuc.Name = "txtPressSuc";
            this.txtPressSuc.ReadOnly = true;
            this.txtPressSuc.Size = new System.Drawing.Size(120, 20);
            this.txtPressSuc.TabIndex = 6;
            this.txtPressSuc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPressSuc_KeyPress);
            // 
            // lblPressDis
            // 
            this.lblPressDis.AutoSize = true;
            this.lblPressDis.Location = new System.Drawing.Point(8, 125);
            this.lblPressDis.Name = "lblPressDis";
            this.lblPressDis.Size = new System.Drawing.Size(108, 13);
            this.lblPressDis.TabIndex = 7;
            this.lblPressDis.Text = "Discharge pressure";
            // 
            // txtPressDis
            // 
            this.txtPressDis.Location = new System.Drawing.Point(170, 122);
            this.txtPressDis.Name = "txtPressDis";
            this.txtPressDis.ReadOnly = true;
            this.txtPressDis.Size = new System.Drawing.Size(120, 20);
            this.txtPressDis.TabIndex = 8;
            this.txtPressDis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPressDis_KeyPress);
            // 
            // panelConstBy
            // 
            this.panelConstBy.Controls.Add(this.radioConstSH);
            this.panelConstBy.Controls.Add(this.radioConstRG);
            this.panelConstBy.Location = new System.Drawing.Point(6, 146);
            this.panelConstBy.Name = "panelConstBy";
            this.panelConstBy.Size = new System.Drawing.Size(160, 52);
            this.panelConstBy.TabIndex = 9;
            // 
            // radioConstSH
            // 
            this.radioConstSH.AutoSize = true;
            this.radioConstSH.Checked = true;
            this.radioConstSH.Location = new System.Drawing.Point(2, 3);
            this.radioConstSH.Name = "radioConstSH";
            this.radioConstSH.Size = new System.Drawing.Size(74, 17);
            this.radioConstSH.TabIndex = 0;
            this.radioConstSH.TabStop = true;
            this.radioConstSH.Text = "Superheat";
            this.radioConstSH.UseVisualStyleBackColor = true;
            this.radioConstSH.CheckedChanged += new System.EventHandler(this.radioConstSH_CheckedChanged);
            // 
            // radioConstRG
            // 
            this.radioConstRG.AutoSize = true;
            this.radioConstRG.Location = new System.Drawing.Point(2, 29);
            this.radioConstRG.Name = "radioConstRG";
            this.radioConstRG.Size = new System.Drawing.Size(116, 17);
            this.radioConstRG.TabIndex = 1;
            this.radioConstRG.Text = "Return gas temp.";
            this.radioConstRG.UseVisualStyleBackColor = true;
            this.radioConstRG.CheckedChanged += new System.EventHandler(this.radioConstRG_CheckedChanged);
            // 
            // txtSH
            // 
            this.txtSH.Location = new System.Drawing.Point(170, 148);
            this.txtSH.Name = "txtSH";
            this.txtSH.Size = new System.Drawing.Size(120, 20);
            this.txtSH.TabIndex = 10;
            this.txtSH.TextChanged += new System.EventHandler(this.txtSH_TextChanged);
            this.txtSH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSH_KeyPress);
            this.txtSH.Leave += new System.EventHandler(this.txtSH_Leave);
            // 
            // txtTempRG
            // 
            this.txtTempRG.Location = new System.Drawing.Point(170, 174);
            this.txtTempRG.Name = "txtTempRG";
            this.txtTempRG.ReadOnly = true;
            this.txtTempRG.Size = new System.Drawing.Size(120, 20);
            this.txtTempRG.TabIndex = 11;
            this.txtTempRG.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTempRG_KeyPress);
            this.txtTempRG.Leave += new System.EventHandler(this.txtTempRG_Leave);
            // 
            // lblSC
            // 
            this.lblSC.AutoSize = true;
            this.lblSC.Location = new System.Drawing.Point(8, 203);
            this.lblSC.Name = "lblSC";
            this.lblSC.Size = new System.Drawing.Size(60, 13);
            this.lblSC.TabIndex = 12;
            this.lblSC.Text = "Subcooling";
            // 
            // txtSC
            // 
            this.txtSC.Location = new System.Drawing.Point(170, 200);
            this.txtSC.Name = "txtSC";
            this.txtSC.Size = new System.Drawing.Size(120, 20);
            this.txtSC.TabIndex = 13;
            this.txtSC.TextChanged += new System.EventHandler(this.txtSC_TextChanged);
            this.txtSC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSC_KeyPress);
            // 
            // lblSTDCondition
            // 
            this.lblSTDCondition.AutoSize = true;
            this.lblSTDCondition.Location = new System.Drawing.Point(8, 229);
            this.lblSTDCondition.Name = "lblSTDCondition";
            this.lblSTDCondition.Size = new System.Drawing.Size(108, 13);
            this.lblSTDCondition.TabIndex = 14;
            this.lblSTDCondition.Text = "Standard condition";
            // 
            // comSTDCondition
            // 
            this.comSTDCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSTDCondition.FormattingEnabled = true;
            this.comSTDCondition.Location = new System.Drawing.Point(170, 226);
            this.comSTDCondition.Name = "comSTDCondition";
            this.comSTDCondition.Size = new System.Drawing.Size(120, 21);
            this.comSTDCondition.TabIndex = 15;
            this.comSTDCondition.SelectedIndexChanged += new System.EventHandler(this.comSTDCondition_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 262);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(135, 30);
            this.button1.TabIndex = 16;
            this.button1.Text = "Calculate";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // butSingleReport
            // 
            this.butSingleReport.Enabled = false;
            this.butSingleReport.Location = new System.Drawing.Point(155, 262);
            this.butSingleReport.Name = "butSingleReport";
            this.butSingleReport.Size = new System.Drawing.Size(135, 30);
            this.butSingleReport.TabIndex = 17;
            this.butSingleReport.Text = "Single-point report...";
            this.butSingleReport.UseVisualStyleBackColor = true;
            this.butSingleReport.Click += new System.EventHandler(this.butSingleReport_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.lblEccSH);
            this.groupBox7.Controls.Add(this.txtEccSH);
            this.groupBox7.Controls.Add(this.lblEccTd);
            this.groupBox7.Controls.Add(this.txtEccTd);
            this.groupBox7.Controls.Add(this.lblInjPress);
            this.groupBox7.Controls.Add(this.txtInjPress);
            this.groupBox7.Controls.Add(this.lblSIT);
            this.groupBox7.Controls.Add(this.txtSIT);
            this.groupBox7.Controls.Add(this.lblInjMF);
            this.groupBox7.Controls.Add(this.txtInjMF);
            this.groupBox7.Controls.Add(this.lblEccLoad);
            this.groupBox7.Controls.Add(this.txtEccLoad);
            this.groupBox7.Location = new System.Drawing.Point(8, 350);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(300, 182);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "EVI (economizer)";
            // 
            // lblEccSH
            // 
            this.lblEccSH.AutoSize = true;
            this.lblEccSH.Location = new System.Drawing.Point(8, 23);
            this.lblEccSH.Name = "lblEccSH";
            this.lblEccSH.Size = new System.Drawing.Size(120, 13);
            this.lblEccSH.TabIndex = 0;
            this.lblEccSH.Text = "Economizer superheat";
            // 
            // txtEccSH
            // 
            this.txtEccSH.Location = new System.Drawing.Point(170, 20);
            this.txtEccSH.Name = "txtEccSH";
            this.txtEccSH.Size = new System.Drawing.Size(120, 20);
            this.txtEccSH.TabIndex = 1;
            // 
            // lblEccTd
            // 
            this.lblEccTd.AutoSize = true;
            this.lblEccTd.Location = new System.Drawing.Point(8, 49);
            this.lblEccTd.Name = "lblEccTd";
            this.lblEccTd.Size = new System.Drawing.Size(114, 13);
            this.lblEccTd.TabIndex = 2;
            this.lblEccTd.Text = "Economizer approach";
            // 
            // txtEccTd
            // 
            this.txtEccTd.Location = new System.Drawing.Point(170, 46);
            this.txtEccTd.Name = "txtEccTd";
            this.txtEccTd.Size = new System.Drawing.Size(120, 20);
            this.txtEccTd.TabIndex = 3;
            // 
            // lblInjPress
            // 
            this.lblInjPress.AutoSize = true;
            this.lblInjPress.Location = new System.Drawing.Point(8, 75);
            this.lblInjPress.Name = "lblInjPress";
            this.lblInjPress.Size = new System.Drawing.Size(108, 13);
            this.lblInjPress.TabIndex = 4;
            this.lblInjPress.Text = "Injection pressure";
            // 
            // txtInjPress
            // 
            this.txtInjPress.Location = new System.Drawing.Point(170, 72);
            this.txtInjPress.Name = "txtInjPress";
            this.txtInjPress.ReadOnly = true;
            this.txtInjPress.Size = new System.Drawing.Size(120, 20);
            this.txtInjPress.TabIndex = 5;
            this.txtInjPress.Text = "0";
            // 
            // lblSIT
            // 
            this.lblSIT.AutoSize = true;
            this.lblSIT.Location = new System.Drawing.Point(8, 101);
            this.lblSIT.Name = "lblSIT";
            this.lblSIT.Size = new System.Drawing.Size(120, 13);
            this.lblSIT.TabIndex = 6;
            this.lblSIT.Text = "Sat. injection temp.";
            // 
            // txtSIT
            // 
            this.txtSIT.Location = new System.Drawing.Point(170, 98);
            this.txtSIT.Name = "txtSIT";
            this.txtSIT.ReadOnly = true;
            this.txtSIT.Size = new System.Drawing.Size(120, 20);
            this.txtSIT.TabIndex = 7;
            // 
            // lblInjMF
            // 
            this.lblInjMF.AutoSize = true;
            this.lblInjMF.Location = new System.Drawing.Point(8, 127);
            this.lblInjMF.Name = "lblInjMF";
            this.lblInjMF.Size = new System.Drawing.Size(114, 13);
            this.lblInjMF.TabIndex = 8;
            this.lblInjMF.Text = "Injection mass flow";
            // 
            // txtInjMF
            // 
            this.txtInjMF.Location = new System.Drawing.Point(170, 124);
            this.txtInjMF.Name = "txtInjMF";
            this.txtInjMF.ReadOnly = true;
            this.txtInjMF.Size = new System.Drawing.Size(120, 20);
            this.txtInjMF.TabIndex = 9;
            // 
            // lblEccLoad
            // 
            this.lblEccLoad.AutoSize = true;
            this.lblEccLoad.Location = new System.Drawing.Point(8, 153);
            this.lblEccLoad.Name = "lblEccLoad";
            this.lblEccLoad.Size = new System.Drawing.Size(90, 13);
            this.lblEccLoad.TabIndex = 10;
            this.lblEccLoad.Text = "Economizer load";
            // 
            // txtEccLoad
            // 
            this.txtEccLoad.Location = new System.Drawing.Point(170, 150);
            this.txtEccLoad.Name = "txtEccLoad";
            this.txtEccLoad.ReadOnly = true;
            this.txtEccLoad.Size = new System.Drawing.Size(120, 20);
            this.txtEccLoad.TabIndex = 11;
            // 
            // groupBoxResult
            // 
            this.groupBoxResult.Controls.Add(this.lblCapCool);
            this.groupBoxResult.Controls.Add(this.txtCapCool);
            this.groupBoxResult.Controls.Add(this.lblCapHeat);
            this.groupBoxResult.Controls.Add(this.txtCapHeat);
            this.groupBoxResult.Controls.Add(this.lblPower);
            this.groupBoxResult.Controls.Add(this.txtPower);
            this.groupBoxResult.Controls.Add(this.lblRunCurrent);
            this.groupBoxResult.Controls.Add(this.txtRunCurrent);
            this.groupBoxResult.Controls.Add(this.lblCOPCool);
            this.groupBoxResult.Controls.Add(this.txtCOPCool);
            this.groupBoxResult.Controls.Add(this.lblMF);
            this.groupBoxResult.Controls.Add(this.txtMF);
            this.groupBoxResult.Controls.Add(this.lblTempDis);
            this.groupBoxResult.Controls.Add(this.txtTempDis);
            this.groupBoxResult.Controls.Add(this.lblTempLiq);
            this.groupBoxResult.Controls.Add(this.txtTempLiq);
            this.groupBoxResult.Controls.Add(this.lblIsentro);
            this.groupBoxResult.Controls.Add(this.txtIsentro);
            this.groupBoxResult.Location = new System.Drawing.Point(316, 38);
            this.groupBoxResult.Name = "groupBoxResult";
            this.groupBoxResult.Size = new System.Drawing.Size(280, 306);
            this.groupBoxResult.TabIndex = 10;
            this.groupBoxResult.TabStop = false;
            this.groupBoxResult.Text = "Results";
            // 
            // lblCapCool
            // 
            this.lblCapCool.AutoSize = true;
            this.lblCapCool.Location = new System.Drawing.Point(8, 23);
            this.lblCapCool.Name = "lblCapCool";
            this.lblCapCool.Size = new System.Drawing.Size(96, 13);
            this.lblCapCool.TabIndex = 0;
            this.lblCapCool.Text = "Cooling capacity";
            // 
            // txtCapCool
            // 
            this.txtCapCool.Location = new System.Drawing.Point(150, 20);
            this.txtCapCool.Name = "txtCapCool";
            this.txtCapCool.ReadOnly = true;
            this.txtCapCool.Size = new System.Drawing.Size(120, 20);
            this.txtCapCool.TabIndex = 1;
            // 
            // lblCapHeat
            // 
            this.lblCapHeat.AutoSize = true;
            this.lblCapHeat.Location = new System.Drawing.Point(8, 49);
            this.lblCapHeat.Name = "lblCapHeat";
            this.lblCapHeat.Size = new System.Drawing.Size(96, 13);
            this.lblCapHeat.TabIndex = 2;
            this.lblCapHeat.Text = "Heating capacity";
            // 
            // txtCapHeat
            // 
            this.txtCapHeat.Location = new System.Drawing.Point(150, 46);
            this.txtCapHeat.Name = "txtCapHeat";
            this.txtCapHeat.ReadOnly = true;
            this.txtCapHeat.Size = new System.Drawing.Size(120, 20);
            this.txtCapHeat.TabIndex = 3;
            // 
            // lblPower
            // 
            this.lblPower.AutoSize = true;
            this.lblPower.Location = new System.Drawing.Point(8, 75);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(90, 13);
            this.lblPower.TabIndex = 4;
            this.lblPower.Text = "Power input (W)";
            // 
            // txtPower
            // 
            this.txtPower.Location = new System.Drawing.Point(150, 72);
            this.txtPower.Name = "txtPower";
            this.txtPower.ReadOnly = true;
            this.txtPower.Size = new System.Drawing.Size(120, 20);
            this.txtPower.TabIndex = 5;
            // 
            // lblRunCurrent
            // 
            this.lblRunCurrent.AutoSize = true;
            this.lblRunCurrent.Location = new System.Drawing.Point(8, 101);
            this.lblRunCurrent.Name = "lblRunCurrent";
            this.lblRunCurrent.Size = new System.Drawing.Size(66, 13);
            this.lblRunCurrent.TabIndex = 6;
            this.lblRunCurrent.Text = "Current (A)";
            // 
            // txtRunCurrent
            // 
            this.txtRunCurrent.Location = new System.Drawing.Point(150, 98);
            this.txtRunCurrent.Name = "txtRunCurrent";
            this.txtRunCurrent.ReadOnly = true;
            this.txtRunCurrent.Size = new System.Drawing.Size(120, 20);
            this.txtRunCurrent.TabIndex = 7;
            // 
            // lblCOPCool
            // 
            this.lblCOPCool.AutoSize = true;
            this.lblCOPCool.Location = new System.Drawing.Point(8, 127);
            this.lblCOPCool.Name = "lblCOPCool";
            this.lblCOPCool.Size = new System.Drawing.Size(20, 13);
            this.lblCOPCool.TabIndex = 8;
            this.lblCOPCool.Text = "COP";
            // 
            // txtCOPCool
            // 
            this.txtCOPCool.Location = new System.Drawing.Point(150, 124);
            this.txtCOPCool.Name = "txtCOPCool";
            this.txtCOPCool.ReadOnly = true;
            this.txtCOPCool.Size = new System.Drawing.Size(120, 20);
            this.txtCOPCool.TabIndex = 9;
            // 
            // lblMF
            // 
            this.lblMF.AutoSize = true;
            this.lblMF.Location = new System.Drawing.Point(8, 153);
            this.lblMF.Name = "lblMF";
            this.lblMF.Size = new System.Drawing.Size(54, 13);
            this.lblMF.TabIndex = 10;
            this.lblMF.Text = "Mass flow";
            // 
            // txtMF
            // 
            this.txtMF.Location = new System.Drawing.Point(150, 150);
            this.txtMF.Name = "txtMF";
            this.txtMF.ReadOnly = true;
            this.txtMF.Size = new System.Drawing.Size(120, 20);
            this.txtMF.TabIndex = 11;
            // 
            // lblTempDis
            // 
            this.lblTempDis.AutoSize = true;
            this.lblTempDis.Location = new System.Drawing.Point(8, 179);
            this.lblTempDis.Name = "lblTempDis";
            this.lblTempDis.Size = new System.Drawing.Size(90, 13);
            this.lblTempDis.TabIndex = 12;
            this.lblTempDis.Text = "Discharge temp.";
            // 
            // txtTempDis
            // 
            this.txtTempDis.Location = new System.Drawing.Point(150, 176);
            this.txtTempDis.Name = "txtTempDis";
            this.txtTempDis.ReadOnly = true;
            this.txtTempDis.Size = new System.Drawing.Size(120, 20);
            this.txtTempDis.TabIndex = 13;
            // 
            // lblTempLiq
            // 
            this.lblTempLiq.AutoSize = true;
            this.lblTempLiq.Location = new System.Drawing.Point(8, 205);
            this.lblTempLiq.Name = "lblTempLiq";
            this.lblTempLiq.Size = new System.Drawing.Size(72, 13);
            this.lblTempLiq.TabIndex = 14;
            this.lblTempLiq.Text = "Liquid temp.";
            // 
            // txtTempLiq
            // 
            this.txtTempLiq.Location = new System.Drawing.Point(150, 202);
            this.txtTempLiq.Name = "txtTempLiq";
            this.txtTempLiq.ReadOnly = true;
            this.txtTempLiq.Size = new System.Drawing.Size(120, 20);
            this.txtTempLiq.TabIndex = 15;
            // 
            // lblIsentro
            // 
            this.lblIsentro.AutoSize = true;
            this.lblIsentro.Location = new System.Drawing.Point(8, 231);
            this.lblIsentro.Name = "lblIsentro";
            this.lblIsentro.Size = new System.Drawing.Size(126, 13);
            this.lblIsentro.TabIndex = 16;
            this.lblIsentro.Text = "Isentropic efficiency";
            // 
            // txtIsentro
            // 
            this.txtIsentro.Location = new System.Drawing.Point(150, 228);
            this.txtIsentro.Name = "txtIsentro";
            this.txtIsentro.ReadOnly = true;
            this.txtIsentro.Size = new System.Drawing.Size(120, 20);
            this.txtIsentro.TabIndex = 17;
            // 
            // chart1
            // 
            this.chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
            this.chart1.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend("Legend1"));
            this.chart1.Titles.Add(new System.Windows.Forms.DataVisualization.Charting.Title());
            this.chart1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.chart1.Location = new System.Drawing.Point(604, 38);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(356, 306);
            this.chart1.TabIndex = 11;
            this.chart1.Text = "chart1";
            // 
            // tabDetails
            // 
            this.tabDetails.Controls.Add(this.tabPageCycle);
            this.tabDetails.Controls.Add(this.tabPageAccess);
            this.tabDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDetails.Location = new System.Drawing.Point(316, 350);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.SelectedIndex = 0;
            this.tabDetails.Size = new System.Drawing.Size(644, 370);
            this.tabDetails.TabIndex = 12;
            // 
            // tabPageCycle
            // 
            this.tabPageCycle.Controls.Add(this.pictureBox1);
            this.tabPageCycle.Controls.Add(this.listPHInfor);
            this.tabPageCycle.Location = new System.Drawing.Point(4, 22);
            this.tabPageCycle.Name = "tabPageCycle";
            this.tabPageCycle.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCycle.Size = new System.Drawing.Size(636, 344);
            this.tabPageCycle.TabIndex = 0;
            this.tabPageCycle.Text = "Cycle state points";
            this.tabPageCycle.UseVisualStyleBackColor = true;
            // 
            // tabPageAccess
            // 
            this.tabPageAccess.Controls.Add(this.gridAccess);
            this.tabPageAccess.Controls.Add(this.button6);
            this.tabPageAccess.Location = new System.Drawing.Point(4, 22);
            this.tabPageAccess.Name = "tabPageAccess";
            this.tabPageAccess.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAccess.Size = new System.Drawing.Size(636, 344);
            this.tabPageAccess.TabIndex = 1;
            this.tabPageAccess.Text = "Accessories";
            this.tabPageAccess.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Controls.Add(this.picLED_PH);
            this.pictureBox1.Controls.Add(this.picLED_Sys);
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(630, 205);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // picLED_PH
            // 
            this.picLED_PH.BackColor = System.Drawing.Color.Transparent;
            this.picLED_PH.Location = new System.Drawing.Point(0, 0);
            this.picLED_PH.Name = "picLED_PH";
            this.picLED_PH.Size = new System.Drawing.Size(18, 18);
            this.picLED_PH.TabIndex = 0;
            this.picLED_PH.TabStop = false;
            this.picLED_PH.Visible = false;
            this.picLED_PH.Paint += new System.Windows.Forms.PaintEventHandler(this.picLED_Paint);
            // 
            // picLED_Sys
            // 
            this.picLED_Sys.BackColor = System.Drawing.Color.Transparent;
            this.picLED_Sys.Location = new System.Drawing.Point(0, 0);
            this.picLED_Sys.Name = "picLED_Sys";
            this.picLED_Sys.Size = new System.Drawing.Size(18, 18);
            this.picLED_Sys.TabIndex = 1;
            this.picLED_Sys.TabStop = false;
            this.picLED_Sys.Visible = false;
            this.picLED_Sys.Paint += new System.Windows.Forms.PaintEventHandler(this.picLED_Sys_Paint);
            // 
            // listPHInfor
            // 
            this.listPHInfor.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.listPHInfor.FullRowSelect = true;
            this.listPHInfor.GridLines = true;
            this.listPHInfor.HideSelection = false;
            this.listPHInfor.Location = new System.Drawing.Point(3, 212);
            this.listPHInfor.MultiSelect = false;
            this.listPHInfor.Name = "listPHInfor";
            this.listPHInfor.Size = new System.Drawing.Size(630, 156);
            this.listPHInfor.TabIndex = 1;
            this.listPHInfor.UseCompatibleStateImageBehavior = false;
            this.listPHInfor.View = System.Windows.Forms.View.Details;
            this.listPHInfor.Click += new System.EventHandler(this.listPHInfor_Click);
            this.listPHInfor.SelectedIndexChanged += new System.EventHandler(this.listPHInfor_SelectedIndexChanged);
            // 
            // gridAccess
            // 
            this.gridAccess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAccPartNo,
            this.colAccSpec,
            this.colAccName,
            this.colAccDescription,
            this.colAccQty,
            this.colAccConfig,
            this.colAccImage});
            this.gridAccess.AllowUserToAddRows = false;
            this.gridAccess.AllowUserToDeleteRows = false;
            this.gridAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAccess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridAccess.Location = new System.Drawing.Point(3, 3);
            this.gridAccess.Name = "gridAccess";
            this.gridAccess.ReadOnly = true;
            this.gridAccess.RowHeadersVisible = false;
            this.gridAccess.Size = new System.Drawing.Size(630, 302);
            this.gridAccess.TabIndex = 0;
            // 
            // colAccPartNo
            // 
            this.colAccPartNo.HeaderText = "Part no.";
            this.colAccPartNo.Name = "colAccPartNo";
            this.colAccPartNo.ReadOnly = true;
            this.colAccPartNo.Width = 90;
            // 
            // colAccSpec
            // 
            this.colAccSpec.HeaderText = "Specification";
            this.colAccSpec.Name = "colAccSpec";
            this.colAccSpec.ReadOnly = true;
            this.colAccSpec.Width = 110;
            // 
            // colAccName
            // 
            this.colAccName.HeaderText = "Name";
            this.colAccName.Name = "colAccName";
            this.colAccName.ReadOnly = true;
            this.colAccName.Width = 110;
            // 
            // colAccDescription
            // 
            this.colAccDescription.HeaderText = "Description";
            this.colAccDescription.Name = "colAccDescription";
            this.colAccDescription.ReadOnly = true;
            this.colAccDescription.Width = 160;
            // 
            // colAccQty
            // 
            this.colAccQty.HeaderText = "Qty";
            this.colAccQty.Name = "colAccQty";
            this.colAccQty.ReadOnly = true;
            this.colAccQty.Width = 40;
            // 
            // colAccConfig
            // 
            this.colAccConfig.HeaderText = "Configuration";
            this.colAccConfig.Name = "colAccConfig";
            this.colAccConfig.ReadOnly = true;
            this.colAccConfig.Width = 100;
            // 
            // colAccImage
            // 
            this.colAccImage.HeaderText = "Image";
            this.colAccImage.Name = "colAccImage";
            this.colAccImage.ReadOnly = true;
            this.colAccImage.Width = 90;
            // 
            // button6
            // 
            this.button6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button6.Location = new System.Drawing.Point(3, 311);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(140, 27);
            this.button6.TabIndex = 0;
            this.button6.Text = "Accessories PDF...";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblSearchTe);
            this.groupBox4.Controls.Add(this.textBox5);
            this.groupBox4.Controls.Add(this.lblSearchTc);
            this.groupBox4.Controls.Add(this.textBox4);
            this.groupBox4.Controls.Add(this.lblSearchSH);
            this.groupBox4.Controls.Add(this.textBox3);
            this.groupBox4.Controls.Add(this.lblSearchSC);
            this.groupBox4.Controls.Add(this.textBox2);
            this.groupBox4.Controls.Add(this.lblSearchSTD);
            this.groupBox4.Controls.Add(this.cmdSTDConditions);
            this.groupBox4.Controls.Add(this.lblCapacity);
            this.groupBox4.Controls.Add(this.textBox1);
            this.groupBox4.Controls.Add(this.lblUpperTol);
            this.groupBox4.Controls.Add(this.comUpperTol);
            this.groupBox4.Controls.Add(this.lblLowTol);
            this.groupBox4.Controls.Add(this.comLowTol);
            this.groupBox4.Controls.Add(this.panelSearchMode);
            this.groupBox4.Controls.Add(this.lblSearchPower);
            this.groupBox4.Controls.Add(this.comPowerSource);
            this.groupBox4.Controls.Add(this.lblSearchRef);
            this.groupBox4.Controls.Add(this.comRefrigerant);
            this.groupBox4.Controls.Add(this.lblSearchApp);
            this.groupBox4.Controls.Add(this.comApplication);
            this.groupBox4.Controls.Add(this.lblSearchMachine);
            this.groupBox4.Controls.Add(this.comMachineType);
            this.groupBox4.Controls.Add(this.lblSearchFreq);
            this.groupBox4.Controls.Add(this.comFreq);
            this.groupBox4.Controls.Add(this.button4);
            this.groupBox4.Controls.Add(this.button5);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Location = new System.Drawing.Point(8, 8);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(952, 188);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Search conditions";
            // 
            // lblSearchTe
            // 
            this.lblSearchTe.AutoSize = true;
            this.lblSearchTe.Location = new System.Drawing.Point(8, 23);
            this.lblSearchTe.Name = "lblSearchTe";
            this.lblSearchTe.Size = new System.Drawing.Size(102, 13);
            this.lblSearchTe.TabIndex = 0;
            this.lblSearchTe.Text = "Evaporating temp.";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(120, 20);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(80, 20);
            this.textBox5.TabIndex = 1;
            this.textBox5.Text = "7.2";
            // 
            // lblSearchTc
            // 
            this.lblSearchTc.AutoSize = true;
            this.lblSearchTc.Location = new System.Drawing.Point(8, 49);
            this.lblSearchTc.Name = "lblSearchTc";
            this.lblSearchTc.Size = new System.Drawing.Size(96, 13);
            this.lblSearchTc.TabIndex = 2;
            this.lblSearchTc.Text = "Condensing temp.";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(120, 46);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(80, 20);
            this.textBox4.TabIndex = 3;
            this.textBox4.Text = "54.4";
            // 
            // lblSearchSH
            // 
            this.lblSearchSH.AutoSize = true;
            this.lblSearchSH.Location = new System.Drawing.Point(8, 75);
            this.lblSearchSH.Name = "lblSearchSH";
            this.lblSearchSH.Size = new System.Drawing.Size(54, 13);
            this.lblSearchSH.TabIndex = 4;
            this.lblSearchSH.Text = "Superheat";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(120, 72);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(80, 20);
            this.textBox3.TabIndex = 5;
            this.textBox3.Text = "11.1";
            // 
            // lblSearchSC
            // 
            this.lblSearchSC.AutoSize = true;
            this.lblSearchSC.Location = new System.Drawing.Point(8, 101);
            this.lblSearchSC.Name = "lblSearchSC";
            this.lblSearchSC.Size = new System.Drawing.Size(60, 13);
            this.lblSearchSC.TabIndex = 6;
            this.lblSearchSC.Text = "Subcooling";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(120, 98);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(80, 20);
            this.textBox2.TabIndex = 7;
            this.textBox2.Text = "8.3";
            // 
            // lblSearchSTD
            // 
            this.lblSearchSTD.AutoSize = true;
            this.lblSearchSTD.Location = new System.Drawing.Point(8, 127);
            this.lblSearchSTD.Name = "lblSearchSTD";
            this.lblSearchSTD.Size = new System.Drawing.Size(108, 13);
            this.lblSearchSTD.TabIndex = 8;
            this.lblSearchSTD.Text = "Standard condition";
            // 
            // cmdSTDConditions
            // 
            this.cmdSTDConditions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdSTDConditions.FormattingEnabled = true;
            this.cmdSTDConditions.Location = new System.Drawing.Point(120, 124);
            this.cmdSTDConditions.Name = "cmdSTDConditions";
            this.cmdSTDConditions.Size = new System.Drawing.Size(170, 21);
            this.cmdSTDConditions.TabIndex = 9;
            this.cmdSTDConditions.SelectedIndexChanged += new System.EventHandler(this.cmdSTDConditions_SelectedIndexChanged);
            // 
            // lblCapacity
            // 
            this.lblCapacity.AutoSize = true;
            this.lblCapacity.Location = new System.Drawing.Point(215, 23);
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Size = new System.Drawing.Size(102, 13);
            this.lblCapacity.TabIndex = 10;
            this.lblCapacity.Text = "Required capacity";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(330, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(80, 20);
            this.textBox1.TabIndex = 11;
            this.textBox1.Text = "10000";
            // 
            // lblUpperTol
            // 
            this.lblUpperTol.AutoSize = true;
            this.lblUpperTol.Location = new System.Drawing.Point(215, 49);
            this.lblUpperTol.Name = "lblUpperTol";
            this.lblUpperTol.Size = new System.Drawing.Size(90, 13);
            this.lblUpperTol.TabIndex = 12;
            this.lblUpperTol.Text = "Upper tolerance";
            // 
            // comUpperTol
            // 
            this.comUpperTol.Items.AddRange(new object[] {
            "5%",
            "10%",
            "15%",
            "20%"});
            this.comUpperTol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comUpperTol.FormattingEnabled = true;
            this.comUpperTol.Location = new System.Drawing.Point(330, 46);
            this.comUpperTol.Name = "comUpperTol";
            this.comUpperTol.Size = new System.Drawing.Size(80, 21);
            this.comUpperTol.TabIndex = 13;
            this.comUpperTol.SelectedIndex = 1;
            // 
            // lblLowTol
            // 
            this.lblLowTol.AutoSize = true;
            this.lblLowTol.Location = new System.Drawing.Point(215, 75);
            this.lblLowTol.Name = "lblLowTol";
            this.lblLowTol.Size = new System.Drawing.Size(90, 13);
            this.lblLowTol.TabIndex = 14;
            this.lblLowTol.Text = "Lower tolerance";
            // 
            // comLowTol
            // 
            this.comLowTol.Items.AddRange(new object[] {
            "5%",
            "10%",
            "15%",
            "20%"});
            this.comLowTol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comLowTol.FormattingEnabled = true;
            this.comLowTol.Location = new System.Drawing.Point(330, 72);
            this.comLowTol.Name = "comLowTol";
            this.comLowTol.Size = new System.Drawing.Size(80, 21);
            this.comLowTol.TabIndex = 15;
            this.comLowTol.SelectedIndex = 1;
            // 
            // panelSearchMode
            // 
            this.panelSearchMode.Controls.Add(this.radioButton1);
            this.panelSearchMode.Controls.Add(this.radioHeating);
            this.panelSearchMode.Location = new System.Drawing.Point(213, 98);
            this.panelSearchMode.Name = "panelSearchMode";
            this.panelSearchMode.Size = new System.Drawing.Size(200, 24);
            this.panelSearchMode.TabIndex = 16;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(2, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(62, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Cooling";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioHeating
            // 
            this.radioHeating.AutoSize = true;
            this.radioHeating.Location = new System.Drawing.Point(90, 3);
            this.radioHeating.Name = "radioHeating";
            this.radioHeating.Size = new System.Drawing.Size(62, 17);
            this.radioHeating.TabIndex = 1;
            this.radioHeating.Text = "Heating";
            this.radioHeating.UseVisualStyleBackColor = true;
            // 
            // lblSearchPower
            // 
            this.lblSearchPower.AutoSize = true;
            this.lblSearchPower.Location = new System.Drawing.Point(440, 23);
            this.lblSearchPower.Name = "lblSearchPower";
            this.lblSearchPower.Size = new System.Drawing.Size(72, 13);
            this.lblSearchPower.TabIndex = 17;
            this.lblSearchPower.Text = "Power source";
            // 
            // comPowerSource
            // 
            this.comPowerSource.FormattingEnabled = true;
            this.comPowerSource.Location = new System.Drawing.Point(540, 20);
            this.comPowerSource.Name = "comPowerSource";
            this.comPowerSource.Size = new System.Drawing.Size(160, 21);
            this.comPowerSource.TabIndex = 18;
            this.comPowerSource.CheckBoxCheckedChanged += new System.EventHandler(this.comPowerSource_CheckBoxCheckedChanged);
            // 
            // lblSearchRef
            // 
            this.lblSearchRef.AutoSize = true;
            this.lblSearchRef.Location = new System.Drawing.Point(440, 49);
            this.lblSearchRef.Name = "lblSearchRef";
            this.lblSearchRef.Size = new System.Drawing.Size(66, 13);
            this.lblSearchRef.TabIndex = 19;
            this.lblSearchRef.Text = "Refrigerant";
            // 
            // comRefrigerant
            // 
            this.comRefrigerant.FormattingEnabled = true;
            this.comRefrigerant.Location = new System.Drawing.Point(540, 46);
            this.comRefrigerant.Name = "comRefrigerant";
            this.comRefrigerant.Size = new System.Drawing.Size(160, 21);
            this.comRefrigerant.TabIndex = 20;
            this.comRefrigerant.CheckBoxCheckedChanged += new System.EventHandler(this.comRefrigerant_CheckBoxCheckedChanged);
            // 
            // lblSearchApp
            // 
            this.lblSearchApp.AutoSize = true;
            this.lblSearchApp.Location = new System.Drawing.Point(440, 75);
            this.lblSearchApp.Name = "lblSearchApp";
            this.lblSearchApp.Size = new System.Drawing.Size(66, 13);
            this.lblSearchApp.TabIndex = 21;
            this.lblSearchApp.Text = "Application";
            // 
            // comApplication
            // 
            this.comApplication.FormattingEnabled = true;
            this.comApplication.Location = new System.Drawing.Point(540, 72);
            this.comApplication.Name = "comApplication";
            this.comApplication.Size = new System.Drawing.Size(160, 21);
            this.comApplication.TabIndex = 22;
            this.comApplication.CheckBoxCheckedChanged += new System.EventHandler(this.comApplication_CheckBoxCheckedChanged);
            // 
            // lblSearchMachine
            // 
            this.lblSearchMachine.AutoSize = true;
            this.lblSearchMachine.Location = new System.Drawing.Point(440, 101);
            this.lblSearchMachine.Name = "lblSearchMachine";
            this.lblSearchMachine.Size = new System.Drawing.Size(72, 13);
            this.lblSearchMachine.TabIndex = 23;
            this.lblSearchMachine.Text = "Machine type";
            // 
            // comMachineType
            // 
            this.comMachineType.FormattingEnabled = true;
            this.comMachineType.Location = new System.Drawing.Point(540, 98);
            this.comMachineType.Name = "comMachineType";
            this.comMachineType.Size = new System.Drawing.Size(160, 21);
            this.comMachineType.TabIndex = 24;
            this.comMachineType.CheckBoxCheckedChanged += new System.EventHandler(this.comMachineType_CheckBoxCheckedChanged);
            // 
            // lblSearchFreq
            // 
            this.lblSearchFreq.AutoSize = true;
            this.lblSearchFreq.Location = new System.Drawing.Point(440, 127);
            this.lblSearchFreq.Name = "lblSearchFreq";
            this.lblSearchFreq.Size = new System.Drawing.Size(84, 13);
            this.lblSearchFreq.TabIndex = 25;
            this.lblSearchFreq.Text = "Frequency (Hz)";
            // 
            // comFreq
            // 
            this.comFreq.Items.AddRange(new object[] {
            "50",
            "60"});
            this.comFreq.FormattingEnabled = true;
            this.comFreq.Location = new System.Drawing.Point(540, 124);
            this.comFreq.Name = "comFreq";
            this.comFreq.Size = new System.Drawing.Size(160, 21);
            this.comFreq.TabIndex = 26;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(120, 150);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(110, 30);
            this.button4.TabIndex = 27;
            this.button4.Text = "Search";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(240, 150);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(110, 30);
            this.button5.TabIndex = 28;
            this.button5.Text = "Export list...";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // dataCompressor
            // 
            this.dataCompressor.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colModel,
            this.colFrequency,
            this.colVoltage,
            this.colRefrigerant,
            this.colHP,
            this.colDisplacement,
            this.colPowerSource,
            this.colCapacity,
            this.colPower,
            this.colCurrent,
            this.colCop,
            this.colDeviation,
            this.colRemark});
            this.dataCompressor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataCompressor.FullRowSelect = true;
            this.dataCompressor.GridLines = true;
            this.dataCompressor.HideSelection = false;
            this.dataCompressor.Location = new System.Drawing.Point(8, 174);
            this.dataCompressor.MultiSelect = false;
            this.dataCompressor.Name = "dataCompressor";
            this.dataCompressor.Size = new System.Drawing.Size(952, 546);
            this.dataCompressor.TabIndex = 1;
            this.dataCompressor.UseCompatibleStateImageBehavior = false;
            this.dataCompressor.View = System.Windows.Forms.View.Details;
            this.dataCompressor.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.dataCompressor_ColumnClick);
            this.dataCompressor.SelectedIndexChanged += new System.EventHandler(this.dataCompressor_SelectedIndexChanged);
            this.dataCompressor.DoubleClick += new System.EventHandler(this.dataCompressor_DoubleClick);
            this.dataCompressor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataCompressor_MouseUp);
            // 
            // colModel
            // 
            this.colModel.Text = "Model";
            this.colModel.Width = 160;
            // 
            // colFrequency
            // 
            this.colFrequency.Text = "Frequency";
            this.colFrequency.Width = 60;
            // 
            // colVoltage
            // 
            this.colVoltage.Text = "Voltage";
            this.colVoltage.Width = 60;
            // 
            // colRefrigerant
            // 
            this.colRefrigerant.Text = "Refrigerant";
            this.colRefrigerant.Width = 80;
            // 
            // colHP
            // 
            this.colHP.Text = "HP";
            this.colHP.Width = 45;
            // 
            // colDisplacement
            // 
            this.colDisplacement.Text = "Displacement";
            this.colDisplacement.Width = 80;
            // 
            // colPowerSource
            // 
            this.colPowerSource.Text = "Power source";
            this.colPowerSource.Width = 85;
            // 
            // colCapacity
            // 
            this.colCapacity.Text = "Capacity";
            this.colCapacity.Width = 90;
            // 
            // colPower
            // 
            this.colPower.Text = "Power (W)";
            this.colPower.Width = 75;
            // 
            // colCurrent
            // 
            this.colCurrent.Text = "Current (A)";
            this.colCurrent.Width = 75;
            // 
            // colCop
            // 
            this.colCop.Text = "COP";
            this.colCop.Width = 55;
            // 
            // colDeviation
            // 
            this.colDeviation.Text = "Deviation";
            this.colDeviation.Width = 75;
            // 
            // colRemark
            // 
            this.colRemark.Text = "Remark";
            this.colRemark.Width = 100;
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ExportReport_Sel});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(240, 26);
            // 
            // ExportReport_Sel
            // 
            this.ExportReport_Sel.Name = "ExportReport_Sel";
            this.ExportReport_Sel.Size = new System.Drawing.Size(239, 22);
            this.ExportReport_Sel.Text = "Export specification sheet...";
            this.ExportReport_Sel.Click += new System.EventHandler(this.ExportReport_Sel_Click);
            // 
            // picDiagram
            // 
            this.picDiagram.BackColor = System.Drawing.Color.White;
            this.picDiagram.ContextMenuStrip = this.contextMenuStrip2;
            this.picDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picDiagram.Location = new System.Drawing.Point(3, 28);
            this.picDiagram.Name = "picDiagram";
            this.picDiagram.Size = new System.Drawing.Size(962, 697);
            this.picDiagram.TabIndex = 1;
            this.picDiagram.TabStop = false;
            this.picDiagram.Paint += new System.Windows.Forms.PaintEventHandler(this.picDiagram_Paint);
            this.picDiagram.MouseHover += new System.EventHandler(this.picDiagram_MouseHover);
            // 
            // toolStripPH
            // 
            this.toolStripPH.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton3,
            this.toolStripButton2,
            this.phSaveImage,
            this.toolStripSeparator6,
            this.phEditMode,
            this.toolTest});
            this.toolStripPH.Location = new System.Drawing.Point(3, 3);
            this.toolStripPH.Name = "toolStripPH";
            this.toolStripPH.Size = new System.Drawing.Size(962, 25);
            this.toolStripPH.TabIndex = 0;
            this.toolStripPH.Text = "toolStripPH";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Size = new System.Drawing.Size(58, 22);
            this.toolStripButton1.Text = "Setup...";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Size = new System.Drawing.Size(70, 22);
            this.toolStripButton3.Text = "Reset view";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton1_Click_1);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Size = new System.Drawing.Size(82, 22);
            this.toolStripButton2.Text = "Save diagram";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // phSaveImage
            // 
            this.phSaveImage.Name = "phSaveImage";
            this.phSaveImage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.phSaveImage.Size = new System.Drawing.Size(88, 22);
            this.phSaveImage.Text = "Save image...";
            this.phSaveImage.Click += new System.EventHandler(this.phSaveImage_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // phEditMode
            // 
            this.phEditMode.Name = "phEditMode";
            this.phEditMode.CheckOnClick = true;
            this.phEditMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.phEditMode.Size = new System.Drawing.Size(64, 22);
            this.phEditMode.Text = "Edit mode";
            this.phEditMode.Click += new System.EventHandler(this.ToolEditMode_Click);
            // 
            // toolTest
            // 
            this.toolTest.Name = "toolTest";
            this.toolTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolTest.Size = new System.Drawing.Size(34, 22);
            this.toolTest.Text = "Test";
            this.toolTest.Click += new System.EventHandler(this.toolTest_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menLabelShow,
            this.menHideLabel,
            this.menDeleteCurve});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(200, 70);
            // 
            // menLabelShow
            // 
            this.menLabelShow.Name = "menLabelShow";
            this.menLabelShow.Size = new System.Drawing.Size(199, 22);
            this.menLabelShow.Text = "Show labels";
            this.menLabelShow.Click += new System.EventHandler(this.menLabelShow_Click);
            // 
            // menHideLabel
            // 
            this.menHideLabel.Name = "menHideLabel";
            this.menHideLabel.Size = new System.Drawing.Size(199, 22);
            this.menHideLabel.Text = "Hide labels";
            this.menHideLabel.Click += new System.EventHandler(this.menHideLabel_Click);
            // 
            // menDeleteCurve
            // 
            this.menDeleteCurve.Name = "menDeleteCurve";
            this.menDeleteCurve.Size = new System.Drawing.Size(199, 22);
            this.menDeleteCurve.Text = "Delete selected curve";
            this.menDeleteCurve.Click += new System.EventHandler(this.menDeleteCurve_Click);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage8);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(962, 722);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.Resize += new System.EventHandler(this.tabControl2_Resize);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.dataSheet);
            this.tabPage8.Controls.Add(this.panelMatrixRange);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(954, 696);
            this.tabPage8.TabIndex = 0;
            this.tabPage8.Text = "Datasheet";
            this.tabPage8.UseVisualStyleBackColor = true;
            this.tabPage8.Resize += new System.EventHandler(this.tabPage8_Resize);
            // 
            // dataSheet
            // 
            this.dataSheet.AllowUserToAddRows = false;
            this.dataSheet.AllowUserToDeleteRows = false;
            this.dataSheet.AllowUserToResizeRows = false;
            this.dataSheet.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataSheet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataSheet.ColumnHeadersVisible = false;
            this.dataSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataSheet.Location = new System.Drawing.Point(3, 39);
            this.dataSheet.Name = "dataSheet";
            this.dataSheet.ReadOnly = true;
            this.dataSheet.RowHeadersVisible = false;
            this.dataSheet.Size = new System.Drawing.Size(948, 654);
            this.dataSheet.TabIndex = 1;
            this.dataSheet.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataSheet_CellPainting);
            // 
            // panelMatrixRange
            // 
            this.panelMatrixRange.Controls.Add(this.lblTe0);
            this.panelMatrixRange.Controls.Add(this.txtTe0);
            this.panelMatrixRange.Controls.Add(this.lblTe1);
            this.panelMatrixRange.Controls.Add(this.txtTe1);
            this.panelMatrixRange.Controls.Add(this.lblDTe);
            this.panelMatrixRange.Controls.Add(this.txtdTe);
            this.panelMatrixRange.Controls.Add(this.lblTc0);
            this.panelMatrixRange.Controls.Add(this.txtTc0);
            this.panelMatrixRange.Controls.Add(this.lblTc1);
            this.panelMatrixRange.Controls.Add(this.txtTc1);
            this.panelMatrixRange.Controls.Add(this.lblDTc);
            this.panelMatrixRange.Controls.Add(this.txtdTc);
            this.panelMatrixRange.Controls.Add(this.button2);
            this.panelMatrixRange.Controls.Add(this.button3);
            this.panelMatrixRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMatrixRange.Location = new System.Drawing.Point(3, 3);
            this.panelMatrixRange.Name = "panelMatrixRange";
            this.panelMatrixRange.Size = new System.Drawing.Size(948, 66);
            this.panelMatrixRange.TabIndex = 0;
            // 
            // lblTe0
            // 
            this.lblTe0.AutoSize = true;
            this.lblTe0.Location = new System.Drawing.Point(6, 11);
            this.lblTe0.Name = "lblTe0";
            this.lblTe0.Size = new System.Drawing.Size(42, 13);
            this.lblTe0.TabIndex = 0;
            this.lblTe0.Text = "Te from";
            // 
            // txtTe0
            // 
            this.txtTe0.Location = new System.Drawing.Point(55, 8);
            this.txtTe0.Name = "txtTe0";
            this.txtTe0.Size = new System.Drawing.Size(50, 20);
            this.txtTe0.TabIndex = 1;
            this.txtTe0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTe0_KeyPress);
            // 
            // lblTe1
            // 
            this.lblTe1.AutoSize = true;
            this.lblTe1.Location = new System.Drawing.Point(110, 11);
            this.lblTe1.Name = "lblTe1";
            this.lblTe1.Size = new System.Drawing.Size(20, 13);
            this.lblTe1.TabIndex = 2;
            this.lblTe1.Text = "to";
            // 
            // txtTe1
            // 
            this.txtTe1.Location = new System.Drawing.Point(128, 8);
            this.txtTe1.Name = "txtTe1";
            this.txtTe1.Size = new System.Drawing.Size(50, 20);
            this.txtTe1.TabIndex = 3;
            this.txtTe1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTe1_KeyPress);
            // 
            // lblDTe
            // 
            this.lblDTe.AutoSize = true;
            this.lblDTe.Location = new System.Drawing.Point(183, 11);
            this.lblDTe.Name = "lblDTe";
            this.lblDTe.Size = new System.Drawing.Size(24, 13);
            this.lblDTe.TabIndex = 4;
            this.lblDTe.Text = "step";
            // 
            // txtdTe
            // 
            this.txtdTe.Location = new System.Drawing.Point(213, 8);
            this.txtdTe.Name = "txtdTe";
            this.txtdTe.Size = new System.Drawing.Size(40, 20);
            this.txtdTe.TabIndex = 5;
            this.txtdTe.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtdTe_KeyPress);
            // 
            // lblTc0
            // 
            this.lblTc0.AutoSize = true;
            this.lblTc0.Location = new System.Drawing.Point(275, 11);
            this.lblTc0.Name = "lblTc0";
            this.lblTc0.Size = new System.Drawing.Size(42, 13);
            this.lblTc0.TabIndex = 6;
            this.lblTc0.Text = "Tc from";
            // 
            // txtTc0
            // 
            this.txtTc0.Location = new System.Drawing.Point(324, 8);
            this.txtTc0.Name = "txtTc0";
            this.txtTc0.Size = new System.Drawing.Size(50, 20);
            this.txtTc0.TabIndex = 7;
            this.txtTc0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTc0_KeyPress);
            // 
            // lblTc1
            // 
            this.lblTc1.AutoSize = true;
            this.lblTc1.Location = new System.Drawing.Point(379, 11);
            this.lblTc1.Name = "lblTc1";
            this.lblTc1.Size = new System.Drawing.Size(20, 13);
            this.lblTc1.TabIndex = 8;
            this.lblTc1.Text = "to";
            // 
            // txtTc1
            // 
            this.txtTc1.Location = new System.Drawing.Point(397, 8);
            this.txtTc1.Name = "txtTc1";
            this.txtTc1.Size = new System.Drawing.Size(50, 20);
            this.txtTc1.TabIndex = 9;
            this.txtTc1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTc1_KeyPress);
            // 
            // lblDTc
            // 
            this.lblDTc.AutoSize = true;
            this.lblDTc.Location = new System.Drawing.Point(452, 11);
            this.lblDTc.Name = "lblDTc";
            this.lblDTc.Size = new System.Drawing.Size(24, 13);
            this.lblDTc.TabIndex = 10;
            this.lblDTc.Text = "step";
            // 
            // txtdTc
            // 
            this.txtdTc.Location = new System.Drawing.Point(482, 8);
            this.txtdTc.Name = "txtdTc";
            this.txtdTc.Size = new System.Drawing.Size(40, 20);
            this.txtdTc.TabIndex = 11;
            this.txtdTc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtdTc_KeyPress);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(6, 34);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 26);
            this.button2.TabIndex = 12;
            this.button2.Text = "Fill";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(106, 34);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(90, 26);
            this.button3.TabIndex = 13;
            this.button3.Text = "Export...";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // TechSpecReport
            // 
            this.TechSpecReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TechSpecReport.Location = new System.Drawing.Point(3, 3);
            this.TechSpecReport.Name = "TechSpecReport";
            this.TechSpecReport.Size = new System.Drawing.Size(962, 722);
            this.TechSpecReport.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meuTechReportItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(240, 26);
            // 
            // meuTechReportItem
            // 
            this.meuTechReportItem.Name = "meuTechReportItem";
            this.meuTechReportItem.Size = new System.Drawing.Size(239, 22);
            this.meuTechReportItem.Text = "Export specification sheets...";
            this.meuTechReportItem.Click += new System.EventHandler(this.meuTechReport);
            // 
            // phtoolTip1
            // 
            this.phtoolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.phtoolTip1_Popup);
            // 
            // timer_LED
            // 
            this.timer_LED.Enabled = true;
            this.timer_LED.Interval = 300;
            this.timer_LED.Tick += new System.EventHandler(this.timer_LED_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.statusSearch);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(1024, 640);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OBVIZA";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.frmMain_PreviewKeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusSearch.ResumeLayout(false);
            this.statusSearch.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel1.PerformLayout();
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.tabTree.ResumeLayout(false);
            this.tabPageTree1.ResumeLayout(false);
            this.tabPageTree1.PerformLayout();
            this.tabPageTree2.ResumeLayout(false);
            this.tabPageTree2.PerformLayout();
            this.tabPageTree3.ResumeLayout(false);
            this.tabPageTree3.PerformLayout();
            this.tabPageTree4.ResumeLayout(false);
            this.tabPageTree4.PerformLayout();
            this.panelTreeFilter.ResumeLayout(false);
            this.panelTreeFilter.PerformLayout();
            this.tabToolMain.ResumeLayout(false);
            this.tabPageModel.ResumeLayout(false);
            this.tabPageModel.PerformLayout();
            this.tabPageSearch.ResumeLayout(false);
            this.tabPageSearch.PerformLayout();
            this.tabPagePH.ResumeLayout(false);
            this.tabPagePH.PerformLayout();
            this.tabPageMatrix.ResumeLayout(false);
            this.tabPageMatrix.PerformLayout();
            this.tabPageLayout.ResumeLayout(false);
            this.tabPageLayout.PerformLayout();
            this.tabPageWires.ResumeLayout(false);
            this.tabPageWires.PerformLayout();
            this.tabPageSystem.ResumeLayout(false);
            this.tabPageSystem.PerformLayout();
            this.tabPageSpec.ResumeLayout(false);
            this.tabPageSpec.PerformLayout();
            this.groupBoxCondition.ResumeLayout(false);
            this.groupBoxCondition.PerformLayout();
            this.panelCalcBy.ResumeLayout(false);
            this.panelCalcBy.PerformLayout();
            this.panelConstBy.ResumeLayout(false);
            this.panelConstBy.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBoxResult.ResumeLayout(false);
            this.groupBoxResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.tabDetails.ResumeLayout(false);
            this.tabPageCycle.ResumeLayout(false);
            this.tabPageCycle.PerformLayout();
            this.tabPageAccess.ResumeLayout(false);
            this.tabPageAccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pictureBox1.ResumeLayout(false);
            this.pictureBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLED_PH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLED_Sys)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAccess)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panelSearchMode.ResumeLayout(false);
            this.panelSearchMode.PerformLayout();
            this.contextMenuStrip3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picDiagram)).EndInit();
            this.toolStripPH.ResumeLayout(false);
            this.toolStripPH.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSheet)).EndInit();
            this.panelMatrixRange.ResumeLayout(false);
            this.panelMatrixRange.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            resources.ApplyResources(this.meuFile, "meuFile");
            resources.ApplyResources(this.meuExport, "meuExport");
            resources.ApplyResources(this.输出技术规格书ToolStripMenuItem, "输出技术规格书ToolStripMenuItem");
            resources.ApplyResources(this.ExportSingle, "ExportSingle");
            resources.ApplyResources(this.ExportMulti, "ExportMulti");
            resources.ApplyResources(this.ExportByFile, "ExportByFile");
            resources.ApplyResources(this.meuPerMatrixSel, "meuPerMatrixSel");
            resources.ApplyResources(this.meuPerMatrixMerge, "meuPerMatrixMerge");
            resources.ApplyResources(this.规格参数ToolStripMenuItem, "规格参数ToolStripMenuItem");
            resources.ApplyResources(this.hzToolStripMenuItem, "hzToolStripMenuItem");
            resources.ApplyResources(this.规格参数60HzToolStripMenuItem, "规格参数60HzToolStripMenuItem");
            resources.ApplyResources(this.型号对照表ToolStripMenuItem, "型号对照表ToolStripMenuItem");
            resources.ApplyResources(this.hzABToolStripMenuItem, "hzABToolStripMenuItem");
            resources.ApplyResources(this.hzCDEToolStripMenuItem, "hzCDEToolStripMenuItem");
            resources.ApplyResources(this.电参数ToolStripMenuItem, "电参数ToolStripMenuItem");
            resources.ApplyResources(this.性能参数表ToolStripMenuItem, "性能参数表ToolStripMenuItem");
            resources.ApplyResources(this.meuCoefficients, "meuCoefficients");
            resources.ApplyResources(this.ExportSingleCoefficients, "ExportSingleCoefficients");
            resources.ApplyResources(this.meuBatchPolys, "meuBatchPolys");
            resources.ApplyResources(this.产线数据ToolStripMenuItem, "产线数据ToolStripMenuItem");
            resources.ApplyResources(this.meuDataCheck, "meuDataCheck");
            resources.ApplyResources(this.meuTools, "meuTools");
            resources.ApplyResources(this.meuEXVSel, "meuEXVSel");
            resources.ApplyResources(this.eVI电子膨胀阀ToolStripMenuItem, "eVI电子膨胀阀ToolStripMenuItem");
            resources.ApplyResources(this.meuLiqInjCapillary, "meuLiqInjCapillary");
            resources.ApplyResources(this.meuSysCapillary, "meuSysCapillary");
            resources.ApplyResources(this.meu_SysTube, "meu_SysTube");
            resources.ApplyResources(this.冷凝机组SEPRToolStripMenuItem, "冷凝机组SEPRToolStripMenuItem");
            resources.ApplyResources(this.十系数求解ToolStripMenuItem, "十系数求解ToolStripMenuItem");
            resources.ApplyResources(this.pHToolStripMenuItem, "pHToolStripMenuItem");
            resources.ApplyResources(this.创建PH曲线ToolStripMenuItem, "创建PH曲线ToolStripMenuItem");
            resources.ApplyResources(this.meuSettings, "meuSettings");
            resources.ApplyResources(this.eMUnits_Setup, "eMUnits_Setup");
            resources.ApplyResources(this.meuEVIConfig, "meuEVIConfig");
            resources.ApplyResources(this.规格书保存路径ToolStripMenuItem, "规格书保存路径ToolStripMenuItem");
            resources.ApplyResources(this.meuLanguage, "meuLanguage");
            resources.ApplyResources(this.UILangChineseJ, "UILangChineseJ");
            resources.ApplyResources(this.UILangChineseF, "UILangChineseF");
            resources.ApplyResources(this.UILangSpanish, "UILangSpanish");
            resources.ApplyResources(this.UILangRussian, "UILangRussian");
            resources.ApplyResources(this.帮助ToolStripMenuItem, "帮助ToolStripMenuItem");
            resources.ApplyResources(this.关于ToolStripMenuItem, "关于ToolStripMenuItem");
            resources.ApplyResources(this.StopSearch, "StopSearch");
            resources.ApplyResources(this.tabPageTree1, "tabPageTree1");
            resources.ApplyResources(this.tabPageTree2, "tabPageTree2");
            resources.ApplyResources(this.tabPageTree3, "tabPageTree3");
            resources.ApplyResources(this.tabPageTree4, "tabPageTree4");
            resources.ApplyResources(this.lblPlatForm, "lblPlatForm");
            resources.ApplyResources(this.lblPowerSource, "lblPowerSource");
            resources.ApplyResources(this.lblApplication, "lblApplication");
            resources.ApplyResources(this.lblRefrigeration, "lblRefrigeration");
            resources.ApplyResources(this.lblScrollType, "lblScrollType");
            resources.ApplyResources(this.butRefreshTree, "butRefreshTree");
            resources.ApplyResources(this.tabPageModel, "tabPageModel");
            resources.ApplyResources(this.tabPageSearch, "tabPageSearch");
            resources.ApplyResources(this.tabPagePH, "tabPagePH");
            resources.ApplyResources(this.tabPageMatrix, "tabPageMatrix");
            resources.ApplyResources(this.tabPageLayout, "tabPageLayout");
            resources.ApplyResources(this.tabPageWires, "tabPageWires");
            resources.ApplyResources(this.tabPageSystem, "tabPageSystem");
            resources.ApplyResources(this.tabPageSpec, "tabPageSpec");
            resources.ApplyResources(this.lblModel, "lblModel");
            resources.ApplyResources(this.lblRefList, "lblRefList");
            resources.ApplyResources(this.lblFrequency, "lblFrequency");
            resources.ApplyResources(this.lblVolts, "lblVolts");
            resources.ApplyResources(this.groupBoxCondition, "groupBoxCondition");
            resources.ApplyResources(this.radioByTemp, "radioByTemp");
            resources.ApplyResources(this.radioByPress, "radioByPress");
            resources.ApplyResources(this.lblTe, "lblTe");
            resources.ApplyResources(this.lblTc, "lblTc");
            resources.ApplyResources(this.lblPressSuc, "lblPressSuc");
            resources.ApplyResources(this.lblPressDis, "lblPressDis");
            resources.ApplyResources(this.radioConstSH, "radioConstSH");
            resources.ApplyResources(this.radioConstRG, "radioConstRG");
            resources.ApplyResources(this.lblSC, "lblSC");
            resources.ApplyResources(this.lblSTDCondition, "lblSTDCondition");
            resources.ApplyResources(this.button1, "button1");
            resources.ApplyResources(this.butSingleReport, "butSingleReport");
            resources.ApplyResources(this.groupBox7, "groupBox7");
            resources.ApplyResources(this.lblEccSH, "lblEccSH");
            resources.ApplyResources(this.lblEccTd, "lblEccTd");
            resources.ApplyResources(this.lblInjPress, "lblInjPress");
            resources.ApplyResources(this.lblSIT, "lblSIT");
            resources.ApplyResources(this.lblInjMF, "lblInjMF");
            resources.ApplyResources(this.lblEccLoad, "lblEccLoad");
            resources.ApplyResources(this.groupBoxResult, "groupBoxResult");
            resources.ApplyResources(this.lblCapCool, "lblCapCool");
            resources.ApplyResources(this.lblCapHeat, "lblCapHeat");
            resources.ApplyResources(this.lblPower, "lblPower");
            resources.ApplyResources(this.lblRunCurrent, "lblRunCurrent");
            resources.ApplyResources(this.lblCOPCool, "lblCOPCool");
            resources.ApplyResources(this.lblMF, "lblMF");
            resources.ApplyResources(this.lblTempDis, "lblTempDis");
            resources.ApplyResources(this.lblTempLiq, "lblTempLiq");
            resources.ApplyResources(this.lblIsentro, "lblIsentro");
            resources.ApplyResources(this.tabPageCycle, "tabPageCycle");
            resources.ApplyResources(this.tabPageAccess, "tabPageAccess");
            resources.ApplyResources(this.colAccPartNo, "colAccPartNo");
            resources.ApplyResources(this.colAccSpec, "colAccSpec");
            resources.ApplyResources(this.colAccName, "colAccName");
            resources.ApplyResources(this.colAccDescription, "colAccDescription");
            resources.ApplyResources(this.colAccQty, "colAccQty");
            resources.ApplyResources(this.colAccConfig, "colAccConfig");
            resources.ApplyResources(this.colAccImage, "colAccImage");
            resources.ApplyResources(this.button6, "button6");
            resources.ApplyResources(this.groupBox4, "groupBox4");
            resources.ApplyResources(this.lblSearchTe, "lblSearchTe");
            resources.ApplyResources(this.lblSearchTc, "lblSearchTc");
            resources.ApplyResources(this.lblSearchSH, "lblSearchSH");
            resources.ApplyResources(this.lblSearchSC, "lblSearchSC");
            resources.ApplyResources(this.lblSearchSTD, "lblSearchSTD");
            resources.ApplyResources(this.lblCapacity, "lblCapacity");
            resources.ApplyResources(this.lblUpperTol, "lblUpperTol");
            resources.ApplyResources(this.lblLowTol, "lblLowTol");
            resources.ApplyResources(this.radioButton1, "radioButton1");
            resources.ApplyResources(this.radioHeating, "radioHeating");
            resources.ApplyResources(this.lblSearchPower, "lblSearchPower");
            resources.ApplyResources(this.lblSearchRef, "lblSearchRef");
            resources.ApplyResources(this.lblSearchApp, "lblSearchApp");
            resources.ApplyResources(this.lblSearchMachine, "lblSearchMachine");
            resources.ApplyResources(this.lblSearchFreq, "lblSearchFreq");
            resources.ApplyResources(this.button4, "button4");
            resources.ApplyResources(this.button5, "button5");
            resources.ApplyResources(this.colModel, "colModel");
            resources.ApplyResources(this.colFrequency, "colFrequency");
            resources.ApplyResources(this.colVoltage, "colVoltage");
            resources.ApplyResources(this.colRefrigerant, "colRefrigerant");
            resources.ApplyResources(this.colHP, "colHP");
            resources.ApplyResources(this.colDisplacement, "colDisplacement");
            resources.ApplyResources(this.colPowerSource, "colPowerSource");
            resources.ApplyResources(this.colCapacity, "colCapacity");
            resources.ApplyResources(this.colPower, "colPower");
            resources.ApplyResources(this.colCurrent, "colCurrent");
            resources.ApplyResources(this.colDeviation, "colDeviation");
            resources.ApplyResources(this.colRemark, "colRemark");
            resources.ApplyResources(this.ExportReport_Sel, "ExportReport_Sel");
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            resources.ApplyResources(this.phSaveImage, "phSaveImage");
            resources.ApplyResources(this.phEditMode, "phEditMode");
            resources.ApplyResources(this.toolTest, "toolTest");
            resources.ApplyResources(this.menLabelShow, "menLabelShow");
            resources.ApplyResources(this.menHideLabel, "menHideLabel");
            resources.ApplyResources(this.menDeleteCurve, "menDeleteCurve");
            resources.ApplyResources(this.tabPage8, "tabPage8");
            resources.ApplyResources(this.lblTe0, "lblTe0");
            resources.ApplyResources(this.lblTe1, "lblTe1");
            resources.ApplyResources(this.lblDTe, "lblDTe");
            resources.ApplyResources(this.lblTc0, "lblTc0");
            resources.ApplyResources(this.lblTc1, "lblTc1");
            resources.ApplyResources(this.lblDTc, "lblDTc");
            resources.ApplyResources(this.button2, "button2");
            resources.ApplyResources(this.button3, "button3");
            resources.ApplyResources(this.meuTechReportItem, "meuTechReportItem");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem meuFile;
        private System.Windows.Forms.ToolStripMenuItem meuExport;
        private System.Windows.Forms.ToolStripMenuItem 输出技术规格书ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExportSingle;
        private System.Windows.Forms.ToolStripMenuItem ExportMulti;
        private System.Windows.Forms.ToolStripMenuItem ExportByFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem meuPerMatrixSel;
        private System.Windows.Forms.ToolStripMenuItem meuPerMatrixMerge;
        private System.Windows.Forms.ToolStripMenuItem 规格参数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 规格参数60HzToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 型号对照表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hzABToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hzCDEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 电参数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 性能参数表ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meuCoefficients;
        private System.Windows.Forms.ToolStripMenuItem ExportSingleCoefficients;
        private System.Windows.Forms.ToolStripMenuItem meuBatchPolys;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 产线数据ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meuDataCheck;
        private System.Windows.Forms.ToolStripMenuItem meuTools;
        private System.Windows.Forms.ToolStripMenuItem meuEXVSel;
        private System.Windows.Forms.ToolStripMenuItem eVI电子膨胀阀ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meuLiqInjCapillary;
        private System.Windows.Forms.ToolStripMenuItem meuSysCapillary;
        private System.Windows.Forms.ToolStripMenuItem meu_SysTube;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 冷凝机组SEPRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 十系数求解ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem pHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 创建PH曲线ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meuSettings;
        private System.Windows.Forms.ToolStripMenuItem eMUnits_Setup;
        private System.Windows.Forms.ToolStripMenuItem meuEVIConfig;
        private System.Windows.Forms.ToolStripMenuItem 规格书保存路径ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem meuLanguage;
        private System.Windows.Forms.ToolStripMenuItem UILangEnglish;
        private System.Windows.Forms.ToolStripMenuItem UILangChineseJ;
        private System.Windows.Forms.ToolStripMenuItem UILangChineseF;
        private System.Windows.Forms.ToolStripMenuItem UILangSpanish;
        private System.Windows.Forms.ToolStripMenuItem UILangRussian;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusSearch;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel StopSearch;
        private System.Windows.Forms.ToolStripStatusLabel refInformation;
        private System.Windows.Forms.ToolStripStatusLabel curTemperature;
        private System.Windows.Forms.ToolStripStatusLabel curPressure;
        private System.Windows.Forms.ToolStripStatusLabel curEnthalpy;
        private System.Windows.Forms.ToolStripStatusLabel curSpeVolume;
        private System.Windows.Forms.ToolStripStatusLabel currho;
        private System.Windows.Forms.ToolStripStatusLabel curEntropy;
        private System.Windows.Forms.ToolStripStatusLabel curQuality;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.TabControl tabTree;
        private System.Windows.Forms.TabPage tabPageTree1;
        private System.Windows.Forms.TabPage tabPageTree2;
        private System.Windows.Forms.TabPage tabPageTree3;
        private System.Windows.Forms.TabPage tabPageTree4;
        private System.Windows.Forms.Panel panelTreeFilter;
        private System.Windows.Forms.RadioButton Garnedor_conditionRadioButton;
        private System.Windows.Forms.Label lblPlatForm;
        private PresentationControls.CheckBoxComboBox cmbPlatForm;
        private System.Windows.Forms.Label lblPowerSource;
        private PresentationControls.CheckBoxComboBox cmbPowerSource;
        private System.Windows.Forms.Label lblApplication;
        private PresentationControls.CheckBoxComboBox cmbApplication;
        private System.Windows.Forms.Label lblRefrigeration;
        private PresentationControls.CheckBoxComboBox cmbRefrigeration;
        private System.Windows.Forms.Label lblScrollType;
        private PresentationControls.CheckBoxComboBox cmbScrollType;
        private System.Windows.Forms.Button butRefreshTree;
        private System.Windows.Forms.TabControl tabToolMain;
        private System.Windows.Forms.TabPage tabPageModel;
        private System.Windows.Forms.TabPage tabPageSearch;
        private System.Windows.Forms.TabPage tabPagePH;
        private System.Windows.Forms.TabPage tabPageMatrix;
        private System.Windows.Forms.TabPage tabPageLayout;
        private System.Windows.Forms.TabPage tabPageWires;
        private System.Windows.Forms.TabPage tabPageSystem;
        private System.Windows.Forms.TabPage tabPageSpec;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.ComboBox comModeList;
        private System.Windows.Forms.Label lblRefList;
        private System.Windows.Forms.Label lblFrequency;
        private System.Windows.Forms.ComboBox comFrequency;
        private System.Windows.Forms.Label lblVolts;
        private System.Windows.Forms.TextBox txtVolts;
        private System.Windows.Forms.GroupBox groupBoxCondition;
        private System.Windows.Forms.Panel panelCalcBy;
        private System.Windows.Forms.RadioButton radioByTemp;
        private System.Windows.Forms.RadioButton radioByPress;
        private System.Windows.Forms.Label lblTe;
        private System.Windows.Forms.TextBox txtTe;
        private System.Windows.Forms.Label lblTc;
        private System.Windows.Forms.TextBox txtTc;
        private System.Windows.Forms.Label lblPressSuc;
        private System.Windows.Forms.TextBox txtPressSuc;
        private System.Windows.Forms.Label lblPressDis;
        private System.Windows.Forms.TextBox txtPressDis;
        private System.Windows.Forms.Panel panelConstBy;
        private System.Windows.Forms.RadioButton radioConstSH;
        private System.Windows.Forms.RadioButton radioConstRG;
        private System.Windows.Forms.TextBox txtSH;
        private System.Windows.Forms.TextBox txtTempRG;
        private System.Windows.Forms.Label lblSC;
        private System.Windows.Forms.TextBox txtSC;
        private System.Windows.Forms.Label lblSTDCondition;
        private System.Windows.Forms.ComboBox comSTDCondition;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button butSingleReport;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label lblEccSH;
        private System.Windows.Forms.TextBox txtEccSH;
        private System.Windows.Forms.Label lblEccTd;
        private System.Windows.Forms.TextBox txtEccTd;
        private System.Windows.Forms.Label lblInjPress;
        private System.Windows.Forms.TextBox txtInjPress;
        private System.Windows.Forms.Label lblSIT;
        private System.Windows.Forms.TextBox txtSIT;
        private System.Windows.Forms.Label lblInjMF;
        private System.Windows.Forms.TextBox txtInjMF;
        private System.Windows.Forms.Label lblEccLoad;
        private System.Windows.Forms.TextBox txtEccLoad;
        private System.Windows.Forms.GroupBox groupBoxResult;
        private System.Windows.Forms.Label lblCapCool;
        private System.Windows.Forms.TextBox txtCapCool;
        private System.Windows.Forms.Label lblCapHeat;
        private System.Windows.Forms.TextBox txtCapHeat;
        private System.Windows.Forms.Label lblPower;
        private System.Windows.Forms.TextBox txtPower;
        private System.Windows.Forms.Label lblRunCurrent;
        private System.Windows.Forms.TextBox txtRunCurrent;
        private System.Windows.Forms.Label lblCOPCool;
        private System.Windows.Forms.TextBox txtCOPCool;
        private System.Windows.Forms.Label lblMF;
        private System.Windows.Forms.TextBox txtMF;
        private System.Windows.Forms.Label lblTempDis;
        private System.Windows.Forms.TextBox txtTempDis;
        private System.Windows.Forms.Label lblTempLiq;
        private System.Windows.Forms.TextBox txtTempLiq;
        private System.Windows.Forms.Label lblIsentro;
        private System.Windows.Forms.TextBox txtIsentro;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.TabControl tabDetails;
        private System.Windows.Forms.TabPage tabPageCycle;
        private System.Windows.Forms.TabPage tabPageAccess;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox picLED_PH;
        private System.Windows.Forms.PictureBox picLED_Sys;
        private System.Windows.Forms.ListView listPHInfor;
        private System.Windows.Forms.DataGridView gridAccess;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccPartNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccSpec;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccConfig;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccImage;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblSearchTe;
        private System.Windows.Forms.Label lblSearchTc;
        private System.Windows.Forms.Label lblSearchSH;
        private System.Windows.Forms.Label lblSearchSC;
        private System.Windows.Forms.Label lblSearchSTD;
        private System.Windows.Forms.ComboBox cmdSTDConditions;
        private System.Windows.Forms.Label lblCapacity;
        private System.Windows.Forms.Label lblUpperTol;
        private System.Windows.Forms.ComboBox comUpperTol;
        private System.Windows.Forms.Label lblLowTol;
        private System.Windows.Forms.ComboBox comLowTol;
        private System.Windows.Forms.Panel panelSearchMode;
        private System.Windows.Forms.RadioButton radioHeating;
        private System.Windows.Forms.Label lblSearchPower;
        private System.Windows.Forms.Label lblSearchRef;
        private System.Windows.Forms.Label lblSearchApp;
        private System.Windows.Forms.Label lblSearchMachine;
        private PresentationControls.CheckBoxComboBox comMachineType;
        private System.Windows.Forms.Label lblSearchFreq;
        private PresentationControls.CheckBoxComboBox comFreq;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ColumnHeader colModel;
        private System.Windows.Forms.ColumnHeader colFrequency;
        private System.Windows.Forms.ColumnHeader colVoltage;
        private System.Windows.Forms.ColumnHeader colRefrigerant;
        private System.Windows.Forms.ColumnHeader colHP;
        private System.Windows.Forms.ColumnHeader colDisplacement;
        private System.Windows.Forms.ColumnHeader colPowerSource;
        private System.Windows.Forms.ColumnHeader colCapacity;
        private System.Windows.Forms.ColumnHeader colPower;
        private System.Windows.Forms.ColumnHeader colCurrent;
        private System.Windows.Forms.ColumnHeader colCop;
        private System.Windows.Forms.ColumnHeader colDeviation;
        private System.Windows.Forms.ColumnHeader colRemark;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem ExportReport_Sel;
        private System.Windows.Forms.PictureBox picDiagram;
        private System.Windows.Forms.ToolStrip toolStripPH;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton phSaveImage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton phEditMode;
        private System.Windows.Forms.ToolStripButton toolTest;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem menLabelShow;
        private System.Windows.Forms.ToolStripMenuItem menHideLabel;
        private System.Windows.Forms.ToolStripMenuItem menDeleteCurve;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.DataGridView dataSheet;
        private System.Windows.Forms.Panel panelMatrixRange;
        private System.Windows.Forms.Label lblTe0;
        private System.Windows.Forms.Label lblTe1;
        private System.Windows.Forms.Label lblDTe;
        private System.Windows.Forms.Label lblTc0;
        private System.Windows.Forms.Label lblTc1;
        private System.Windows.Forms.Label lblDTc;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private Microsoft.Reporting.WinForms.ReportViewer TechSpecReport;
        private System.Windows.Forms.ToolStripMenuItem meuTechReportItem;
        private System.Windows.Forms.ToolTip phtoolTip1;
        private System.Windows.Forms.Timer timer_LED;
    }
}
