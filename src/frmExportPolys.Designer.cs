namespace OBVIZA
{
    partial class frmExportPolys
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
            this.labPowerSource = new System.Windows.Forms.Label();
            this.listPowerSource = new System.Windows.Forms.CheckedListBox();
            this.labRefrigerant = new System.Windows.Forms.Label();
            this.ListRefrigerant = new System.Windows.Forms.CheckedListBox();
            this.labApplication = new System.Windows.Forms.Label();
            this.listApplication = new System.Windows.Forms.CheckedListBox();
            this.labBOMConfig = new System.Windows.Forms.Label();
            this.ListBOMConfig = new System.Windows.Forms.CheckedListBox();
            this.labMachineType = new System.Windows.Forms.Label();
            this.listMachineType = new System.Windows.Forms.CheckedListBox();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.labSC = new System.Windows.Forms.Label();
            this.txtSC = new System.Windows.Forms.TextBox();
            this.labSCUnit = new System.Windows.Forms.Label();
            this.labSH = new System.Windows.Forms.Label();
            this.txtSH = new System.Windows.Forms.TextBox();
            this.labSHUnit = new System.Windows.Forms.Label();
            this.labRG = new System.Windows.Forms.Label();
            this.txtRG = new System.Windows.Forms.TextBox();
            this.labRGUnit = new System.Windows.Forms.Label();
            this.panSHMode = new System.Windows.Forms.Panel();
            this.radioConstSH = new System.Windows.Forms.RadioButton();
            this.radioConstRG = new System.Windows.Forms.RadioButton();
            this.panUnits = new System.Windows.Forms.Panel();
            this.radioMetric = new System.Windows.Forms.RadioButton();
            this.radioImperial = new System.Windows.Forms.RadioButton();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.grpSettings.SuspendLayout();
            this.panSHMode.SuspendLayout();
            this.panUnits.SuspendLayout();
            this.SuspendLayout();
            // 
            // labPowerSource
            // 
            this.labPowerSource.AutoSize = true;
            this.labPowerSource.Location = new System.Drawing.Point(12, 12);
            this.labPowerSource.Name = "labPowerSource";
            this.labPowerSource.Size = new System.Drawing.Size(76, 13);
            this.labPowerSource.TabIndex = 0;
            this.labPowerSource.Text = "Power source";
            // 
            // listPowerSource
            // 
            this.listPowerSource.CheckOnClick = true;
            this.listPowerSource.FormattingEnabled = true;
            this.listPowerSource.Location = new System.Drawing.Point(12, 30);
            this.listPowerSource.Name = "listPowerSource";
            this.listPowerSource.Size = new System.Drawing.Size(200, 139);
            this.listPowerSource.TabIndex = 1;
            // 
            // labRefrigerant
            // 
            this.labRefrigerant.AutoSize = true;
            this.labRefrigerant.Location = new System.Drawing.Point(228, 12);
            this.labRefrigerant.Name = "labRefrigerant";
            this.labRefrigerant.Size = new System.Drawing.Size(70, 13);
            this.labRefrigerant.TabIndex = 2;
            this.labRefrigerant.Text = "Refrigerant";
            // 
            // ListRefrigerant
            // 
            this.ListRefrigerant.CheckOnClick = true;
            this.ListRefrigerant.FormattingEnabled = true;
            this.ListRefrigerant.Location = new System.Drawing.Point(228, 30);
            this.ListRefrigerant.Name = "ListRefrigerant";
            this.ListRefrigerant.Size = new System.Drawing.Size(200, 139);
            this.ListRefrigerant.TabIndex = 3;
            // 
            // labApplication
            // 
            this.labApplication.AutoSize = true;
            this.labApplication.Location = new System.Drawing.Point(444, 12);
            this.labApplication.Name = "labApplication";
            this.labApplication.Size = new System.Drawing.Size(70, 13);
            this.labApplication.TabIndex = 4;
            this.labApplication.Text = "Application";
            // 
            // listApplication
            // 
            this.listApplication.CheckOnClick = true;
            this.listApplication.FormattingEnabled = true;
            this.listApplication.Location = new System.Drawing.Point(444, 30);
            this.listApplication.Name = "listApplication";
            this.listApplication.Size = new System.Drawing.Size(200, 139);
            this.listApplication.TabIndex = 5;
            // 
            // labBOMConfig
            // 
            this.labBOMConfig.AutoSize = true;
            this.labBOMConfig.Location = new System.Drawing.Point(12, 185);
            this.labBOMConfig.Name = "labBOMConfig";
            this.labBOMConfig.Size = new System.Drawing.Size(106, 13);
            this.labBOMConfig.TabIndex = 6;
            this.labBOMConfig.Text = "BOM configuration";
            // 
            // ListBOMConfig
            // 
            this.ListBOMConfig.CheckOnClick = true;
            this.ListBOMConfig.FormattingEnabled = true;
            this.ListBOMConfig.Location = new System.Drawing.Point(12, 203);
            this.ListBOMConfig.Name = "ListBOMConfig";
            this.ListBOMConfig.Size = new System.Drawing.Size(200, 139);
            this.ListBOMConfig.TabIndex = 7;
            // 
            // labMachineType
            // 
            this.labMachineType.AutoSize = true;
            this.labMachineType.Location = new System.Drawing.Point(228, 185);
            this.labMachineType.Name = "labMachineType";
            this.labMachineType.Size = new System.Drawing.Size(76, 13);
            this.labMachineType.TabIndex = 8;
            this.labMachineType.Text = "Machine type";
            // 
            // listMachineType
            // 
            this.listMachineType.CheckOnClick = true;
            this.listMachineType.FormattingEnabled = true;
            this.listMachineType.Location = new System.Drawing.Point(228, 203);
            this.listMachineType.Name = "listMachineType";
            this.listMachineType.Size = new System.Drawing.Size(200, 139);
            this.listMachineType.TabIndex = 9;
            // 
            // grpSettings
            // 
            this.grpSettings.Controls.Add(this.labSC);
            this.grpSettings.Controls.Add(this.txtSC);
            this.grpSettings.Controls.Add(this.labSCUnit);
            this.grpSettings.Controls.Add(this.labSH);
            this.grpSettings.Controls.Add(this.txtSH);
            this.grpSettings.Controls.Add(this.labSHUnit);
            this.grpSettings.Controls.Add(this.labRG);
            this.grpSettings.Controls.Add(this.txtRG);
            this.grpSettings.Controls.Add(this.labRGUnit);
            this.grpSettings.Controls.Add(this.panSHMode);
            this.grpSettings.Controls.Add(this.panUnits);
            this.grpSettings.Location = new System.Drawing.Point(444, 185);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.Size = new System.Drawing.Size(200, 160);
            this.grpSettings.TabIndex = 10;
            this.grpSettings.TabStop = false;
            this.grpSettings.Text = "Rating conditions";
            // 
            // labSC
            // 
            this.labSC.AutoSize = true;
            this.labSC.Location = new System.Drawing.Point(10, 23);
            this.labSC.Name = "labSC";
            this.labSC.Size = new System.Drawing.Size(64, 13);
            this.labSC.TabIndex = 11;
            this.labSC.Text = "Subcooling";
            // 
            // txtSC
            // 
            this.txtSC.Location = new System.Drawing.Point(100, 20);
            this.txtSC.Name = "txtSC";
            this.txtSC.Size = new System.Drawing.Size(60, 20);
            this.txtSC.TabIndex = 12;
            this.txtSC.Text = "8.3";
            // 
            // labSCUnit
            // 
            this.labSCUnit.AutoSize = true;
            this.labSCUnit.Location = new System.Drawing.Point(165, 23);
            this.labSCUnit.Name = "labSCUnit";
            this.labSCUnit.Size = new System.Drawing.Size(10, 13);
            this.labSCUnit.TabIndex = 13;
            this.labSCUnit.Text = "K";
            // 
            // labSH
            // 
            this.labSH.AutoSize = true;
            this.labSH.Location = new System.Drawing.Point(10, 49);
            this.labSH.Name = "labSH";
            this.labSH.Size = new System.Drawing.Size(58, 13);
            this.labSH.TabIndex = 14;
            this.labSH.Text = "Superheat";
            // 
            // txtSH
            // 
            this.txtSH.Location = new System.Drawing.Point(100, 46);
            this.txtSH.Name = "txtSH";
            this.txtSH.Size = new System.Drawing.Size(60, 20);
            this.txtSH.TabIndex = 15;
            this.txtSH.Text = "11.1";
            // 
            // labSHUnit
            // 
            this.labSHUnit.AutoSize = true;
            this.labSHUnit.Location = new System.Drawing.Point(165, 49);
            this.labSHUnit.Name = "labSHUnit";
            this.labSHUnit.Size = new System.Drawing.Size(10, 13);
            this.labSHUnit.TabIndex = 16;
            this.labSHUnit.Text = "K";
            // 
            // labRG
            // 
            this.labRG.AutoSize = true;
            this.labRG.Location = new System.Drawing.Point(10, 75);
            this.labRG.Name = "labRG";
            this.labRG.Size = new System.Drawing.Size(64, 13);
            this.labRG.TabIndex = 17;
            this.labRG.Text = "Return gas";
            // 
            // txtRG
            // 
            this.txtRG.Location = new System.Drawing.Point(100, 72);
            this.txtRG.Name = "txtRG";
            this.txtRG.Size = new System.Drawing.Size(60, 20);
            this.txtRG.TabIndex = 18;
            this.txtRG.Text = "18.3";
            // 
            // labRGUnit
            // 
            this.labRGUnit.AutoSize = true;
            this.labRGUnit.Location = new System.Drawing.Point(165, 75);
            this.labRGUnit.Name = "labRGUnit";
            this.labRGUnit.Size = new System.Drawing.Size(16, 13);
            this.labRGUnit.TabIndex = 19;
            this.labRGUnit.Text = "°C";
            // 
            // panSHMode
            // 
            this.panSHMode.Controls.Add(this.radioConstSH);
            this.panSHMode.Controls.Add(this.radioConstRG);
            this.panSHMode.Location = new System.Drawing.Point(6, 98);
            this.panSHMode.Name = "panSHMode";
            this.panSHMode.Size = new System.Drawing.Size(188, 24);
            this.panSHMode.TabIndex = 20;
            // 
            // radioConstSH
            // 
            this.radioConstSH.AutoSize = true;
            this.radioConstSH.Checked = true;
            this.radioConstSH.Location = new System.Drawing.Point(4, 3);
            this.radioConstSH.Name = "radioConstSH";
            this.radioConstSH.Size = new System.Drawing.Size(87, 17);
            this.radioConstSH.TabIndex = 21;
            this.radioConstSH.TabStop = true;
            this.radioConstSH.Text = "Const. SH";
            this.radioConstSH.UseVisualStyleBackColor = true;
            this.radioConstSH.CheckedChanged += new System.EventHandler(this.radioConstSH_CheckedChanged);
            // 
            // radioConstRG
            // 
            this.radioConstRG.AutoSize = true;
            this.radioConstRG.Location = new System.Drawing.Point(96, 3);
            this.radioConstRG.Name = "radioConstRG";
            this.radioConstRG.Size = new System.Drawing.Size(94, 17);
            this.radioConstRG.TabIndex = 22;
            this.radioConstRG.TabStop = true;
            this.radioConstRG.Text = "Return gas";
            this.radioConstRG.UseVisualStyleBackColor = true;
            // 
            // panUnits
            // 
            this.panUnits.Controls.Add(this.radioMetric);
            this.panUnits.Controls.Add(this.radioImperial);
            this.panUnits.Location = new System.Drawing.Point(6, 126);
            this.panUnits.Name = "panUnits";
            this.panUnits.Size = new System.Drawing.Size(188, 24);
            this.panUnits.TabIndex = 23;
            // 
            // radioMetric
            // 
            this.radioMetric.AutoSize = true;
            this.radioMetric.Checked = true;
            this.radioMetric.Location = new System.Drawing.Point(4, 3);
            this.radioMetric.Name = "radioMetric";
            this.radioMetric.Size = new System.Drawing.Size(66, 17);
            this.radioMetric.TabIndex = 24;
            this.radioMetric.TabStop = true;
            this.radioMetric.Text = "Metric";
            this.radioMetric.UseVisualStyleBackColor = true;
            this.radioMetric.CheckedChanged += new System.EventHandler(this.radioMetric_CheckedChanged);
            // 
            // radioImperial
            // 
            this.radioImperial.AutoSize = true;
            this.radioImperial.Location = new System.Drawing.Point(96, 3);
            this.radioImperial.Name = "radioImperial";
            this.radioImperial.Size = new System.Drawing.Size(80, 17);
            this.radioImperial.TabIndex = 25;
            this.radioImperial.TabStop = true;
            this.radioImperial.Text = "Imperial";
            this.radioImperial.UseVisualStyleBackColor = true;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(488, 360);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 25);
            this.butOK.TabIndex = 26;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(569, 360);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 27;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // frmExportPolys
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(660, 400);
            this.Controls.Add(this.labPowerSource);
            this.Controls.Add(this.listPowerSource);
            this.Controls.Add(this.labRefrigerant);
            this.Controls.Add(this.ListRefrigerant);
            this.Controls.Add(this.labApplication);
            this.Controls.Add(this.listApplication);
            this.Controls.Add(this.labBOMConfig);
            this.Controls.Add(this.ListBOMConfig);
            this.Controls.Add(this.labMachineType);
            this.Controls.Add(this.listMachineType);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportPolys";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export polynomials";
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.panSHMode.ResumeLayout(false);
            this.panSHMode.PerformLayout();
            this.panUnits.ResumeLayout(false);
            this.panUnits.PerformLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportPolys));
            resources.ApplyResources(this.labPowerSource, "labPowerSource");
            resources.ApplyResources(this.labRefrigerant, "labRefrigerant");
            resources.ApplyResources(this.labApplication, "labApplication");
            resources.ApplyResources(this.labBOMConfig, "labBOMConfig");
            resources.ApplyResources(this.labMachineType, "labMachineType");
            resources.ApplyResources(this.grpSettings, "grpSettings");
            resources.ApplyResources(this.labSC, "labSC");
            resources.ApplyResources(this.labSH, "labSH");
            resources.ApplyResources(this.labRG, "labRG");
            resources.ApplyResources(this.radioConstSH, "radioConstSH");
            resources.ApplyResources(this.radioConstRG, "radioConstRG");
            resources.ApplyResources(this.radioMetric, "radioMetric");
            resources.ApplyResources(this.radioImperial, "radioImperial");
            resources.ApplyResources(this.butOK, "butOK");
            resources.ApplyResources(this.butCancel, "butCancel");
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labPowerSource;
        public System.Windows.Forms.CheckedListBox listPowerSource;
        private System.Windows.Forms.Label labRefrigerant;
        public System.Windows.Forms.CheckedListBox ListRefrigerant;
        private System.Windows.Forms.Label labApplication;
        public System.Windows.Forms.CheckedListBox listApplication;
        private System.Windows.Forms.Label labBOMConfig;
        public System.Windows.Forms.CheckedListBox ListBOMConfig;
        private System.Windows.Forms.Label labMachineType;
        public System.Windows.Forms.CheckedListBox listMachineType;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.Label labSC;
        private System.Windows.Forms.TextBox txtSC;
        private System.Windows.Forms.Label labSCUnit;
        private System.Windows.Forms.Label labSH;
        private System.Windows.Forms.TextBox txtSH;
        private System.Windows.Forms.Label labSHUnit;
        private System.Windows.Forms.Label labRG;
        private System.Windows.Forms.TextBox txtRG;
        private System.Windows.Forms.Label labRGUnit;
        private System.Windows.Forms.Panel panSHMode;
        private System.Windows.Forms.RadioButton radioConstSH;
        private System.Windows.Forms.RadioButton radioConstRG;
        private System.Windows.Forms.Panel panUnits;
        private System.Windows.Forms.RadioButton radioMetric;
        private System.Windows.Forms.RadioButton radioImperial;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
    }
}
