namespace WPC
{
    partial class FormWPCDevice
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWPCDevice));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtBDeviceName = new System.Windows.Forms.TextBox();
            this.txtBPort = new System.Windows.Forms.TextBox();
            this.mskTxtBIP = new System.Windows.Forms.MaskedTextBox();
            this.btnConnectionTest = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.Name = "lblDeviceName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblPort
            // 
            resources.ApplyResources(this.lblPort, "lblPort");
            this.lblPort.Name = "lblPort";
            // 
            // txtBDeviceName
            // 
            resources.ApplyResources(this.txtBDeviceName, "txtBDeviceName");
            this.txtBDeviceName.Name = "txtBDeviceName";
            // 
            // txtBPort
            // 
            resources.ApplyResources(this.txtBPort, "txtBPort");
            this.txtBPort.Name = "txtBPort";
            this.txtBPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtBPort_KeyPress);
            // 
            // mskTxtBIP
            // 
            resources.ApplyResources(this.mskTxtBIP, "mskTxtBIP");
            this.mskTxtBIP.Name = "mskTxtBIP";
            // 
            // btnConnectionTest
            // 
            resources.ApplyResources(this.btnConnectionTest, "btnConnectionTest");
            this.btnConnectionTest.Name = "btnConnectionTest";
            this.btnConnectionTest.UseVisualStyleBackColor = true;
            this.btnConnectionTest.Click += new System.EventHandler(this.BtnConnectionTest_Click);
            // 
            // FormWPCDevice
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnConnectionTest);
            this.Controls.Add(this.mskTxtBIP);
            this.Controls.Add(this.txtBPort);
            this.Controls.Add(this.txtBDeviceName);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblDeviceName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWPCDevice";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWPCDevice_FormClosing);
            this.Load += new System.EventHandler(this.FormWPCDevice_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.TextBox txtBDeviceName;
        private System.Windows.Forms.TextBox txtBPort;
        private System.Windows.Forms.MaskedTextBox mskTxtBIP;
        private System.Windows.Forms.Button btnConnectionTest;
        private System.Windows.Forms.ToolTip toolTip;

    }
}
