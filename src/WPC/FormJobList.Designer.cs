namespace WPC
{
    partial class FormJobList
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormJobList));
            this.lblWpcSyteme = new System.Windows.Forms.Label();
            this.cmbWPCSysteme = new System.Windows.Forms.ComboBox();
            this.timerQueueRequest = new System.Windows.Forms.Timer(this.components);
            this.lstVQueue = new System.Windows.Forms.ListView();
            this.colhProject = new System.Windows.Forms.ColumnHeader();
            this.colhFarbe = new System.Windows.Forms.ColumnHeader();
            this.colhAnzahl = new System.Windows.Forms.ColumnHeader();
            this.colhLaenge = new System.Windows.Forms.ColumnHeader();
            this.colhQuerschnitt = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblWpcSyteme
            // 
            resources.ApplyResources(this.lblWpcSyteme, "lblWpcSyteme");
            this.lblWpcSyteme.Name = "lblWpcSyteme";
            // 
            // cmbWPCSysteme
            // 
            this.cmbWPCSysteme.FormattingEnabled = true;
            resources.ApplyResources(this.cmbWPCSysteme, "cmbWPCSysteme");
            this.cmbWPCSysteme.Name = "cmbWPCSysteme";
            this.cmbWPCSysteme.SelectedIndexChanged += new System.EventHandler(this.CmbWPCSysteme_SelectedIndexChanged);
            // 
            // timerQueueRequest
            // 
            this.timerQueueRequest.Interval = 2000;
            this.timerQueueRequest.Tick += new System.EventHandler(this.TimerQueueRequest_Tick);
            // 
            // lstVQueue
            // 
            this.lstVQueue.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colhProject,
            this.colhFarbe,
            this.colhAnzahl,
            this.colhLaenge,
            this.colhQuerschnitt});
            resources.ApplyResources(this.lstVQueue, "lstVQueue");
            this.lstVQueue.GridLines = true;
            this.lstVQueue.HideSelection = false;
            this.lstVQueue.Name = "lstVQueue";
            this.lstVQueue.UseCompatibleStateImageBehavior = false;
            this.lstVQueue.View = System.Windows.Forms.View.Details;
            // 
            // colhProject
            // 
            resources.ApplyResources(this.colhProject, "colhProject");
            // 
            // colhFarbe
            // 
            resources.ApplyResources(this.colhFarbe, "colhFarbe");
            // 
            // colhAnzahl
            // 
            resources.ApplyResources(this.colhAnzahl, "colhAnzahl");
            // 
            // colhLaenge
            // 
            resources.ApplyResources(this.colhLaenge, "colhLaenge");
            // 
            // colhQuerschnitt
            // 
            resources.ApplyResources(this.colhQuerschnitt, "colhQuerschnitt");
            // 
            // FormJobList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstVQueue);
            this.Controls.Add(this.lblWpcSyteme);
            this.Controls.Add(this.cmbWPCSysteme);
            this.Name = "FormJobList";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblWpcSyteme;
        private System.Windows.Forms.ComboBox cmbWPCSysteme;
        private System.Windows.Forms.Timer timerQueueRequest;
        private System.Windows.Forms.ListView lstVQueue;
        private System.Windows.Forms.ColumnHeader colhProject;
        private System.Windows.Forms.ColumnHeader colhFarbe;
        private System.Windows.Forms.ColumnHeader colhAnzahl;
        private System.Windows.Forms.ColumnHeader colhLaenge;
        private System.Windows.Forms.ColumnHeader colhQuerschnitt;
    }
}
