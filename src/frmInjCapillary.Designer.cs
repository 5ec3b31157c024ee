namespace OBVIZA
{
    partial class frmInjCapillary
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
            this.lblDiameters = new System.Windows.Forms.Label();
            this.txtDiameters = new System.Windows.Forms.TextBox();
            this.lblTubes = new System.Windows.Forms.Label();
            this.numTubes = new System.Windows.Forms.NumericUpDown();
            this.lblTdisLimit = new System.Windows.Forms.Label();
            this.txtTdisLimit = new System.Windows.Forms.TextBox();
            this.butCalculate = new System.Windows.Forms.Button();
            this.gridCapillary = new System.Windows.Forms.DataGridView();
            this.colDiameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFlow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMassVelocity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExitPress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblSummary = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.butClose = new System.Windows.Forms.Button();
            this.panelInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTubes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCapillary)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblResult.Location = new System.Drawing.Point(0, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Padding = new System.Windows.Forms.Padding(6);
            this.lblResult.Size = new System.Drawing.Size(700, 84);
            this.lblResult.TabIndex = 0;
            // 
            // panelInput
            // 
            this.panelInput.Controls.Add(this.lblDiameters);
            this.panelInput.Controls.Add(this.txtDiameters);
            this.panelInput.Controls.Add(this.lblTubes);
            this.panelInput.Controls.Add(this.numTubes);
            this.panelInput.Controls.Add(this.lblTdisLimit);
            this.panelInput.Controls.Add(this.txtTdisLimit);
            this.panelInput.Controls.Add(this.butCalculate);
            this.panelInput.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInput.Location = new System.Drawing.Point(0, 84);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(700, 34);
            this.panelInput.TabIndex = 1;
            // 
            // lblDiameters
            // 
            this.lblDiameters.AutoSize = true;
            this.lblDiameters.Location = new System.Drawing.Point(6, 9);
            this.lblDiameters.Name = "lblDiameters";
            this.lblDiameters.Size = new System.Drawing.Size(111, 13);
            this.lblDiameters.TabIndex = 0;
            this.lblDiameters.Text = "Inner diameters (mm):";
            // 
            // txtDiameters
            // 
            this.txtDiameters.Location = new System.Drawing.Point(122, 6);
            this.txtDiameters.Name = "txtDiameters";
            this.txtDiameters.Size = new System.Drawing.Size(160, 20);
            this.txtDiameters.TabIndex = 1;
            this.txtDiameters.Text = "1.0 1.2 1.4 1.6 1.8 2.0 2.2 2.5";
            // 
            // lblTubes
            // 
            this.lblTubes.AutoSize = true;
            this.lblTubes.Location = new System.Drawing.Point(290, 9);
            this.lblTubes.Name = "lblTubes";
            this.lblTubes.Size = new System.Drawing.Size(80, 13);
            this.lblTubes.TabIndex = 2;
            this.lblTubes.Text = "Parallel tubes:";
            // 
            // numTubes
            // 
            this.numTubes.Location = new System.Drawing.Point(372, 6);
            this.numTubes.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numTubes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTubes.Name = "numTubes";
            this.numTubes.Size = new System.Drawing.Size(44, 20);
            this.numTubes.TabIndex = 3;
            this.numTubes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblTdisLimit
            // 
            this.lblTdisLimit.AutoSize = true;
            this.lblTdisLimit.Location = new System.Drawing.Point(422, 9);
            this.lblTdisLimit.Name = "lblTdisLimit";
            this.lblTdisLimit.Size = new System.Drawing.Size(80, 13);
            this.lblTdisLimit.TabIndex = 5;
            this.lblTdisLimit.Text = "Tdis max (°C):";
            // 
            // txtTdisLimit
            // 
            this.txtTdisLimit.Location = new System.Drawing.Point(506, 6);
            this.txtTdisLimit.Name = "txtTdisLimit";
            this.txtTdisLimit.Size = new System.Drawing.Size(42, 20);
            this.txtTdisLimit.TabIndex = 6;
            this.txtTdisLimit.Text = "110";
            // 
            // butCalculate
            // 
            this.butCalculate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butCalculate.Location = new System.Drawing.Point(616, 4);
            this.butCalculate.Name = "butCalculate";
            this.butCalculate.Size = new System.Drawing.Size(75, 25);
            this.butCalculate.TabIndex = 4;
            this.butCalculate.Text = "Calculate";
            this.butCalculate.UseVisualStyleBackColor = true;
            this.butCalculate.Click += new System.EventHandler(this.butCalculate_Click);
            // 
            // gridCapillary
            // 
            this.gridCapillary.AllowUserToAddRows = false;
            this.gridCapillary.AllowUserToDeleteRows = false;
            this.gridCapillary.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridCapillary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDiameter,
            this.colFlow,
            this.colMassVelocity,
            this.colLength,
            this.colExitPress,
            this.colRemark});
            this.gridCapillary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCapillary.Location = new System.Drawing.Point(0, 118);
            this.gridCapillary.Name = "gridCapillary";
            this.gridCapillary.ReadOnly = true;
            this.gridCapillary.RowHeadersVisible = false;
            this.gridCapillary.Size = new System.Drawing.Size(700, 222);
            this.gridCapillary.TabIndex = 2;
            // 
            // colDiameter
            // 
            this.colDiameter.HeaderText = "Inner diameter (mm)";
            this.colDiameter.Name = "colDiameter";
            // 
            // colFlow
            // 
            this.colFlow.HeaderText = "Flow per tube";
            this.colFlow.Name = "colFlow";
            // 
            // colMassVelocity
            // 
            this.colMassVelocity.HeaderText = "G (kg/(m²·s))";
            this.colMassVelocity.Name = "colMassVelocity";
            // 
            // colLength
            // 
            this.colLength.HeaderText = "Length (m)";
            this.colLength.Name = "colLength";
            // 
            // colExitPress
            // 
            this.colExitPress.HeaderText = "Exit pressure";
            this.colExitPress.Name = "colExitPress";
            // 
            // colRemark
            // 
            this.colRemark.FillWeight = 170F;
            this.colRemark.HeaderText = "Remark";
            this.colRemark.Name = "colRemark";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblSummary);
            this.panelBottom.Controls.Add(this.lblNote);
            this.panelBottom.Controls.Add(this.butClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 340);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(700, 60);
            this.panelBottom.TabIndex = 3;
            // 
            // lblSummary
            // 
            this.lblSummary.Location = new System.Drawing.Point(6, 4);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(600, 18);
            this.lblSummary.TabIndex = 0;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(6, 22);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(600, 36);
            this.lblNote.TabIndex = 1;
            this.lblNote.Text = "Adiabatic homogeneous flow at constant enthalpy, Blasius friction, McAdams viscosity (liquid 0.12 mPa·s, vapour 0.012 mPa·s). Length ends where the flow chokes.";
            // 
            // butClose
            // 
            this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butClose.Location = new System.Drawing.Point(616, 18);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(75, 25);
            this.butClose.TabIndex = 2;
            this.butClose.Text = "Close";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // frmInjCapillary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.gridCapillary);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelInput);
            this.Controls.Add(this.lblResult);
            this.MinimizeBox = false;
            this.Name = "frmInjCapillary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Liquid injection capillary";
            this.Load += new System.EventHandler(this.frmInjCapillary_Load);
            this.panelInput.ResumeLayout(false);
            this.panelInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTubes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCapillary)).EndInit();
            this.panelBottom.ResumeLayout(false);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInjCapillary));
            resources.ApplyResources(this.lblDiameters, "lblDiameters");
            resources.ApplyResources(this.lblTubes, "lblTubes");
            resources.ApplyResources(this.lblTdisLimit, "lblTdisLimit");
            resources.ApplyResources(this.butCalculate, "butCalculate");
            resources.ApplyResources(this.colDiameter, "colDiameter");
            resources.ApplyResources(this.colFlow, "colFlow");
            resources.ApplyResources(this.colLength, "colLength");
            resources.ApplyResources(this.colExitPress, "colExitPress");
            resources.ApplyResources(this.colRemark, "colRemark");
            resources.ApplyResources(this.lblNote, "lblNote");
            resources.ApplyResources(this.butClose, "butClose");
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Panel panelInput;
        private System.Windows.Forms.Label lblDiameters;
        private System.Windows.Forms.TextBox txtDiameters;
        private System.Windows.Forms.Label lblTubes;
        private System.Windows.Forms.NumericUpDown numTubes;
        private System.Windows.Forms.Label lblTdisLimit;
        private System.Windows.Forms.TextBox txtTdisLimit;
        private System.Windows.Forms.Button butCalculate;
        private System.Windows.Forms.DataGridView gridCapillary;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFlow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMassVelocity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExitPress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRemark;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Button butClose;
    }
}
