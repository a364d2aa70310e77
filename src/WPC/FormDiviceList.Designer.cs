namespace WPC
{
    partial class FormDiviceList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDiviceList));
            this.btnOk = new System.Windows.Forms.Button();
            this.lstBDevice = new System.Windows.Forms.ListBox();
            this.btnAddDevice = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnDel = new System.Windows.Forms.Button();
            this.btnStandard = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnUSB = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // lstBDevice
            // 
            this.lstBDevice.FormattingEnabled = true;
            resources.ApplyResources(this.lstBDevice, "lstBDevice");
            this.lstBDevice.Name = "lstBDevice";
            this.lstBDevice.DoubleClick += new System.EventHandler(this.BtnEdit_Click);
            // 
            // btnAddDevice
            // 
            resources.ApplyResources(this.btnAddDevice, "btnAddDevice");
            this.btnAddDevice.Name = "btnAddDevice";
            this.btnAddDevice.UseVisualStyleBackColor = true;
            this.btnAddDevice.Click += new System.EventHandler(this.BtnAddDevice_Click);
            // 
            // toolTip
            // 
            this.toolTip.Popup += new System.Windows.Forms.PopupEventHandler(this.ToolTip_Popup);
            // 
            // btnDel
            // 
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // 
            // btnStandard
            // 
            resources.ApplyResources(this.btnStandard, "btnStandard");
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.UseVisualStyleBackColor = true;
            this.btnStandard.Click += new System.EventHandler(this.BtnStandard_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // btnUSB
            // 
            resources.ApplyResources(this.btnUSB, "btnUSB");
            this.btnUSB.Name = "btnUSB";
            this.btnUSB.UseVisualStyleBackColor = true;
            this.btnUSB.Click += new System.EventHandler(this.BtnUSB_Click);
            // 
            // FormDiviceList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUSB);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnStandard);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAddDevice);
            this.Controls.Add(this.lstBDevice);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDiviceList";
            this.Load += new System.EventHandler(this.FormDiviceList_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ListBox lstBDevice;
        private System.Windows.Forms.Button btnAddDevice;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnStandard;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnUSB;
    }
}
