namespace WPC
{
    partial class FormSendProject2WPC
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSendProject2WPC));
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbWPCSysteme = new System.Windows.Forms.ComboBox();
            this.lblWpcSyteme = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnSend
            // 
            this.btnSend.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // cmbWPCSysteme
            // 
            this.cmbWPCSysteme.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWPCSysteme, "cmbWPCSysteme");
            this.cmbWPCSysteme.Name = "cmbWPCSysteme";
            // 
            // lblWpcSyteme
            // 
            resources.ApplyResources(this.lblWpcSyteme, "lblWpcSyteme");
            this.lblWpcSyteme.Name = "lblWpcSyteme";
            // 
            // FormSendProject2WPC
            // 
            this.AcceptButton = this.btnSend;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.lblWpcSyteme);
            this.Controls.Add(this.cmbWPCSysteme);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormSendProject2WPC";
            this.Load += new System.EventHandler(this.FormSendProject2WPC_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cmbWPCSysteme;
        private System.Windows.Forms.Label lblWpcSyteme;
    }
}
