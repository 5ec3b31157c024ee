namespace OBVIZA
{
    partial class frmUnits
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
            this.labTemp = new System.Windows.Forms.Label();
            this.comTemp = new System.Windows.Forms.ComboBox();
            this.labPress = new System.Windows.Forms.Label();
            this.comPress = new System.Windows.Forms.ComboBox();
            this.labPressType = new System.Windows.Forms.Label();
            this.comPressType = new System.Windows.Forms.ComboBox();
            this.labPower = new System.Windows.Forms.Label();
            this.comPower = new System.Windows.Forms.ComboBox();
            this.labMassF = new System.Windows.Forms.Label();
            this.comMassF = new System.Windows.Forms.ComboBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labTemp
            // 
            this.labTemp.AutoSize = true;
            this.labTemp.Location = new System.Drawing.Point(12, 18);
            this.labTemp.Name = "labTemp";
            this.labTemp.Size = new System.Drawing.Size(70, 13);
            this.labTemp.TabIndex = 0;
            this.labTemp.Text = "Temperature";
            // 
            // comTemp
            // 
            this.comTemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comTemp.FormattingEnabled = true;
            this.comTemp.Location = new System.Drawing.Point(140, 15);
            this.comTemp.Name = "comTemp";
            this.comTemp.Size = new System.Drawing.Size(120, 21);
            this.comTemp.TabIndex = 1;
            // 
            // labPress
            // 
            this.labPress.AutoSize = true;
            this.labPress.Location = new System.Drawing.Point(12, 48);
            this.labPress.Name = "labPress";
            this.labPress.Size = new System.Drawing.Size(52, 13);
            this.labPress.TabIndex = 2;
            this.labPress.Text = "Pressure";
            // 
            // comPress
            // 
            this.comPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPress.FormattingEnabled = true;
            this.comPress.Location = new System.Drawing.Point(140, 45);
            this.comPress.Name = "comPress";
            this.comPress.Size = new System.Drawing.Size(120, 21);
            this.comPress.TabIndex = 3;
            // 
            // labPressType
            // 
            this.labPressType.AutoSize = true;
            this.labPressType.Location = new System.Drawing.Point(12, 78);
            this.labPressType.Name = "labPressType";
            this.labPressType.Size = new System.Drawing.Size(118, 13);
            this.labPressType.TabIndex = 4;
            this.labPressType.Text = "Pressure type (A/G)";
            // 
            // comPressType
            // 
            this.comPressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPressType.FormattingEnabled = true;
            this.comPressType.Location = new System.Drawing.Point(140, 75);
            this.comPressType.Name = "comPressType";
            this.comPressType.Size = new System.Drawing.Size(120, 21);
            this.comPressType.TabIndex = 5;
            // 
            // labPower
            // 
            this.labPower.AutoSize = true;
            this.labPower.Location = new System.Drawing.Point(12, 108);
            this.labPower.Name = "labPower";
            this.labPower.Size = new System.Drawing.Size(34, 13);
            this.labPower.TabIndex = 6;
            this.labPower.Text = "Power";
            // 
            // comPower
            // 
            this.comPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPower.FormattingEnabled = true;
            this.comPower.Location = new System.Drawing.Point(140, 105);
            this.comPower.Name = "comPower";
            this.comPower.Size = new System.Drawing.Size(120, 21);
            this.comPower.TabIndex = 7;
            // 
            // labMassF
            // 
            this.labMassF.AutoSize = true;
            this.labMassF.Location = new System.Drawing.Point(12, 138);
            this.labMassF.Name = "labMassF";
            this.labMassF.Size = new System.Drawing.Size(58, 13);
            this.labMassF.TabIndex = 8;
            this.labMassF.Text = "Mass flow";
            // 
            // comMassF
            // 
            this.comMassF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMassF.FormattingEnabled = true;
            this.comMassF.Location = new System.Drawing.Point(140, 135);
            this.comMassF.Name = "comMassF";
            this.comMassF.Size = new System.Drawing.Size(120, 21);
            this.comMassF.TabIndex = 9;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(104, 175);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 25);
            this.butOK.TabIndex = 10;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(185, 175);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 11;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // frmUnits
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(272, 212);
            this.Controls.Add(this.labTemp);
            this.Controls.Add(this.comTemp);
            this.Controls.Add(this.labPress);
            this.Controls.Add(this.comPress);
            this.Controls.Add(this.labPressType);
            this.Controls.Add(this.comPressType);
            this.Controls.Add(this.labPower);
            this.Controls.Add(this.comPower);
            this.Controls.Add(this.labMassF);
            this.Controls.Add(this.comMassF);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUnits";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Units";
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUnits));
            resources.ApplyResources(this.labTemp, "labTemp");
            resources.ApplyResources(this.labPress, "labPress");
            resources.ApplyResources(this.labPressType, "labPressType");
            resources.ApplyResources(this.labPower, "labPower");
            resources.ApplyResources(this.labMassF, "labMassF");
            resources.ApplyResources(this.butOK, "butOK");
            resources.ApplyResources(this.butCancel, "butCancel");
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labTemp;
        private System.Windows.Forms.ComboBox comTemp;
        private System.Windows.Forms.Label labPress;
        private System.Windows.Forms.ComboBox comPress;
        private System.Windows.Forms.Label labPressType;
        private System.Windows.Forms.ComboBox comPressType;
        private System.Windows.Forms.Label labPower;
        private System.Windows.Forms.ComboBox comPower;
        private System.Windows.Forms.Label labMassF;
        private System.Windows.Forms.ComboBox comMassF;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
    }
}
