namespace WPC
{
    partial class FormEndTreatmentEditor
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDefaults;
        private System.Windows.Forms.ToolStripMenuItem setAsStandardMenuItemSource;
        private System.Windows.Forms.ToolStripMenuItem removeStandardMenuItem;
        private System.Windows.Forms.TreeView treeViewRules;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolStripMenuItem setAsStandardMenuItemTarget;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStripMenuItem setAsStandardMenuItem;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEndTreatmentEditor));
            this.contextMenuStripDefaults = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setAsStandardMenuItemSource = new System.Windows.Forms.ToolStripMenuItem();
            this.setAsStandardMenuItemTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.setAsStandardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeStandardMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewRules = new System.Windows.Forms.TreeView();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.contextMenuStripDefaults.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripDefaults
            // 
            this.contextMenuStripDefaults.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripDefaults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAsStandardMenuItemSource,
            this.setAsStandardMenuItemTarget,
            this.setAsStandardMenuItem,
            this.removeStandardMenuItem});
            this.contextMenuStripDefaults.Name = "contextMenuStripDefaults";
            resources.ApplyResources(this.contextMenuStripDefaults, "contextMenuStripDefaults");
            // 
            // setAsStandardMenuItemSource
            // 
            this.setAsStandardMenuItemSource.Name = "setAsStandardMenuItemSource";
            resources.ApplyResources(this.setAsStandardMenuItemSource, "setAsStandardMenuItemSource");
            this.setAsStandardMenuItemSource.Click += new System.EventHandler(this.SetAsStandardSource_Click);
            // 
            // setAsStandardMenuItemTarget
            // 
            this.setAsStandardMenuItemTarget.Name = "setAsStandardMenuItemTarget";
            resources.ApplyResources(this.setAsStandardMenuItemTarget, "setAsStandardMenuItemTarget");
            this.setAsStandardMenuItemTarget.Click += new System.EventHandler(this.SetAsStandardTarget_Click);
            // 
            // setAsStandardMenuItem
            // 
            this.setAsStandardMenuItem.Name = "setAsStandardMenuItem";
            resources.ApplyResources(this.setAsStandardMenuItem, "setAsStandardMenuItem");
            this.setAsStandardMenuItem.Click += new System.EventHandler(this.SetAsStandard_Click);
            // 
            // removeStandardMenuItem
            // 
            this.removeStandardMenuItem.Name = "removeStandardMenuItem";
            resources.ApplyResources(this.removeStandardMenuItem, "removeStandardMenuItem");
            this.removeStandardMenuItem.Click += new System.EventHandler(this.RemoveStandard_Click);
            // 
            // treeViewRules
            // 
            resources.ApplyResources(this.treeViewRules, "treeViewRules");
            this.treeViewRules.Name = "treeViewRules";
            this.treeViewRules.ShowNodeToolTips = true;
            // 
            // btnSend
            // 
            resources.ApplyResources(this.btnSend, "btnSend");
            this.btnSend.Name = "btnSend";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.BtnSend_clicked);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_clicked);
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.BtnReset_clicked);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Gray;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.DarkGray;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // FormEndTreatmentEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.treeViewRules);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormEndTreatmentEditor";
            this.contextMenuStripDefaults.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
