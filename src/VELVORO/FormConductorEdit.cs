/*
 * Lets the user pick a source entry and a target entry from two fixed ten-item lists. Their
 * positions are returned as strings through Quelle and Ziel.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace VELVORO
{
    public class FormConductorEdit : Form
    {
        /// <summary>
        /// Returns the zero-based index as text, for example "2" for the third entry, or "-1" when
        /// nothing is selected.
        /// </summary>
        public string Ziel => lstBZiel.SelectedIndex.ToString();

        public string Quelle => lstBQuelle.SelectedIndex.ToString();

        public FormConductorEdit()
        {
            InitializeComponent();
            // Preselects the second entry in both lists. This must follow InitializeComponent,
            // which loads the items.
            lstBQuelle.SelectedIndex = 1;
            lstBZiel.SelectedIndex = 1;
        }

        /// <summary>
        /// The OK button's DialogResult property already returns OK. This handler sets it again and
        /// closes, while the cancel button relies on its DialogResult of Cancel alone.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private Button btnAbbruch;
        private Button btnOK;
        private ListBox lstBQuelle;
        private ListBox lstBZiel;
        private Label lblQuelle;
        private Label lblZiel;

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(FormConductorEdit));
            this.btnAbbruch = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lstBQuelle = new System.Windows.Forms.ListBox();
            this.lstBZiel = new System.Windows.Forms.ListBox();
            this.lblQuelle = new System.Windows.Forms.Label();
            this.lblZiel = new System.Windows.Forms.Label();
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
            // lstBQuelle
            // 
            this.lstBQuelle.FormattingEnabled = true;
            resources.ApplyResources(this.lstBQuelle, "lstBQuelle");
            this.lstBQuelle.Items.AddRange(new object[]
            {
                resources.GetString("lstBQuelle.Items"),
                resources.GetString("lstBQuelle.Items1"),
                resources.GetString("lstBQuelle.Items2"),
                resources.GetString("lstBQuelle.Items3"),
                resources.GetString("lstBQuelle.Items4"),
                resources.GetString("lstBQuelle.Items5"),
                resources.GetString("lstBQuelle.Items6"),
                resources.GetString("lstBQuelle.Items7"),
                resources.GetString("lstBQuelle.Items8"),
                resources.GetString("lstBQuelle.Items9")
            });
            this.lstBQuelle.Name = "lstBQuelle";
            // 
            // lstBZiel
            // 
            this.lstBZiel.FormattingEnabled = true;
            resources.ApplyResources(this.lstBZiel, "lstBZiel");
            this.lstBZiel.Items.AddRange(new object[]
            {
                resources.GetString("lstBZiel.Items"),
                resources.GetString("lstBZiel.Items1"),
                resources.GetString("lstBZiel.Items2"),
                resources.GetString("lstBZiel.Items3"),
                resources.GetString("lstBZiel.Items4"),
                resources.GetString("lstBZiel.Items5"),
                resources.GetString("lstBZiel.Items6"),
                resources.GetString("lstBZiel.Items7"),
                resources.GetString("lstBZiel.Items8"),
                resources.GetString("lstBZiel.Items9")
            });
            this.lstBZiel.Name = "lstBZiel";
            // 
            // lblQuelle
            // 
            resources.ApplyResources(this.lblQuelle, "lblQuelle");
            this.lblQuelle.Name = "lblQuelle";
            // 
            // lblZiel
            // 
            resources.ApplyResources(this.lblZiel, "lblZiel");
            this.lblZiel.Name = "lblZiel";
            // 
            // FormConductorEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblZiel);
            this.Controls.Add(this.lblQuelle);
            this.Controls.Add(this.lstBZiel);
            this.Controls.Add(this.lstBQuelle);
            this.Controls.Add(this.btnAbbruch);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormConductorEdit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
