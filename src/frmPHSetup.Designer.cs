namespace OBVIZA
{
    partial class frmPHSetup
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
            this.grpCurves = new System.Windows.Forms.GroupBox();
            this.chkSaturation = new System.Windows.Forms.CheckBox();
            this.chkIsotherm = new System.Windows.Forms.CheckBox();
            this.chkIsochore = new System.Windows.Forms.CheckBox();
            this.chkIsentrope = new System.Windows.Forms.CheckBox();
            this.chkQuality = new System.Windows.Forms.CheckBox();
            this.chkLabels = new System.Windows.Forms.CheckBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.grpCurves.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCurves
            // 
            this.grpCurves.Controls.Add(this.chkSaturation);
            this.grpCurves.Controls.Add(this.chkIsotherm);
            this.grpCurves.Controls.Add(this.chkIsochore);
            this.grpCurves.Controls.Add(this.chkIsentrope);
            this.grpCurves.Controls.Add(this.chkQuality);
            this.grpCurves.Controls.Add(this.chkLabels);
            this.grpCurves.Location = new System.Drawing.Point(12, 12);
            this.grpCurves.Name = "grpCurves";
            this.grpCurves.Size = new System.Drawing.Size(250, 176);
            this.grpCurves.TabIndex = 0;
            this.grpCurves.TabStop = false;
            this.grpCurves.Text = "Visible on the P-h diagram";
            // 
            // chkSaturation
            // 
            this.chkSaturation.AutoSize = true;
            this.chkSaturation.Checked = true;
            this.chkSaturation.Location = new System.Drawing.Point(14, 22);
            this.chkSaturation.Name = "chkSaturation";
            this.chkSaturation.Size = new System.Drawing.Size(129, 17);
            this.chkSaturation.TabIndex = 1;
            this.chkSaturation.Text = "Saturation dome";
            this.chkSaturation.UseVisualStyleBackColor = true;
            // 
            // chkIsotherm
            // 
            this.chkIsotherm.AutoSize = true;
            this.chkIsotherm.Checked = true;
            this.chkIsotherm.Location = new System.Drawing.Point(14, 47);
            this.chkIsotherm.Name = "chkIsotherm";
            this.chkIsotherm.Size = new System.Drawing.Size(87, 17);
            this.chkIsotherm.TabIndex = 2;
            this.chkIsotherm.Text = "Isotherms";
            this.chkIsotherm.UseVisualStyleBackColor = true;
            // 
            // chkIsochore
            // 
            this.chkIsochore.AutoSize = true;
            this.chkIsochore.Checked = true;
            this.chkIsochore.Location = new System.Drawing.Point(14, 72);
            this.chkIsochore.Name = "chkIsochore";
            this.chkIsochore.Size = new System.Drawing.Size(157, 17);
            this.chkIsochore.TabIndex = 3;
            this.chkIsochore.Text = "Isochores (density)";
            this.chkIsochore.UseVisualStyleBackColor = true;
            // 
            // chkIsentrope
            // 
            this.chkIsentrope.AutoSize = true;
            this.chkIsentrope.Checked = true;
            this.chkIsentrope.Location = new System.Drawing.Point(14, 97);
            this.chkIsentrope.Name = "chkIsentrope";
            this.chkIsentrope.Size = new System.Drawing.Size(94, 17);
            this.chkIsentrope.TabIndex = 4;
            this.chkIsentrope.Text = "Isentropes";
            this.chkIsentrope.UseVisualStyleBackColor = true;
            // 
            // chkQuality
            // 
            this.chkQuality.AutoSize = true;
            this.chkQuality.Checked = true;
            this.chkQuality.Location = new System.Drawing.Point(14, 122);
            this.chkQuality.Name = "chkQuality";
            this.chkQuality.Size = new System.Drawing.Size(115, 17);
            this.chkQuality.TabIndex = 5;
            this.chkQuality.Text = "Quality lines";
            this.chkQuality.UseVisualStyleBackColor = true;
            // 
            // chkLabels
            // 
            this.chkLabels.AutoSize = true;
            this.chkLabels.Checked = true;
            this.chkLabels.Location = new System.Drawing.Point(14, 147);
            this.chkLabels.Name = "chkLabels";
            this.chkLabels.Size = new System.Drawing.Size(108, 17);
            this.chkLabels.TabIndex = 6;
            this.chkLabels.Text = "Curve labels";
            this.chkLabels.UseVisualStyleBackColor = true;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(106, 198);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 25);
            this.butOK.TabIndex = 7;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(187, 198);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 8;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // frmPHSetup
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(274, 235);
            this.Controls.Add(this.grpCurves);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPHSetup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "P-h diagram setup";
            this.grpCurves.ResumeLayout(false);
            this.grpCurves.PerformLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPHSetup));
            resources.ApplyResources(this.grpCurves, "grpCurves");
            resources.ApplyResources(this.chkSaturation, "chkSaturation");
            resources.ApplyResources(this.chkIsotherm, "chkIsotherm");
            resources.ApplyResources(this.chkIsochore, "chkIsochore");
            resources.ApplyResources(this.chkIsentrope, "chkIsentrope");
            resources.ApplyResources(this.chkQuality, "chkQuality");
            resources.ApplyResources(this.chkLabels, "chkLabels");
            resources.ApplyResources(this.butOK, "butOK");
            resources.ApplyResources(this.butCancel, "butCancel");
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCurves;
        private System.Windows.Forms.CheckBox chkSaturation;
        private System.Windows.Forms.CheckBox chkIsotherm;
        private System.Windows.Forms.CheckBox chkIsochore;
        private System.Windows.Forms.CheckBox chkIsentrope;
        private System.Windows.Forms.CheckBox chkQuality;
        private System.Windows.Forms.CheckBox chkLabels;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
    }
}
