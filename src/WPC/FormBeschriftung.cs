/*
 * Runs a settings dialog for wire labelling. The constructor builds one view checkbox and one sort
 * entry for each column of the parent main form's grid, and loads the unit and print tool path
 * from the shared settings object. The Load handler fills the sixteen marker-type combo boxes.
 * While the dialog is open, the user builds two label patterns and a sort order by copying entries
 * from "available" list boxes into "selected" list boxes. After the dialog closes, the caller
 * reads the results through the public properties. BtnOK_Click copies the combo texts and the unit
 * back into the settings object and saves them. BtnProgramPath_Click writes the path into that
 * object as soon as a file is picked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WPC.Common;
using WPC.Properties;

namespace WPC
{
    public partial class FormBeschriftung : Form
    {
        /// <summary>
        /// The settings object shared with the caller. The Load handler reads it, so the
        /// constructor must have assigned it before the form is shown.
        /// </summary>
        SettingsWPFTool _settings;

        //entsprechend BeschriftungsTyp
        public enum BeschrifungsTyp
        {
            /// <summary>
            /// Each value equals the index of an item in lstBVerfuegbareMerkmale, which holds nine
            /// resource strings at indices 0–8. beschriftungsMusterEplan casts that list index
            /// straight to this enum, so the list and the enum must keep the same order, and
            /// Trennzeichen must stay equal to TrennzeichenPosEplan.
            /// </summary>
            FunktionaleZuordnung = 0,
            Anlage = 1,
            Aufstellungsort = 2,
            Einbauort = 3,
            BMK = 4,
            UntergeordnetesBMK = 5,
            NameDesZielanschlusses = 6,
            Potenzial = 7,
            Trennzeichen = 8
        };

        public enum BeschrifungsTypE3
        {
            /// <summary>
            /// Each value equals the index of an item in lstBVerfuegbareMerkmaleE3, which holds
            /// seven resource strings at indices 0–6. beschriftungsMusterE3 casts the list index to
            /// this enum, so Trennzeichen must stay equal to TrennzeichenPosE3.
            /// </summary>
            Anlage = 0,
            Einbauort = 1,
            InternesBMK = 2,
            BMK = 3,
            NameDesZielanschlusses = 4,
            Potenzial = 5,
            Trennzeichen = 6
        };
        // Position in der ListBox!
        const int TrennzeichenPosEplan = 8;
        // Position in der ListBox!
        const int TrennzeichenPosE3 = 6;
        //SortierReihenFolge
        public enum SortiertMerkmal
        {
            sFunktionaleZuordnung = 0,
            sAnlage = 1,
            sAufstellungsort = 2,
            sEinbauort = 3,
            sBMK = 4,
            sUntergeordnetesBMK = 5,
            sBeschriftung = 6,
            sAderquerschnitt = 7,
            sAderfarbe = 8,
            sAnschlussname = 9,
            sMarkerTyp = 10,
            sBeschriftungsPos = 11,
            sAnzahlMarkierer = 12,
            sAbisolierlaenge = 13,
            sLeiterquerschnittAWG = 14,
            sBuendel = 15
        };

        public enum SortierungsArt
        {
            /// <summary>
            /// Returned by sortierungsArt, which reads it from the rdbQuelle and rdbZiel radio
            /// buttons.
            /// </summary>
            sQuelle = 0,
            sZiel = 1
        };

        /// <summary>
        /// A new list is built on every read, but it holds the same CheckBox instances that live in
        /// pnlView. The list follows the order of pnlView.Controls, which matches the grid column
        /// order used in CreateCheckBoxView. lblViewCaption is a Label and is skipped.
        /// </summary>
        public List<CheckBox> CheckBoxView
        {
            get
            {
                List<CheckBox> Boxes = new List<CheckBox>();
                foreach (Control ctrl in pnlView.Controls)
                    if (ctrl is CheckBox) Boxes.Add(ctrl as CheckBox);
                return Boxes;
            }
        }
        /// <summary>
        /// Walks the selected sort entries in their on-screen order. An entry is kept only if the
        /// available list still contains it, and the text is taken from that list, for example
        /// "[Header]". BtnAddSort_Click already refuses duplicates, so each column appears at most
        /// once.
        /// </summary>
        public List<string> SortReihenfolge
        {
            get
            {
                List<string> lstSort = new List<string>();
                foreach (string s in lstBSortierReihenFolgeAusgewaehlt.Items)
                {
                    int AusgewaehlterIndex = lstBSortierReihenFolgeVerfuegbar.Items.IndexOf(s);
                    if (AusgewaehlterIndex >= 0)
                        lstSort.Add(lstBSortierReihenFolgeVerfuegbar.Items[AusgewaehlterIndex].ToString());
                }
                return lstSort;
            }
        }
        /// <summary>
        /// The designer checks rdbQuelle, so the result is sQuelle unless the user switches to
        /// rdbZiel.
        /// </summary>
        public SortierungsArt sortierungsArt
        {
            get
            {
                if (rdbQuelle.Checked)
                {
                    return SortierungsArt.sQuelle;
                }
                else
                {
                    return SortierungsArt.sZiel;
                }
            }
        }
        public FormBeschriftung(Form ParentWnd, SettingsWPFTool settings)
        {
            // Must run first, because the two helpers below add items to pnlView and the sort
            // list, which are created here. When ParentWnd is null, both the view page and the
            // available sort list stay empty.
            InitializeComponent();
            CreateCheckBoxView(ParentWnd);
            Fill_lstBSortierReihenFolgeVerfuegbar(ParentWnd);
            // Delays are in milliseconds: a tip shows after 0.5 s, stays for 5 s, and takes 0.1 s
            // to reappear when the pointer moves to another control.
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 100;

            // The same instance is written back in BtnOK_Click and BtnProgramPath_Click, so the caller's
            // object is changed in place.
            _settings = settings;
            toolTip.SetToolTip(btnAddSort, Resources.Hinzufügen);
            toolTip.SetToolTip(btnMinusSort, Properties.Resources.Löschen);
            toolTip.SetToolTip(btnAddMerkmal, Properties.Resources.Hinzufügen);
            toolTip.SetToolTip(btnDelMerkmal, Properties.Resources.Löschen);
            // Both radio buttons are set from the same flag, so exactly one of them starts
            // checked.
            rdbmm.Checked = settings.Einheitmm;
            rdbZoll.Checked = !settings.Einheitmm;

            //pfad zu MarkerPrintPro
            txtMPPPath.Text = _settings.PrintToolPath;

        }

        /// <summary>
        /// Adds one unchecked checkbox per grid column to pnlView, captioned with the header text.
        /// Each box is placed at x = 20 and y = CheckCount * 20, so the first is at y = 20 and the
        /// third at y = 60. Their height is 25, so each box's bounds overlap the next by 5 pixels.
        /// </summary>
        private void CreateCheckBoxView(Form ParentWnd)
        {
            int CheckCount = 1;
            if (ParentWnd != null)
            {
                foreach (DataGridViewColumn col in (ParentWnd as WPCMainFrm).DataView.Columns)
                {
                    CheckBox box = new CheckBox();
                    //display Header Caption
                    box.Text = col.HeaderText;
                    box.Name = "checkBoxSichtView" + CheckCount.ToString();
                    box.Location = new System.Drawing.Point(20, CheckCount * 20);
                    box.Height = 25;
                    box.Width = 400;
                    box.Visible = true;
                    CheckCount++;
                    pnlView.Controls.Add(box);
                }
            }
        }
        /// <summary>
        /// Wraps each header in brackets, so a column headed "Farbe" becomes "[Farbe]".
        /// SortReihenfolge and BtnAddSort_Click compare entries against this exact text.
        /// </summary>
        private void Fill_lstBSortierReihenFolgeVerfuegbar(Form ParentWnd)
        {
            int CheckCount = 1;
            if (ParentWnd != null)
            {
                foreach (DataGridViewColumn col in (ParentWnd as WPCMainFrm).DataView.Columns)
                {
                    lstBSortierReihenFolgeVerfuegbar.Items.Add("[" + col.HeaderText + "]");
                    CheckCount++;
                    lstBSortierReihenFolgeVerfuegbar.Refresh();

                }
            }
        }
        /// <summary>
        /// Quelle and Ziel mirror two independent checkboxes, so both, one or neither can be true.
        /// </summary>
        public bool Quelle
        {
            get { return ckbQuelle.Checked; }
        }
        public bool Ziel
        {
            get { return ckbZiel.Checked; }
        }

        /// <summary>
        /// Turns each selected entry into an element, in list order. A plain entry is found by
        /// exact text in the available list, and its index becomes the type. A separator entry
        /// carries " [x]" after the item text, so it is not found; it is then assumed to be the
        /// separator at index 8. Exception: if the entry sorts before the separator item text under
        /// string.Compare, it is dropped. Only separator elements get a Value; all others keep the
        /// default.
        /// </summary>
        public List<BeschriftungsElement> beschriftungsMusterEplan
        {
            get
            {
                // die Mehrfachzuweisungen mit [n] muessen hier beruecksichtigt werden.
                // Reihenfolge wie in den lstB???? Listen
                List<BeschriftungsElement> neuesMuster = new List<BeschriftungsElement>();
                foreach (string strAusgewaehlt in lstBAusgewaehlteMerkmale.Items)
                {
                    int neuerTyp = lstBVerfuegbareMerkmale.Items.IndexOf(strAusgewaehlt);
                    if (neuerTyp < 0)
                    {
                        // es gibt aTrennzeichen[n]
                        neuerTyp = TrennzeichenPosEplan;
                        if (string.Compare(strAusgewaehlt, lstBVerfuegbareMerkmale.Items[neuerTyp].ToString()) < 0)
                        {
                            //strAusgewaehlt selbst ist vor Trennzeichenseintrag, kommt also doch aus verfuegbar.
                            neuerTyp = -1;
                        }
                    }
                    if (neuerTyp >= 0)
                    {
                        BeschriftungsElement einelement = default(BeschriftungsElement);
                        einelement.Typ = (BeschrifungsTyp)neuerTyp;
                        if (einelement.Typ == BeschrifungsTyp.Trennzeichen)
                        {
                            string sItemText = lstBVerfuegbareMerkmale.Items[neuerTyp].ToString();
                            // Strips the item text, the " [" and the closing "]". Example: if the
                            // item text has length 4 and the separator is "/-", the entry has
                            // length 4+2+2+1 = 9. The substring then starts at 6 with length 9-4-3
                            // = 2, giving "/-".
                            einelement.Value = strAusgewaehlt.Substring(sItemText.Length + 2, strAusgewaehlt.Length - sItemText.Length - 3);
                        }
                        neuesMuster.Add(einelement);
                    }
                }

                return neuesMuster;
            }
        }
        /// <summary>
        /// Works the same way as beschriftungsMusterEplan, but on the second pair of lists. A
        /// missing entry is assumed to be the separator at index 6, and the value is cut out with
        /// the same Substring arithmetic.
        /// </summary>
        public List<BeschriftungsElementE3> beschriftungsMusterE3
        {
            get
            {
                // die Mehrfachzuweisungen mit [n] muessen hier beruecksichtigt werden.
                // Reihenfolge wie in den lstB???? Listen
                List<BeschriftungsElementE3> neuesMuster = new List<BeschriftungsElementE3>();
                foreach (string strAusgewaehlt in lstBAusgewaehlteMerkmaleE3.Items)
                {
                    int neuerTyp = lstBVerfuegbareMerkmaleE3.Items.IndexOf(strAusgewaehlt);
                    if (neuerTyp < 0)
                    {
                        // es gibt aTrennzeichen[n]
                        neuerTyp = TrennzeichenPosE3;
                        if (string.Compare(strAusgewaehlt, lstBVerfuegbareMerkmaleE3.Items[neuerTyp].ToString()) < 0)
                        {
                            //strAusgewaehlt selbst ist vor Trennzeichenseintrag, kommt also doch aus verfuegbar.
                            neuerTyp = -1;
                        }
                    }
                    if (neuerTyp >= 0)
                    {
                        BeschriftungsElementE3 einelement = default(BeschriftungsElementE3);
                        einelement.Typ = (BeschrifungsTypE3)neuerTyp;
                        if (einelement.Typ == BeschrifungsTypE3.Trennzeichen)
                        {
                            string sItemText = lstBVerfuegbareMerkmaleE3.Items[neuerTyp].ToString();
                            einelement.Value = strAusgewaehlt.Substring(sItemText.Length + 2, strAusgewaehlt.Length - sItemText.Length - 3);
                        }
                        neuesMuster.Add(einelement);
                    }
                }

                return neuesMuster;
            }
        }

        /// <summary>
        /// Also bound to double-click on the available list. A separator needs non-empty text in
        /// txtBTrennzeichen; a plain entry does not. The new entry goes right after the selected
        /// target item, or at the end if nothing is selected. It then becomes the selection, so
        /// repeated adds chain in order. Example: three items with index 1 selected gives insertion
        /// at index 2. Duplicates are allowed here, unlike in the sort list.
        /// </summary>
        void BtnAdd_Click(object sender, EventArgs e)
        {
            if (lstBVerfuegbareMerkmale.SelectedIndex >= 0)
            {
                if ((lstBVerfuegbareMerkmale.SelectedIndex == TrennzeichenPosEplan) && (txtBTrennzeichen.Text.Length == 0))
                {
                    MessageBox.Show(this, Resources.Bitte_ein_Trennzeichen_eingebe, "");
                }
                else
                {
                    int DestIndex = lstBAusgewaehlteMerkmale.Items.Count;
                    if (lstBAusgewaehlteMerkmale.SelectedIndex >= 0)
                    {
                        // nimm die gewaehlte Position 
                        DestIndex = lstBAusgewaehlteMerkmale.SelectedIndex + 1;
                    }
                    string strAusgewaehlt = lstBVerfuegbareMerkmale.Items[lstBVerfuegbareMerkmale.SelectedIndex].ToString();
                    if (lstBVerfuegbareMerkmale.SelectedIndex == TrennzeichenPosEplan)
                    {
                        // Wraps the separator as " [text]". beschriftungsMusterEplan relies on
                        // this exact format when it takes the value back out.
                        strAusgewaehlt = strAusgewaehlt + " [" + txtBTrennzeichen.Text + "]";
                    }
                    lstBAusgewaehlteMerkmale.Items.Insert(DestIndex, strAusgewaehlt);
                    lstBAusgewaehlteMerkmale.SelectedIndex = DestIndex;
                }
            }
        }

        private void LstBVerfuegbareMerkmale_SelectedIndexChanged(object sender, EventArgs e )
        {
            // Warns as soon as the separator entry is selected while the separator text box is
            // still empty.
            if ( (lstBVerfuegbareMerkmale.SelectedIndex == TrennzeichenPosEplan) && ( txtBTrennzeichen.Text.Length == 0 ) )
            {
                MessageBox.Show(this, Resources.Bitte_ein_Trennzeichen_eingebe, "");
            }
        }

        /// <summary>
        /// After removing an entry, the previous one is selected. If the first entry was removed,
        /// the new first entry is selected. Example: removing index 2 of 4 selects index 1;
        /// removing index 0 of 3 selects the item that moved to index 0; removing the only item
        /// leaves no selection.
        /// </summary>
        void BtnDel_Click(object sender, EventArgs e)
        {
            if (lstBAusgewaehlteMerkmale.SelectedIndex >= 0)
            {
                // eins wird geloescht, Auswahl muss eins weiter gesetzt werden
                int AusgewaehlterIndex = lstBAusgewaehlteMerkmale.SelectedIndex;
                lstBAusgewaehlteMerkmale.Items.RemoveAt(AusgewaehlterIndex);
                if (AusgewaehlterIndex > 0) AusgewaehlterIndex--;
                if ((AusgewaehlterIndex >= 0) && (lstBAusgewaehlteMerkmale.Items.Count > 0))
                    lstBAusgewaehlteMerkmale.SelectedIndex = AusgewaehlterIndex;
            }
        }

        private void LstBAusgewaehlteMerkmale_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete removes one entry per key release.
            if (e.KeyCode == Keys.Delete)
            {
                BtnDel_Click(sender, e);
            }
        }

        /// <summary>
        /// Also bound to double-click on the available list. An entry already in the selected list
        /// is ignored. Unlike BtnAdd_Click, this does not move the selection to the new entry, so
        /// repeated adds all insert just after the same selected item and end up reversed. Example:
        /// with S selected, adding A and then B gives S, B, A.
        /// </summary>
        void BtnAddSort_Click(object sender, EventArgs e)
        {
            if (lstBSortierReihenFolgeVerfuegbar.SelectedIndex >= 0)
            {
                int DestIndex = lstBSortierReihenFolgeAusgewaehlt.Items.Count;
                if (lstBSortierReihenFolgeAusgewaehlt.SelectedIndex >= 0)
                {
                    // nimm die gewaehlte Position 
                    DestIndex = lstBSortierReihenFolgeAusgewaehlt.SelectedIndex + 1;
                }
                string strAusgewaehlt = lstBSortierReihenFolgeVerfuegbar.Items[lstBSortierReihenFolgeVerfuegbar.SelectedIndex].ToString();
                if (lstBSortierReihenFolgeAusgewaehlt.Items.IndexOf(strAusgewaehlt) < 0)
                {
                    lstBSortierReihenFolgeAusgewaehlt.Items.Insert(DestIndex, strAusgewaehlt);
                }
            }
        }

        /// <summary>
        /// Uses the same selection rule after removal as BtnDel_Click.
        /// </summary>
        void BtnMinusSort_Click(object sender, EventArgs e)
        {
            if (lstBSortierReihenFolgeAusgewaehlt.SelectedIndex >= 0)
            {
                // eins wird geloescht, Auswahl muss eins weiter gesetzt werden
                int AusgewaehlterIndex = lstBSortierReihenFolgeAusgewaehlt.SelectedIndex;
                lstBSortierReihenFolgeAusgewaehlt.Items.RemoveAt(AusgewaehlterIndex);
                if (AusgewaehlterIndex > 0) AusgewaehlterIndex--;
                if ((AusgewaehlterIndex >= 0) && (lstBSortierReihenFolgeAusgewaehlt.Items.Count > 0))
                    lstBSortierReihenFolgeAusgewaehlt.SelectedIndex = AusgewaehlterIndex;
            }
        }

        /// <summary>
        /// Reacts on KeyDown, so a held Delete key auto-repeats and can remove several entries. The
        /// marker list reacts on KeyUp instead.
        /// </summary>
        private void LstBSortierReihenFolgeAusgewaehlt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                BtnMinusSort_Click(sender, e);
            }
        }
 
        /// <summary>
        /// btnOK has DialogResult.OK, so the form closes after this handler runs. A combo box with
        /// no items yields an empty Text, which is stored; the Load handler treats an empty value
        /// as "select the first item". SaveSettings also persists any path already written by
        /// BtnProgramPath_Click.
        /// </summary>
        void BtnOK_Click(object sender, EventArgs e)
        {
            _settings.DefaultMarkerTyp0_08Wire = cmbMarkerTyp0_08Wire.Text;
            _settings.DefaultMarkerTyp0_14Wire = cmbMarkerTyp0_14Wire.Text;
            _settings.DefaultMarkerTyp0_25Wire = cmbMarkerTyp0_25Wire.Text;
            _settings.DefaultMarkerTyp0_34Wire = cmbMarkerTyp0_34Wire.Text;
            _settings.DefaultMarkerTyp0_50Wire = cmbMarkerTyp0_50Wire.Text;
            _settings.DefaultMarkerTyp0_75Wire = cmbMarkerTyp0_75Wire.Text;
            _settings.DefaultMarkerTyp1_00Wire = cmbMarkerTyp1_00Wire.Text;
            _settings.DefaultMarkerTyp1_50Wire = cmbMarkerTyp1_50Wire.Text;
            _settings.DefaultMarkerTyp2_50Wire = cmbMarkerTyp2_50Wire.Text;
            _settings.DefaultMarkerTyp4_00Wire = cmbMarkerTyp4_00Wire.Text;
            _settings.DefaultMarkerTyp6_00Wire = cmbMarkerTyp6_00Wire.Text;
            _settings.DefaultMarkerTyp10_00Wire = cmbMarkerTyp10_00Wire.Text;
            _settings.DefaultMarkerTyp16_00Wire = cmbMarkerTyp16_00Wire.Text;
            _settings.DefaultMarkerTyp25_00Wire = cmbMarkerTyp25_00Wire.Text;
            _settings.DefaultMarkerTyp35_00Wire = cmbMarkerTyp35_00Wire.Text;
            _settings.DefaultMarkerTyp50_00Wire = cmbMarkerTyp50_00Wire.Text;

            _settings.Einheitmm = rdbmm.Checked;
            _settings.SaveSettings();
        }

        private void FormBeschriftung_Load(object sender, EventArgs e)
        {
            // Each combo box is filled from the marker list for its own wire variant. Items are
            // appended, so the boxes start empty only because the designer adds none.
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire0_08))
            {
                cmbMarkerTyp0_08Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire0_14))
            {
                cmbMarkerTyp0_14Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire0_25))
            {
                cmbMarkerTyp0_25Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire0_34))
            {
                cmbMarkerTyp0_34Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire0_50))
            {
                cmbMarkerTyp0_50Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire0_75))
            {
                cmbMarkerTyp0_75Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire1_00))
            {
                cmbMarkerTyp1_00Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire1_50))
            {
                cmbMarkerTyp1_50Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire2_50))
            {
                cmbMarkerTyp2_50Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire4_00))
            {
                cmbMarkerTyp4_00Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire6_00))
            {
                cmbMarkerTyp6_00Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire10_00))
            {
                cmbMarkerTyp10_00Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire16_0))
            {
                cmbMarkerTyp16_00Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire25_0))
            {
                cmbMarkerTyp25_00Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire35_0))
            {
                cmbMarkerTyp35_00Wire.Items.Add(s);
            }
            foreach (string s in _settings.MarkerTypList(WireVariants.Wire50_0))
            {
                cmbMarkerTyp50_00Wire.Items.Add(s);
            }

            // Each of the sixteen blocks follows the same rule. If the stored default is null or
            // whitespace, the first item is selected; otherwise the combo is set by its stored
            // text. A combo with no items is left untouched.
            if (cmbMarkerTyp0_08Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp0_08Wire == null || _settings.DefaultMarkerTyp0_08Wire.Trim() == "")
                    cmbMarkerTyp0_08Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp0_08Wire.Text = _settings.DefaultMarkerTyp0_08Wire;
            }
            if (cmbMarkerTyp0_14Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp0_14Wire == null || _settings.DefaultMarkerTyp0_14Wire.Trim() == "")
                    cmbMarkerTyp0_14Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp0_14Wire.Text = _settings.DefaultMarkerTyp0_14Wire;
            }
            if (cmbMarkerTyp0_25Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp0_25Wire == null || _settings.DefaultMarkerTyp0_25Wire.Trim() == "")
                    cmbMarkerTyp0_25Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp0_25Wire.Text = _settings.DefaultMarkerTyp0_25Wire;
            }
            if (cmbMarkerTyp0_34Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp0_34Wire == null || _settings.DefaultMarkerTyp0_34Wire.Trim() == "")
                    cmbMarkerTyp0_34Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp0_34Wire.Text = _settings.DefaultMarkerTyp0_34Wire;
            }
            if (cmbMarkerTyp0_50Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp0_50Wire == null || _settings.DefaultMarkerTyp0_50Wire.Trim() == "")
                    cmbMarkerTyp0_50Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp0_50Wire.Text = _settings.DefaultMarkerTyp0_50Wire;
            }
            if (cmbMarkerTyp0_75Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp0_75Wire == null || _settings.DefaultMarkerTyp0_75Wire.Trim() == "")
                    cmbMarkerTyp0_75Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp0_75Wire.Text = _settings.DefaultMarkerTyp0_75Wire;
            }
            if (cmbMarkerTyp1_00Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp1_00Wire == null || _settings.DefaultMarkerTyp1_00Wire.Trim() == "")
                    cmbMarkerTyp1_00Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp1_00Wire.Text = _settings.DefaultMarkerTyp1_00Wire;
            }
            if (cmbMarkerTyp1_50Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp1_50Wire == null || _settings.DefaultMarkerTyp1_50Wire.Trim() == "")
                    cmbMarkerTyp1_50Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp1_50Wire.Text = _settings.DefaultMarkerTyp1_50Wire;
            }
            if (cmbMarkerTyp2_50Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp2_50Wire == null || _settings.DefaultMarkerTyp2_50Wire.Trim() == "")
                    cmbMarkerTyp2_50Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp2_50Wire.Text = _settings.DefaultMarkerTyp2_50Wire;
            }
            if (cmbMarkerTyp4_00Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp4_00Wire == null || _settings.DefaultMarkerTyp4_00Wire.Trim() == "")
                    cmbMarkerTyp4_00Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp4_00Wire.Text = _settings.DefaultMarkerTyp4_00Wire;
            }
            if (cmbMarkerTyp6_00Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp6_00Wire == null || _settings.DefaultMarkerTyp6_00Wire.Trim() == "")
                    cmbMarkerTyp6_00Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp6_00Wire.Text = _settings.DefaultMarkerTyp6_00Wire;
            }
            if (cmbMarkerTyp10_00Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp10_00Wire == null || _settings.DefaultMarkerTyp10_00Wire.Trim() == "")
                    cmbMarkerTyp10_00Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp10_00Wire.Text = _settings.DefaultMarkerTyp10_00Wire;
            }
            if (cmbMarkerTyp16_00Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp16_00Wire == null || _settings.DefaultMarkerTyp16_00Wire.Trim() == "")
                    cmbMarkerTyp16_00Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp16_00Wire.Text = _settings.DefaultMarkerTyp16_00Wire;
            }
            if (cmbMarkerTyp25_00Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp25_00Wire == null || _settings.DefaultMarkerTyp25_00Wire.Trim() == "")
                    cmbMarkerTyp25_00Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp25_00Wire.Text = _settings.DefaultMarkerTyp25_00Wire;
            }
            if (cmbMarkerTyp35_00Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp35_00Wire == null || _settings.DefaultMarkerTyp35_00Wire.Trim() == "")
                    cmbMarkerTyp35_00Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp35_00Wire.Text = _settings.DefaultMarkerTyp35_00Wire;
            }
            if (cmbMarkerTyp50_00Wire.Items.Count > 0)
            {
                if (_settings.DefaultMarkerTyp50_00Wire == null || _settings.DefaultMarkerTyp50_00Wire.Trim() == "")
                    cmbMarkerTyp50_00Wire.SelectedIndex = 0;
                else
                    cmbMarkerTyp50_00Wire.Text = _settings.DefaultMarkerTyp50_00Wire;
            }
        }

        /// <summary>
        /// The unit choice takes effect only when BtnOK_Click copies rdbmm.Checked into the
        /// settings.
        /// </summary>
        private void Rdbmm_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Same rules as BtnAdd_Click, applied to the second pattern lists. It uses the separator
        /// at index 6 and the text from txtBTrennzeichenE3.
        /// </summary>
        void BtnAddE3_Click(object sender, EventArgs e)
        {
            if (lstBVerfuegbareMerkmaleE3.SelectedIndex >= 0)
            {
                if ((lstBVerfuegbareMerkmaleE3.SelectedIndex == TrennzeichenPosE3) && (txtBTrennzeichenE3.Text.Length == 0))
                {
                    MessageBox.Show(this, Resources.Bitte_ein_Trennzeichen_eingebe, "");
                }
                else
                {
                    int DestIndex = lstBAusgewaehlteMerkmaleE3.Items.Count;
                    if (lstBAusgewaehlteMerkmaleE3.SelectedIndex >= 0)
                    {
                        // nimm die gewaehlte Position 
                        DestIndex = lstBAusgewaehlteMerkmaleE3.SelectedIndex + 1;
                    }
                    string strAusgewaehlt = lstBVerfuegbareMerkmaleE3.Items[lstBVerfuegbareMerkmaleE3.SelectedIndex].ToString();
                    if (lstBVerfuegbareMerkmaleE3.SelectedIndex == TrennzeichenPosE3)
                    {
                        strAusgewaehlt = strAusgewaehlt + " [" + txtBTrennzeichenE3.Text + "]";
                    }
                    lstBAusgewaehlteMerkmaleE3.Items.Insert(DestIndex, strAusgewaehlt);
                    lstBAusgewaehlteMerkmaleE3.SelectedIndex = DestIndex;
                }
            }
        }
        /// <summary>
        /// Same selection rule after removal as BtnDel_Click, applied to
        /// lstBAusgewaehlteMerkmaleE3.
        /// </summary>
        void BtnDelE3_Click(object sender, EventArgs e)
        {
            if (lstBAusgewaehlteMerkmaleE3.SelectedIndex >= 0)
            {
                // eins wird geloescht, Auswahl muss eins weiter gesetzt werden
                int AusgewaehlterIndex = lstBAusgewaehlteMerkmaleE3.SelectedIndex;
                lstBAusgewaehlteMerkmaleE3.Items.RemoveAt(AusgewaehlterIndex);
                if (AusgewaehlterIndex > 0) AusgewaehlterIndex--;
                if ((AusgewaehlterIndex >= 0) && (lstBAusgewaehlteMerkmaleE3.Items.Count > 0))
                    lstBAusgewaehlteMerkmaleE3.SelectedIndex = AusgewaehlterIndex;
            }
        }

        /// <summary>
        /// txtMPPPath is read-only, so this file dialog is the form's only way to change the path.
        /// The new path goes into the shared settings object at once, so it stays there even if the
        /// form is then cancelled; it is only persisted when BtnOK_Click saves.
        /// </summary>
        private void BtnProgramPath_Click(object sender, EventArgs e)
        {
            if (openFileDialogMPP.ShowDialog() == DialogResult.OK)
            {
                txtMPPPath.Text = openFileDialogMPP.FileName;
                _settings.PrintToolPath = txtMPPPath.Text;
            }
        }

        private void GrpbDefaultMarker_Enter(object sender, EventArgs e)
        {

        }
    }
}
