namespace OBVIZA
{
    partial class frmExportSpec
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
            this.labPlat = new System.Windows.Forms.Label();
            this.ListPlat = new System.Windows.Forms.CheckedListBox();
            this.labMachineType = new System.Windows.Forms.Label();
            this.listMachineType = new System.Windows.Forms.CheckedListBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labPowerSource
            // 
            this.labPowerSource.AutoSize = true;
            this.labPowerSource.Location = new System.Drawing.Point(12, 12);
            this.labPowerSource.Name = "labPowerSource";
            this.labPowerSource.Size = new System.Drawing.Size(75, 13);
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
            this.labRefrigerant.Size = new System.Drawing.Size(60, 13);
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
            this.labApplication.Size = new System.Drawing.Size(59, 13);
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
            this.labBOMConfig.Size = new System.Drawing.Size(103, 13);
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
            // labPlat
            // 
            this.labPlat.AutoSize = true;
            this.labPlat.Location = new System.Drawing.Point(228, 185);
            this.labPlat.Name = "labPlat";
            this.labPlat.Size = new System.Drawing.Size(45, 13);
            this.labPlat.TabIndex = 8;
            this.labPlat.Text = "Platform";
            // 
            // ListPlat
            // 
            this.ListPlat.CheckOnClick = true;
            this.ListPlat.FormattingEnabled = true;
            this.ListPlat.Location = new System.Drawing.Point(228, 203);
            this.ListPlat.Name = "ListPlat";
            this.ListPlat.Size = new System.Drawing.Size(200, 139);
            this.ListPlat.TabIndex = 9;
            // 
            // labMachineType
            // 
            this.labMachineType.AutoSize = true;
            this.labMachineType.Location = new System.Drawing.Point(444, 185);
            this.labMachineType.Name = "labMachineType";
            this.labMachineType.Size = new System.Drawing.Size(74, 13);
            this.labMachineType.TabIndex = 10;
            this.labMachineType.Text = "Machine type";
            // 
            // listMachineType
            // 
            this.listMachineType.CheckOnClick = true;
            this.listMachineType.FormattingEnabled = true;
            this.listMachineType.Location = new System.Drawing.Point(444, 203);
            this.listMachineType.Name = "listMachineType";
            this.listMachineType.Size = new System.Drawing.Size(200, 139);
            this.listMachineType.TabIndex = 11;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(488, 360);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 25);
            this.butOK.TabIndex = 12;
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
            this.butCancel.TabIndex = 13;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // frmExportSpec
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
            this.Controls.Add(this.labPlat);
            this.Controls.Add(this.ListPlat);
            this.Controls.Add(this.labMachineType);
            this.Controls.Add(this.listMachineType);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportSpec";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export filter";
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmExportSpec));
            resources.ApplyResources(this.labPowerSource, "labPowerSource");
            resources.ApplyResources(this.labRefrigerant, "labRefrigerant");
            resources.ApplyResources(this.labApplication, "labApplication");
            resources.ApplyResources(this.labBOMConfig, "labBOMConfig");
            resources.ApplyResources(this.labPlat, "labPlat");
            resources.ApplyResources(this.labMachineType, "labMachineType");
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
        private System.Windows.Forms.Label labPlat;
        public System.Windows.Forms.CheckedListBox ListPlat;
        private System.Windows.Forms.Label labMachineType;
        public System.Windows.Forms.CheckedListBox listMachineType;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
    }
}
