namespace OBVIZA
{
    partial class frmSEPR_CDU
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
            this.lblResult = new System.Windows.Forms.Label();
            this.panelInput = new System.Windows.Forms.Panel();
            this.lblTe = new System.Windows.Forms.Label();
            this.txtTe = new System.Windows.Forms.TextBox();
            this.lblSH = new System.Windows.Forms.Label();
            this.txtSH = new System.Windows.Forms.TextBox();
            this.lblSC = new System.Windows.Forms.Label();
            this.txtSC = new System.Windows.Forms.TextBox();
            this.lblDeltaTc = new System.Windows.Forms.Label();
            this.txtDeltaTc = new System.Windows.Forms.TextBox();
            this.lblTcMin = new System.Windows.Forms.Label();
            this.txtTcMin = new System.Windows.Forms.TextBox();
            this.butCalculate = new System.Windows.Forms.Button();
            this.gridBins = new System.Windows.Forms.DataGridView();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblSEPR = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.butClose = new System.Windows.Forms.Button();
            this.colAmbient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHours = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCOP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCooling = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnergy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelInput.SuspendLayout();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBins)).BeginInit();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblResult.Size = new System.Drawing.Size(700, 56);
            this.lblResult.TabIndex = 1;
            this.lblResult.Padding = new System.Windows.Forms.Padding(6);
            this.lblResult.Name = "lblResult";
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.lblTe);
            this.panelInput.Controls.Add(this.txtTe);
            this.panelInput.Controls.Add(this.lblSH);
            this.panelInput.Controls.Add(this.txtSH);
            this.panelInput.Controls.Add(this.lblSC);
            this.panelInput.Controls.Add(this.txtSC);
            this.panelInput.Controls.Add(this.lblDeltaTc);
            this.panelInput.Controls.Add(this.txtDeltaTc);
            this.panelInput.Controls.Add(this.lblTcMin);
            this.panelInput.Controls.Add(this.txtTcMin);
            this.panelInput.Controls.Add(this.butCalculate);
            this.panelInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInput.Size = new System.Drawing.Size(700, 34);
            this.panelInput.TabIndex = 2;
            this.panelInput.Name = "panelInput";
            // 
            // lblTe
            // 
            this.lblTe.AutoSize = true;
            this.lblTe.Location = new System.Drawing.Point(6, 9);
            this.lblTe.TabIndex = 3;
            this.lblTe.Text = "Te (°C):";
            this.lblTe.Name = "lblTe";
            // 
            // txtTe
            // 
            this.txtTe.Location = new System.Drawing.Point(56, 6);
            this.txtTe.Size = new System.Drawing.Size(40, 20);
            this.txtTe.TabIndex = 4;
            this.txtTe.Text = "-10";
            this.txtTe.Name = "txtTe";
            // 
            // lblSH
            // 
            this.lblSH.AutoSize = true;
            this.lblSH.Location = new System.Drawing.Point(104, 9);
            this.lblSH.TabIndex = 5;
            this.lblSH.Text = "SH (K):";
            this.lblSH.Name = "lblSH";
            // 
            // txtSH
            // 
            this.txtSH.Location = new System.Drawing.Point(150, 6);
            this.txtSH.Size = new System.Drawing.Size(36, 20);
            this.txtSH.TabIndex = 6;
            this.txtSH.Text = "10";
            this.txtSH.Name = "txtSH";
            // 
            // lblSC
            // 
            this.lblSC.AutoSize = true;
            this.lblSC.Location = new System.Drawing.Point(194, 9);
            this.lblSC.TabIndex = 7;
            this.lblSC.Text = "SC (K):";
            this.lblSC.Name = "lblSC";
            // 
            // txtSC
            // 
            this.txtSC.Location = new System.Drawing.Point(240, 6);
            this.txtSC.Size = new System.Drawing.Size(36, 20);
            this.txtSC.TabIndex = 8;
            this.txtSC.Text = "0";
            this.txtSC.Name = "txtSC";
            // 
            // lblDeltaTc
            // 
            this.lblDeltaTc.AutoSize = true;
            this.lblDeltaTc.Location = new System.Drawing.Point(284, 9);
            this.lblDeltaTc.TabIndex = 9;
            this.lblDeltaTc.Text = "Tc − Tamb (K):";
            this.lblDeltaTc.Name = "lblDeltaTc";
            // 
            // txtDeltaTc
            // 
            this.txtDeltaTc.Location = new System.Drawing.Point(366, 6);
            this.txtDeltaTc.Size = new System.Drawing.Size(36, 20);
            this.txtDeltaTc.TabIndex = 10;
            this.txtDeltaTc.Text = "10";
            this.txtDeltaTc.Name = "txtDeltaTc";
            // 
            // lblTcMin
            // 
            this.lblTcMin.AutoSize = true;
            this.lblTcMin.Location = new System.Drawing.Point(410, 9);
            this.lblTcMin.TabIndex = 11;
            this.lblTcMin.Text = "Tc min (°C):";
            this.lblTcMin.Name = "lblTcMin";
            // 
            // txtTcMin
            // 
            this.txtTcMin.Location = new System.Drawing.Point(478, 6);
            this.txtTcMin.Size = new System.Drawing.Size(36, 20);
            this.txtTcMin.TabIndex = 12;
            this.txtTcMin.Text = "25";
            this.txtTcMin.Name = "txtTcMin";
            // 
            // butCalculate
            // 
            this.butCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butCalculate.Location = new System.Drawing.Point(616, 4);
            this.butCalculate.Size = new System.Drawing.Size(75, 25);
            this.butCalculate.TabIndex = 13;
            this.butCalculate.Text = "Calculate";
            this.butCalculate.Name = "butCalculate";
            this.butCalculate.UseVisualStyleBackColor = true;
            this.butCalculate.Click += new System.EventHandler(this.butCalculate_Click);
            // 
            // gridBins
            // 
            this.gridBins.AllowUserToAddRows = false;
            this.gridBins.AllowUserToDeleteRows = false;
            this.gridBins.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridBins.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAmbient,
            this.colHours,
            this.colTc,
            this.colCapacity,
            this.colPower,
            this.colCOP,
            this.colCooling,
            this.colEnergy});
            this.gridBins.ReadOnly = true;
            this.gridBins.RowHeadersVisible = false;
            this.gridBins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBins.Size = new System.Drawing.Size(700, 300);
            this.gridBins.TabIndex = 14;
            this.gridBins.Name = "gridBins";
            // 
            // colAmbient
            // 
            this.colAmbient.HeaderText = "Ambient (°C)";
            this.colAmbient.Name = "colAmbient";
            // 
            // colHours
            // 
            this.colHours.HeaderText = "Hours (h)";
            this.colHours.Name = "colHours";
            // 
            // colTc
            // 
            this.colTc.HeaderText = "Tc (°C)";
            this.colTc.Name = "colTc";
            // 
            // colCapacity
            // 
            this.colCapacity.HeaderText = "Capacity (W)";
            this.colCapacity.Name = "colCapacity";
            // 
            // colPower
            // 
            this.colPower.HeaderText = "Power (W)";
            this.colPower.Name = "colPower";
            // 
            // colCOP
            // 
            this.colCOP.HeaderText = "COP";
            this.colCOP.Name = "colCOP";
            // 
            // colCooling
            // 
            this.colCooling.HeaderText = "Cooling (kWh)";
            this.colCooling.Name = "colCooling";
            // 
            // colEnergy
            // 
            this.colEnergy.HeaderText = "Electricity (kWh)";
            this.colEnergy.Name = "colEnergy";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblSEPR);
            this.panelBottom.Controls.Add(this.lblNote);
            this.panelBottom.Controls.Add(this.butClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Size = new System.Drawing.Size(700, 64);
            this.panelBottom.TabIndex = 15;
            this.panelBottom.Name = "panelBottom";
            // 
            // lblSEPR
            // 
            this.lblSEPR.Location = new System.Drawing.Point(6, 4);
            this.lblSEPR.Size = new System.Drawing.Size(600, 20);
            this.lblSEPR.TabIndex = 16;
            this.lblSEPR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSEPR.Name = "lblSEPR";
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(6, 26);
            this.lblNote.Size = new System.Drawing.Size(600, 36);
            this.lblNote.TabIndex = 17;
            this.lblNote.Text = "SEPR = Σ(capacity·hours) / Σ(power·hours) over the ambient bins of BIN.csv (column 冷凝机组小时); condensing temperature Tc = max(Tamb + ΔT, Tc min); full-load operation in every bin.";
            this.lblNote.Name = "lblNote";
            // 
            // butClose
            // 
            this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butClose.Location = new System.Drawing.Point(616, 20);
            this.butClose.Size = new System.Drawing.Size(75, 25);
            this.butClose.TabIndex = 18;
            this.butClose.Text = "Close";
            this.butClose.Name = "butClose";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // frmSEPR_CDU
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(700, 460);
            this.Controls.Add(this.gridBins);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelInput);
            this.Controls.Add(this.lblResult);
            this.MinimizeBox = false;
            this.Name = "frmSEPR_CDU";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Condensing unit SEPR";
            this.Load += new System.EventHandler(this.frmSEPR_CDU_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridBins)).EndInit();
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSEPR_CDU));
            resources.ApplyResources(this.butCalculate, "butCalculate");
            resources.ApplyResources(this.colAmbient, "colAmbient");
            resources.ApplyResources(this.colHours, "colHours");
            resources.ApplyResources(this.colCapacity, "colCapacity");
            resources.ApplyResources(this.colPower, "colPower");
            resources.ApplyResources(this.colCooling, "colCooling");
            resources.ApplyResources(this.colEnergy, "colEnergy");
            resources.ApplyResources(this.lblNote, "lblNote");
            resources.ApplyResources(this.butClose, "butClose");
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Panel panelInput;
        private System.Windows.Forms.Label lblTe;
        private System.Windows.Forms.TextBox txtTe;
        private System.Windows.Forms.Label lblSH;
        private System.Windows.Forms.TextBox txtSH;
        private System.Windows.Forms.Label lblSC;
        private System.Windows.Forms.TextBox txtSC;
        private System.Windows.Forms.Label lblDeltaTc;
        private System.Windows.Forms.TextBox txtDeltaTc;
        private System.Windows.Forms.Label lblTcMin;
        private System.Windows.Forms.TextBox txtTcMin;
        private System.Windows.Forms.Button butCalculate;
        private System.Windows.Forms.DataGridView gridBins;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label lblSEPR;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Button butClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAmbient;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHours;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCOP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCooling;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnergy;
    }
}
