/*
 * Dialog that asks for a whole-number factor and whether it is a percentage or a length. The
 * length unit is mm or the inch resource string, depending on the settings. Callers read iFaktor
 * and Typ after the dialog closes. The factor box accepts only digits and control keys.
 */
using System;
using System.Windows.Forms;
using WPC.Common;
using WPC.Properties;

namespace WPC
{
    public partial class FormWireLength : Form
    {
        public enum RizeTyp
        {
            Type_Prosent=0,
            Type_Legth=1
        };

        /// <summary>
        /// An empty box gives 0, and so does text that Convert.ToInt32 rejects, such as pasted
        /// letters or a number too large for an int.
        /// </summary>
        public int iFaktor {
            get {
                int iValue = 0;
                try
                {
                    if(txtbFaktor.Text.Trim()!="") iValue = Convert.ToInt32(txtbFaktor.Text);
                }
                catch { }
                return (iValue);
            }
        }
        /// <summary>
        /// Index 0 is the "%" entry, added first in the constructor. Any other index, including -1,
        /// counts as a length.
        /// </summary>
        public RizeTyp Typ {
            get {
                RizeTyp typ = RizeTyp.Type_Prosent;
                if (cmbEinheit.SelectedIndex == 0) typ = RizeTyp.Type_Prosent;
                else typ = RizeTyp.Type_Legth;
                return (typ);
            }
        }

        public FormWireLength(SettingsWPFTool settings)
        {
            InitializeComponent();
            cmbEinheit.Items.Add("%");
            if (settings.Einheitmm) cmbEinheit.Items.Add("mm");
            else cmbEinheit.Items.Add(Resources.Zoll);
            cmbEinheit.SelectedIndex = 0;
        }

        private void TxtbFaktor_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressIntOnly(sender, e);
        }

        /// <summary>
        /// Control characters pass, so Backspace still works and Ctrl+V can paste text that this
        /// filter never sees.
        /// </summary>
        private void KeyPressIntOnly(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
