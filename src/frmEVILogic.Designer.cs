namespace OBVIZA
{
    partial class frmEVILogic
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
            this.grpPress = new System.Windows.Forms.GroupBox();
            this.radioPressGeo = new System.Windows.Forms.RadioButton();
            this.radioPressTemp = new System.Windows.Forms.RadioButton();
            this.radioPressUser = new System.Windows.Forms.RadioButton();
            this.grpEXV = new System.Windows.Forms.GroupBox();
            this.radioEXVUp = new System.Windows.Forms.RadioButton();
            this.radioEXVDown = new System.Windows.Forms.RadioButton();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.grpPress.SuspendLayout();
            this.grpEXV.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPress
            // 
            this.grpPress.Controls.Add(this.radioPressGeo);
            this.grpPress.Controls.Add(this.radioPressTemp);
            this.grpPress.Controls.Add(this.radioPressUser);
            this.grpPress.Location = new System.Drawing.Point(12, 12);
            this.grpPress.Name = "grpPress";
            this.grpPress.Size = new System.Drawing.Size(420, 100);
            this.grpPress.TabIndex = 0;
            this.grpPress.TabStop = false;
            this.grpPress.Text = "Injection pressure";
            // 
            // radioPressGeo
            // 
            this.radioPressGeo.AutoSize = true;
            this.radioPressGeo.Location = new System.Drawing.Point(12, 22);
            this.radioPressGeo.Name = "radioPressGeo";
            this.radioPressGeo.Size = new System.Drawing.Size(360, 17);
            this.radioPressGeo.TabIndex = 1;
            this.radioPressGeo.TabStop = true;
            this.radioPressGeo.Text = "Geometric mean of suction and discharge pressure";
            this.radioPressGeo.UseVisualStyleBackColor = true;
            // 
            // radioPressTemp
            // 
            this.radioPressTemp.AutoSize = true;
            this.radioPressTemp.Location = new System.Drawing.Point(12, 46);
            this.radioPressTemp.Name = "radioPressTemp";
            this.radioPressTemp.Size = new System.Drawing.Size(430, 17);
            this.radioPressTemp.TabIndex = 2;
            this.radioPressTemp.TabStop = true;
            this.radioPressTemp.Text = "Empirical injection temperature (0.8 Te + 0.5 Tc - 6.3 °C)";
            this.radioPressTemp.UseVisualStyleBackColor = true;
            // 
            // radioPressUser
            // 
            this.radioPressUser.AutoSize = true;
            this.radioPressUser.Location = new System.Drawing.Point(12, 70);
            this.radioPressUser.Name = "radioPressUser";
            this.radioPressUser.Size = new System.Drawing.Size(220, 17);
            this.radioPressUser.TabIndex = 3;
            this.radioPressUser.TabStop = true;
            this.radioPressUser.Text = "Pressure entered by the user";
            this.radioPressUser.UseVisualStyleBackColor = true;
            // 
            // grpEXV
            // 
            this.grpEXV.Controls.Add(this.radioEXVUp);
            this.grpEXV.Controls.Add(this.radioEXVDown);
            this.grpEXV.Location = new System.Drawing.Point(12, 120);
            this.grpEXV.Name = "grpEXV";
            this.grpEXV.Size = new System.Drawing.Size(420, 76);
            this.grpEXV.TabIndex = 4;
            this.grpEXV.TabStop = false;
            this.grpEXV.Text = "Injection valve position";
            // 
            // radioEXVUp
            // 
            this.radioEXVUp.AutoSize = true;
            this.radioEXVUp.Location = new System.Drawing.Point(12, 22);
            this.radioEXVUp.Name = "radioEXVUp";
            this.radioEXVUp.Size = new System.Drawing.Size(206, 17);
            this.radioEXVUp.TabIndex = 5;
            this.radioEXVUp.TabStop = true;
            this.radioEXVUp.Text = "Upstream of the economizer";
            this.radioEXVUp.UseVisualStyleBackColor = true;
            // 
            // radioEXVDown
            // 
            this.radioEXVDown.AutoSize = true;
            this.radioEXVDown.Location = new System.Drawing.Point(12, 46);
            this.radioEXVDown.Name = "radioEXVDown";
            this.radioEXVDown.Size = new System.Drawing.Size(220, 17);
            this.radioEXVDown.TabIndex = 6;
            this.radioEXVDown.TabStop = true;
            this.radioEXVDown.Text = "Downstream of the economizer";
            this.radioEXVDown.UseVisualStyleBackColor = true;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(276, 206);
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
            this.butCancel.Location = new System.Drawing.Point(357, 206);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 8;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // frmEVILogic
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(444, 243);
            this.Controls.Add(this.grpPress);
            this.Controls.Add(this.grpEXV);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEVILogic";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "EVI settings";
            this.grpPress.ResumeLayout(false);
            this.grpPress.PerformLayout();
            this.grpEXV.ResumeLayout(false);
            this.grpEXV.PerformLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEVILogic));
            resources.ApplyResources(this.grpPress, "grpPress");
            resources.ApplyResources(this.radioPressGeo, "radioPressGeo");
            resources.ApplyResources(this.radioPressTemp, "radioPressTemp");
            resources.ApplyResources(this.radioPressUser, "radioPressUser");
            resources.ApplyResources(this.grpEXV, "grpEXV");
            resources.ApplyResources(this.radioEXVUp, "radioEXVUp");
            resources.ApplyResources(this.radioEXVDown, "radioEXVDown");
            resources.ApplyResources(this.butOK, "butOK");
            resources.ApplyResources(this.butCancel, "butCancel");
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPress;
        private System.Windows.Forms.RadioButton radioPressGeo;
        private System.Windows.Forms.RadioButton radioPressTemp;
        private System.Windows.Forms.RadioButton radioPressUser;
        private System.Windows.Forms.GroupBox grpEXV;
        private System.Windows.Forms.RadioButton radioEXVUp;
        private System.Windows.Forms.RadioButton radioEXVDown;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
    }
}
