/*
 * Shows a titled dialog with a combobox of the caller's strings and an OK button, and leaves the
 * chosen text in the public Auswahl field. The selection handler and the OK handler both write
 * Auswahl, and OK closes with DialogResult.OK.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace VELVORO
{
    public class FormCombobox : Form
    {
        public string Auswahl;
        private ComboBox _cmbAuswahl;
        private Button _btnOK;
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;


        /// <summary>
        /// Builds only the designer layout. The combobox and OK button are created only by the
        /// two-argument constructor.
        /// </summary>
        public FormCombobox()
        {
            InitializeComponent();
        }

        public FormCombobox(string Title, List<string> cmbInput)
        {
            InitializeComponent();
            // 
            // ComboBoxAuswahl
            // 
            _cmbAuswahl = new ComboBox();
            _cmbAuswahl.SelectedValueChanged += OnCmbAuswahlSelectedValueChanged;
            // This needs InitializeComponent to have run first, because it creates
            // flowLayoutPanel1.
            flowLayoutPanel1.Controls.Add(_cmbAuswahl);
            // 
            // OK-Button
            // 
            _btnOK = new Button();
            _btnOK.Text = "OK";
            _btnOK.Click += BtnOK_Clicked;
            flowLayoutPanel1.Controls.Add(_btnOK);
            // 
            // Dialogbox
            // 

            Text = Title;

            // Items keep the list's order and any duplicates. A null list throws here.
            foreach (var cmbToAdd in cmbInput) _cmbAuswahl.Items.Add(cmbToAdd);
        }

        private void FormCombobox_Load(object sender, EventArgs e)
        {
        }

        private void OnCmbAuswahlSelectedValueChanged(object sender, EventArgs e)
        {
            Auswahl = _cmbAuswahl.GetItemText(_cmbAuswahl.SelectedItem);
        }


        private void BtnOK_Clicked(object sender, EventArgs e)
        {
            // This overwrites the selection handler's value with the box's text, so typed text
            // that matches no item is returned too. Closing without OK leaves Auswahl at the last
            // selection, or null.
            Auswahl = _cmbAuswahl.Text;
            DialogResult = DialogResult.OK;
            Close();
        }


        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FormCombobox));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // FormCombobox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "FormCombobox";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
