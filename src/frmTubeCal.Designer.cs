namespace OBVIZA
{
    partial class frmTubeCal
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
            this.lblSuc = new System.Windows.Forms.Label();
            this.txtSucMax = new System.Windows.Forms.TextBox();
            this.lblSucMin = new System.Windows.Forms.Label();
            this.txtSucMin = new System.Windows.Forms.TextBox();
            this.lblLiq = new System.Windows.Forms.Label();
            this.txtLiqMax = new System.Windows.Forms.TextBox();
            this.lblDis = new System.Windows.Forms.Label();
            this.txtDisMax = new System.Windows.Forms.TextBox();
            this.butCalculate = new System.Windows.Forms.Button();
            this.gridTube = new System.Windows.Forms.DataGridView();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblNote = new System.Windows.Forms.Label();
            this.butClose = new System.Windows.Forms.Button();
            this.colSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSuction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLiquid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDischarge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelInput.SuspendLayout();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridTube)).BeginInit();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblResult.Size = new System.Drawing.Size(640, 70);
            this.lblResult.TabIndex = 1;
            this.lblResult.Padding = new System.Windows.Forms.Padding(6);
            this.lblResult.Name = "lblResult";
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.lblSuc);
            this.panelInput.Controls.Add(this.txtSucMax);
            this.panelInput.Controls.Add(this.lblSucMin);
            this.panelInput.Controls.Add(this.txtSucMin);
            this.panelInput.Controls.Add(this.lblLiq);
            this.panelInput.Controls.Add(this.txtLiqMax);
            this.panelInput.Controls.Add(this.lblDis);
            this.panelInput.Controls.Add(this.txtDisMax);
            this.panelInput.Controls.Add(this.butCalculate);
            this.panelInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInput.Size = new System.Drawing.Size(640, 34);
            this.panelInput.TabIndex = 2;
            this.panelInput.Name = "panelInput";
            // 
            // lblSuc
            // 
            this.lblSuc.AutoSize = true;
            this.lblSuc.Location = new System.Drawing.Point(6, 9);
            this.lblSuc.TabIndex = 3;
            this.lblSuc.Text = "Suction (m/s) max:";
            this.lblSuc.Name = "lblSuc";
            // 
            // txtSucMax
            // 
            this.txtSucMax.Location = new System.Drawing.Point(106, 6);
            this.txtSucMax.Size = new System.Drawing.Size(36, 20);
            this.txtSucMax.TabIndex = 4;
            this.txtSucMax.Text = "12";
            this.txtSucMax.Name = "txtSucMax";
            // 
            // lblSucMin
            // 
            this.lblSucMin.AutoSize = true;
            this.lblSucMin.Location = new System.Drawing.Point(146, 9);
            this.lblSucMin.TabIndex = 5;
            this.lblSucMin.Text = "min:";
            this.lblSucMin.Name = "lblSucMin";
            // 
            // txtSucMin
            // 
            this.txtSucMin.Location = new System.Drawing.Point(174, 6);
            this.txtSucMin.Size = new System.Drawing.Size(36, 20);
            this.txtSucMin.TabIndex = 6;
            this.txtSucMin.Text = "4";
            this.txtSucMin.Name = "txtSucMin";
            // 
            // lblLiq
            // 
            this.lblLiq.AutoSize = true;
            this.lblLiq.Location = new System.Drawing.Point(222, 9);
            this.lblLiq.TabIndex = 7;
            this.lblLiq.Text = "Liquid max:";
            this.lblLiq.Name = "lblLiq";
            // 
            // txtLiqMax
            // 
            this.txtLiqMax.Location = new System.Drawing.Point(286, 6);
            this.txtLiqMax.Size = new System.Drawing.Size(36, 20);
            this.txtLiqMax.TabIndex = 8;
            this.txtLiqMax.Text = "1.5";
            this.txtLiqMax.Name = "txtLiqMax";
            // 
            // lblDis
            // 
            this.lblDis.AutoSize = true;
            this.lblDis.Location = new System.Drawing.Point(334, 9);
            this.lblDis.TabIndex = 9;
            this.lblDis.Text = "Discharge max:";
            this.lblDis.Name = "lblDis";
            // 
            // txtDisMax
            // 
            this.txtDisMax.Location = new System.Drawing.Point(416, 6);
            this.txtDisMax.Size = new System.Drawing.Size(36, 20);
            this.txtDisMax.TabIndex = 10;
            this.txtDisMax.Text = "15";
            this.txtDisMax.Name = "txtDisMax";
            // 
            // butCalculate
            // 
            this.butCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butCalculate.Location = new System.Drawing.Point(556, 4);
            this.butCalculate.Size = new System.Drawing.Size(75, 25);
            this.butCalculate.TabIndex = 11;
            this.butCalculate.Text = "Calculate";
            this.butCalculate.Name = "butCalculate";
            this.butCalculate.UseVisualStyleBackColor = true;
            this.butCalculate.Click += new System.EventHandler(this.butCalculate_Click);
            // 
            // gridTube
            // 
            this.gridTube.AllowUserToAddRows = false;
            this.gridTube.AllowUserToDeleteRows = false;
            this.gridTube.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridTube.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSize,
            this.colOD,
            this.colID,
            this.colSuction,
            this.colLiquid,
            this.colDischarge});
            this.gridTube.ReadOnly = true;
            this.gridTube.RowHeadersVisible = false;
            this.gridTube.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTube.Size = new System.Drawing.Size(640, 250);
            this.gridTube.TabIndex = 12;
            this.gridTube.Name = "gridTube";
            // 
            // colSize
            // 
            this.colSize.HeaderText = "Size (inch)";
            this.colSize.Name = "colSize";
            // 
            // colOD
            // 
            this.colOD.HeaderText = "OD (mm)";
            this.colOD.Name = "colOD";
            // 
            // colID
            // 
            this.colID.HeaderText = "ID (mm)";
            this.colID.Name = "colID";
            // 
            // colSuction
            // 
            this.colSuction.HeaderText = "Suction (m/s)";
            this.colSuction.Name = "colSuction";
            // 
            // colLiquid
            // 
            this.colLiquid.HeaderText = "Liquid (m/s)";
            this.colLiquid.Name = "colLiquid";
            // 
            // colDischarge
            // 
            this.colDischarge.HeaderText = "Discharge (m/s)";
            this.colDischarge.Name = "colDischarge";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblNote);
            this.panelBottom.Controls.Add(this.butClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Size = new System.Drawing.Size(640, 44);
            this.panelBottom.TabIndex = 13;
            this.panelBottom.Name = "panelBottom";
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(6, 4);
            this.lblNote.Size = new System.Drawing.Size(540, 36);
            this.lblNote.TabIndex = 14;
            this.lblNote.Text = "Velocity = volume flow / (π·ID²/4). Recommended (green): the smallest size within the limit; red: above the limit. Suction ≥ min keeps oil returning up risers.";
            this.lblNote.Name = "lblNote";
            // 
            // butClose
            // 
            this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butClose.Location = new System.Drawing.Point(556, 10);
            this.butClose.Size = new System.Drawing.Size(75, 25);
            this.butClose.TabIndex = 15;
            this.butClose.Text = "Close";
            this.butClose.Name = "butClose";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // frmTubeCal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.gridTube);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelInput);
            this.Controls.Add(this.lblResult);
            this.MinimizeBox = false;
            this.Name = "frmTubeCal";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pipe sizing";
            this.Load += new System.EventHandler(this.frmTubeCal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridTube)).EndInit();
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTubeCal));
            resources.ApplyResources(this.lblSuc, "lblSuc");
            resources.ApplyResources(this.lblSucMin, "lblSucMin");
            resources.ApplyResources(this.lblLiq, "lblLiq");
            resources.ApplyResources(this.lblDis, "lblDis");
            resources.ApplyResources(this.butCalculate, "butCalculate");
            resources.ApplyResources(this.colSize, "colSize");
            resources.ApplyResources(this.colOD, "colOD");
            resources.ApplyResources(this.colID, "colID");
            resources.ApplyResources(this.colSuction, "colSuction");
            resources.ApplyResources(this.colLiquid, "colLiquid");
            resources.ApplyResources(this.colDischarge, "colDischarge");
            resources.ApplyResources(this.lblNote, "lblNote");
            resources.ApplyResources(this.butClose, "butClose");
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Panel panelInput;
        private System.Windows.Forms.Label lblSuc;
        private System.Windows.Forms.TextBox txtSucMax;
        private System.Windows.Forms.Label lblSucMin;
        private System.Windows.Forms.TextBox txtSucMin;
        private System.Windows.Forms.Label lblLiq;
        private System.Windows.Forms.TextBox txtLiqMax;
        private System.Windows.Forms.Label lblDis;
        private System.Windows.Forms.TextBox txtDisMax;
        private System.Windows.Forms.Button butCalculate;
        private System.Windows.Forms.DataGridView gridTube;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Button butClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOD;
        private System.Windows.Forms.DataGridViewTextBoxColumn colID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSuction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLiquid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDischarge;
    }
}
