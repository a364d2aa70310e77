namespace WPC
{
    partial class FormWireLength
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWireLength));
            this.btnAbbruch = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblFaktor = new System.Windows.Forms.Label();
            this.txtbFaktor = new System.Windows.Forms.TextBox();
            this.cmbEinheit = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnAbbruch
            // 
            this.btnAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnAbbruch, "btnAbbruch");
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.Name = "lblHeader";
            // 
            // lblFaktor
            // 
            resources.ApplyResources(this.lblFaktor, "lblFaktor");
            this.lblFaktor.Name = "lblFaktor";
            // 
            // txtbFaktor
            // 
            resources.ApplyResources(this.txtbFaktor, "txtbFaktor");
            this.txtbFaktor.Name = "txtbFaktor";
            this.txtbFaktor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtbFaktor_KeyPress);
            // 
            // cmbEinheit
            // 
            this.cmbEinheit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEinheit.FormattingEnabled = true;
            resources.ApplyResources(this.cmbEinheit, "cmbEinheit");
            this.cmbEinheit.Name = "cmbEinheit";
            // 
            // FormWireLength
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbEinheit);
            this.Controls.Add(this.txtbFaktor);
            this.Controls.Add(this.lblFaktor);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.btnAbbruch);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormWireLength";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnAbbruch;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblFaktor;
        private System.Windows.Forms.TextBox txtbFaktor;
        private System.Windows.Forms.ComboBox cmbEinheit;
    }
}
