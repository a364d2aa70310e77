/*
 * Modal form that lets the user pick one wire colour code and hands it back in the public Auswahl
 * field. The OK click handler copies the combo text and sets DialogResult to OK. Closing the form
 * any other way leaves Auswahl null. The combo box is owner-drawn so that WIWireComboBox paints
 * its colour swatches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WI.WireComboBox;

namespace WPC
{
    /// <summary>
    /// Offers the wire colours and returns the chosen code in Auswahl after OK.
    /// </summary>
    public class FormColorChooser : Form
    {
        public string Auswahl;
        private WIWireComboBox _cmbAuswahl;
        private Button _btnOK;

        public FormColorChooser()
        {
            Text = Properties.Resources.Farbe;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(260, 50);

            _cmbAuswahl = new WIWireComboBox();
            _cmbAuswahl.Name = "cmbAuswahl";
            _cmbAuswahl.DropDownStyle = ComboBoxStyle.DropDownList;
            _cmbAuswahl.DrawMode = DrawMode.OwnerDrawFixed;
            _cmbAuswahl.SelectedBackColor = SystemColors.Highlight;
            _cmbAuswahl.Location = new Point(12, 14);
            _cmbAuswahl.Size = new Size(150, 22);
            Controls.Add(_cmbAuswahl);

            _btnOK = new Button();
            _btnOK.Name = "btnOK";
            _btnOK.Text = "OK";
            _btnOK.Location = new Point(172, 12);
            _btnOK.Size = new Size(75, 26);
            _btnOK.Click += BtnOK_Clicked;
            Controls.Add(_btnOK);
            AcceptButton = _btnOK;

            // Preselects the first code, BK. A DropDownList combo only allows listed items, so
            // Auswahl after OK is always one of ColorCodes.
            _cmbAuswahl.SelectedIndex = 0;
        }

        private void BtnOK_Clicked(object sender, EventArgs e)
        {
            // For a DropDownList combo, Text is the selected item's string, which is the colour
            // code itself.
            Auswahl = _cmbAuswahl.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
