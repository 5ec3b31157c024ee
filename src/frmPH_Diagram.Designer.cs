namespace OBVIZA
{
    partial class frmPH_Diagram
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
            this.labRefrigerant = new System.Windows.Forms.Label();
            this.comRefList = new System.Windows.Forms.ComboBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labRefrigerant
            // 
            this.labRefrigerant.AutoSize = true;
            this.labRefrigerant.Location = new System.Drawing.Point(12, 18);
            this.labRefrigerant.Name = "labRefrigerant";
            this.labRefrigerant.Size = new System.Drawing.Size(70, 13);
            this.labRefrigerant.TabIndex = 0;
            this.labRefrigerant.Text = "Refrigerant";
            // 
            // comRefList
            // 
            this.comRefList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comRefList.FormattingEnabled = true;
            this.comRefList.Location = new System.Drawing.Point(100, 15);
            this.comRefList.Name = "comRefList";
            this.comRefList.Size = new System.Drawing.Size(180, 21);
            this.comRefList.TabIndex = 1;
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(124, 52);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 25);
            this.butOK.TabIndex = 2;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(205, 52);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 25);
            this.butCancel.TabIndex = 3;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // frmPH_Diagram
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(292, 89);
            this.Controls.Add(this.labRefrigerant);
            this.Controls.Add(this.comRefList);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPH_Diagram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create P-h diagram";
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPH_Diagram));
            resources.ApplyResources(this.labRefrigerant, "labRefrigerant");
            resources.ApplyResources(this.butOK, "butOK");
            resources.ApplyResources(this.butCancel, "butCancel");
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labRefrigerant;
        private System.Windows.Forms.ComboBox comRefList;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
    }
}
