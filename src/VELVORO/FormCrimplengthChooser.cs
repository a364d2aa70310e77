/*
 * Asks for a crimp length from a drop-down of 0 to 32, and for which conductor ends it applies to,
 * through Source and Target check boxes. The check boxes, the length box and the OK button are
 * added in code, in that order, to the designer's flow panel. After the dialog returns OK, the
 * caller reads the check boxes' Checked state and the internal Auswahl text.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace VELVORO
{
    public class FormCrimplengthChooser : Form
    {
        internal string Auswahl;
        private Button _btnOK;
        public CheckBox EndAuswahlTarget;
        public CheckBox EndAuswahlSource;
        private ComboBox _lengthAuswahl;
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel1;

        public FormCrimplengthChooser()
        {
            InitializeComponent();

            // A fixed border without maximize or minimize buttons stops the user from resizing the
            // dialog.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            EndAuswahlSource = new CheckBox();
            EndAuswahlSource.Text = "Source";

            EndAuswahlTarget = new CheckBox();
            EndAuswahlTarget.Text = "Target";

            flowLayoutPanel1.Controls.Add(EndAuswahlSource);
            flowLayoutPanel1.Controls.Add(EndAuswahlTarget);
            // 
            // ComboBoxAuswahl
            // 

            _lengthAuswahl = new ComboBox();
            // Owner drawing hands item painting to LengthAuswahl_DrawItem, which paints each entry
            // in black.
            _lengthAuswahl.DrawMode = DrawMode.OwnerDrawFixed;

            _lengthAuswahl.ForeColor = Color.Black;
            _lengthAuswahl.FlatStyle = FlatStyle.System;
            _lengthAuswahl.DrawItem += LengthAuswahl_DrawItem;
            // Adds the strings "0" through "32", 33 entries in all.
            for (var i = 0; i < 33; i++) _lengthAuswahl.Items.Add(i.ToString());
            flowLayoutPanel1.Controls.Add(_lengthAuswahl);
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

            Text = "Crimplength";
        }

        private void BtnOK_Clicked(object sender, EventArgs e)
        {
            // The box's Text is taken rather than the selected item, so a typed value outside 0 to
            // 32 is returned as well. With no selection and no typing the result is an empty
            // string.
            Auswahl = _lengthAuswahl.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void LengthAuswahl_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // The index is -1 when there is no item to draw. The background is still painted first
            // so the area is cleared.
            if (e.Index < 0) return;
            e.Graphics.DrawString(((ComboBox) sender).Items[e.Index].ToString(), ((ComboBox) sender).Font,
                Brushes.Black, e.Bounds.X, e.Bounds.Y);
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
                new System.ComponentModel.ComponentResourceManager(typeof(FormCrimplengthChooser));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // FormCrimplengthChooser
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "FormCrimplengthChooser";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
