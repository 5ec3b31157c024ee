namespace OBVIZA
{
    partial class frmCoefficients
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
            this.gridCoef = new System.Windows.Forms.DataGridView();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblCheck = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.butTransform = new System.Windows.Forms.Button();
            this.butClose = new System.Windows.Forms.Button();
            this.colNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPower = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCoef)).BeginInit();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblResult.Size = new System.Drawing.Size(600, 56);
            this.lblResult.TabIndex = 1;
            this.lblResult.Padding = new System.Windows.Forms.Padding(6);
            this.lblResult.Name = "lblResult";
            // 
            // gridCoef
            // 
            this.gridCoef.AllowUserToAddRows = false;
            this.gridCoef.AllowUserToDeleteRows = false;
            this.gridCoef.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCoef.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNo,
            this.colTerm,
            this.colPower,
            this.colCurrent,
            this.colVolume});
            this.gridCoef.ReadOnly = true;
            this.gridCoef.RowHeadersVisible = false;
            this.gridCoef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCoef.Size = new System.Drawing.Size(600, 260);
            this.gridCoef.TabIndex = 2;
            this.gridCoef.Name = "gridCoef";
            // 
            // colNo
            // 
            this.colNo.FillWeight = 40F;
            this.colNo.HeaderText = "No.";
            this.colNo.Name = "colNo";
            // 
            // colTerm
            // 
            this.colTerm.FillWeight = 60F;
            this.colTerm.HeaderText = "Term";
            this.colTerm.Name = "colTerm";
            // 
            // colPower
            // 
            this.colPower.HeaderText = "Power (W)";
            this.colPower.Name = "colPower";
            // 
            // colCurrent
            // 
            this.colCurrent.HeaderText = "Current (A)";
            this.colCurrent.Name = "colCurrent";
            // 
            // colVolume
            // 
            this.colVolume.HeaderText = "Volume flow (m³/h)";
            this.colVolume.Name = "colVolume";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblCheck);
            this.panelBottom.Controls.Add(this.lblNote);
            this.panelBottom.Controls.Add(this.butTransform);
            this.panelBottom.Controls.Add(this.butClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Size = new System.Drawing.Size(600, 84);
            this.panelBottom.TabIndex = 3;
            this.panelBottom.Name = "panelBottom";
            // 
            // lblCheck
            // 
            this.lblCheck.Location = new System.Drawing.Point(6, 4);
            this.lblCheck.Size = new System.Drawing.Size(500, 48);
            this.lblCheck.TabIndex = 4;
            this.lblCheck.Name = "lblCheck";
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(6, 54);
            this.lblNote.Size = new System.Drawing.Size(500, 28);
            this.lblNote.TabIndex = 5;
            this.lblNote.Text = "Te, Tc in °C; power in W, current in A, volume flow in m³/h.";
            this.lblNote.Name = "lblNote";
            // 
            // butTransform
            // 
            this.butTransform.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butTransform.Location = new System.Drawing.Point(506, 6);
            this.butTransform.Size = new System.Drawing.Size(88, 25);
            this.butTransform.TabIndex = 6;
            this.butTransform.Text = "AHRI 540 order";
            this.butTransform.Name = "butTransform";
            this.butTransform.UseVisualStyleBackColor = true;
            this.butTransform.Click += new System.EventHandler(this.butTransform_Click);
            // 
            // butClose
            // 
            this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butClose.Location = new System.Drawing.Point(506, 44);
            this.butClose.Size = new System.Drawing.Size(88, 25);
            this.butClose.TabIndex = 7;
            this.butClose.Text = "Close";
            this.butClose.Name = "butClose";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // frmCoefficients
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.gridCoef);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.lblResult);
            this.MinimizeBox = false;
            this.Name = "frmCoefficients";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compressor coefficients";
            this.Load += new System.EventHandler(this.frmCoefficients_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCoef)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCoefficients));
            resources.ApplyResources(this.colNo, "colNo");
            resources.ApplyResources(this.colTerm, "colTerm");
            resources.ApplyResources(this.colPower, "colPower");
            resources.ApplyResources(this.colCurrent, "colCurrent");
            resources.ApplyResources(this.colVolume, "colVolume");
            resources.ApplyResources(this.lblNote, "lblNote");
            resources.ApplyResources(this.butClose, "butClose");
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.DataGridView gridCoef;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label lblCheck;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Button butTransform;
        private System.Windows.Forms.Button butClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVolume;
    }
}
