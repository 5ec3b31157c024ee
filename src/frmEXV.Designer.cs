namespace OBVIZA
{
    partial class frmEXV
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
            this.gridValves = new System.Windows.Forms.DataGridView();
            this.colValve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colKv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomR410A = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNomR32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblNote = new System.Windows.Forms.Label();
            this.butClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridValves)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblResult.Location = new System.Drawing.Point(0, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Padding = new System.Windows.Forms.Padding(6);
            this.lblResult.Size = new System.Drawing.Size(700, 112);
            this.lblResult.TabIndex = 0;
            // 
            // gridValves
            // 
            this.gridValves.AllowUserToAddRows = false;
            this.gridValves.AllowUserToDeleteRows = false;
            this.gridValves.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridValves.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colValve,
            this.colPort,
            this.colKv,
            this.colNomR410A,
            this.colNomR32,
            this.colCap,
            this.colLoad,
            this.colSel});
            this.gridValves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValves.Location = new System.Drawing.Point(0, 112);
            this.gridValves.Name = "gridValves";
            this.gridValves.ReadOnly = true;
            this.gridValves.RowHeadersVisible = false;
            this.gridValves.Size = new System.Drawing.Size(700, 240);
            this.gridValves.TabIndex = 1;
            // 
            // colValve
            // 
            this.colValve.HeaderText = "Valve";
            this.colValve.Name = "colValve";
            // 
            // colPort
            // 
            this.colPort.HeaderText = "Port (mm)";
            this.colPort.Name = "colPort";
            // 
            // colKv
            // 
            this.colKv.HeaderText = "Kv (m³/h)";
            this.colKv.Name = "colKv";
            // 
            // colNomR410A
            // 
            this.colNomR410A.HeaderText = "R410A nom. (kW)";
            this.colNomR410A.Name = "colNomR410A";
            // 
            // colNomR32
            // 
            this.colNomR32.HeaderText = "R32 nom. (kW)";
            this.colNomR32.Name = "colNomR32";
            // 
            // colCap
            // 
            this.colCap.HeaderText = "Capacity (kW)";
            this.colCap.Name = "colCap";
            // 
            // colLoad
            // 
            this.colLoad.HeaderText = "Load (%)";
            this.colLoad.Name = "colLoad";
            // 
            // colSel
            // 
            this.colSel.HeaderText = "Selection";
            this.colSel.Name = "colSel";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblNote);
            this.panelBottom.Controls.Add(this.butClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 352);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(700, 48);
            this.panelBottom.TabIndex = 2;
            // 
            // lblNote
            // 
            this.lblNote.Location = new System.Drawing.Point(6, 4);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(600, 40);
            this.lblNote.TabIndex = 0;
            this.lblNote.Text = "Valve flow ṁ = Kv·√(ΔP·ρ_in) (Kv in m³/h at ΔP in bar), capacity = ṁ·Δh, load = required flow / valve flow. Suitable: 20–80 % load.";
            // 
            // butClose
            // 
            this.butClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butClose.Location = new System.Drawing.Point(616, 12);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(75, 25);
            this.butClose.TabIndex = 1;
            this.butClose.Text = "Close";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // frmEXV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butClose;
            this.ClientSize = new System.Drawing.Size(700, 400);
            this.Controls.Add(this.gridValves);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.lblResult);
            this.MinimizeBox = false;
            this.Name = "frmEXV";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Expansion valve selection";
            this.Load += new System.EventHandler(this.frmEXV_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridValves)).EndInit();
            this.panelBottom.ResumeLayout(false);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEXV));
            resources.ApplyResources(this.colValve, "colValve");
            resources.ApplyResources(this.colPort, "colPort");
            resources.ApplyResources(this.colNomR410A, "colNomR410A");
            resources.ApplyResources(this.colNomR32, "colNomR32");
            resources.ApplyResources(this.colCap, "colCap");
            resources.ApplyResources(this.colLoad, "colLoad");
            resources.ApplyResources(this.colSel, "colSel");
            resources.ApplyResources(this.lblNote, "lblNote");
            resources.ApplyResources(this.butClose, "butClose");
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.DataGridView gridValves;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValve;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colKv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomR410A;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNomR32;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSel;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.Button butClose;
    }
}
