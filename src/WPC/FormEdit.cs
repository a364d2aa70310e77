/*
 * Edits one wire-list row in a dialog. The caller hands over the grid and the row, and
 * WPCMainFrm.LoadData2Dlg and SaveDataFromDlg2Grid move values between that row and this form. OK,
 * Next and Previous write the form back into the grid and add an undo step. Choosing a
 * cross-section refills the end-treatment lists from the XML rules in _xRR. Choosing a source or
 * target treatment fills that end's crimp, stripping and dimension lists and takes defaults from
 * _wireCrossSectionManager. _sCategories, _categoryTexts and eCategories share one numeric order,
 * which ties display texts to stored treatment codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using WI.UndoDataGridView;
using WI.WireComboBox;
using WPC.Common;
using WPC.Properties;
using WPCServer.WPC.Common;
using VELVORO;

namespace WPC
{
    public class FormEdit : Form
    {
        #region Some Definitions
        /// <summary>
        /// Treatment codes for a wire end. The numeric value (0 to 9) is what TbWireEndSource and
        /// TbWireEndTarget read and write as a string, and it indexes _sCategories, so the order
        /// here must stay in step with that array and with _categoryTexts.
        /// </summary>
        public enum eCategories
        {
            none,
            AEH_Standard,
            Stripping,
            AEH_OKK,
            AEH_twin,
            Insulated_ring_lug,
            Insulated_Fork_lug,
            Insulated_pin_lug,
            Insulated_flat_male_lug,
            Insulated_flat_female_lug
        }
        #endregion
        private string[] _kabelEndBearbeitung = { Resources.keine, Resources.AEH, Resources.Abisolierung };
        /// <summary>
        /// Rule source for the cross-section and end lists. It is built from a fixed path,
        /// independent of _sPathPublic and of the custom file checked in the constructor.
        /// </summary>
        private XmlRulesReader _xRR = new XmlRulesReader("/WPC/Data/rules_end-treatment_v3xml.xml");
        private UndoDataGridView _dataGridWireList;
        DataGridViewRow _dataGridWireListCurrentRow;
        /// <summary>
        /// Display texts indexed by eCategories value. Index 0 is the "no treatment" text and index
        /// 2 is the stripping text. The end handlers turn a found position back into an enum name,
        /// so inserting an entry out of order would shift every code after it.
        /// </summary>
        private string[] _sCategories = { Resources.Keine_Bearbeitung, Resources.AEH_Standard, Resources.stripping, Resources.AEH_OKK, Resources.AEH_twin, Resources.Insulated_ring_lug, Resources.Insulated_Fork_lug, Resources.Insulated_pin_lug, Resources.Insulated_flat_male_lug, Resources.Insulated_flat_female_lug };
        /// <summary>
        /// Reverse mapping used by the TbWireEnd properties. The getters search it by text with
        /// First, and the setters look it up by enum key.
        /// </summary>
        private Dictionary<eCategories, string> _categoryTexts = new Dictionary<eCategories, string>()
        {
            { eCategories.none, Resources.Keine_Bearbeitung},
            { eCategories.AEH_Standard, Resources.AEH_Standard},
            { eCategories.Stripping, Resources.stripping},
            { eCategories.AEH_OKK, Resources.AEH_OKK},
            { eCategories.AEH_twin, Resources.AEH_twin},
            { eCategories.Insulated_ring_lug, Resources.Insulated_ring_lug},
            { eCategories.Insulated_Fork_lug, Resources.Insulated_Fork_lug},
            { eCategories.Insulated_pin_lug, Resources.Insulated_pin_lug},
            { eCategories.Insulated_flat_male_lug, Resources.Insulated_flat_male_lug},
            { eCategories.Insulated_flat_female_lug, Resources.Insulated_flat_female_lug}
        };
        private WireCrossSectionManager _wireCrossSectionManager;
        /// <summary>
        /// Base folder for rule files. If the "public" environment variable is unset, the null
        /// concatenates as empty and the path becomes just "\WPC".
        /// </summary>
        private string _sPathPublic = Environment.GetEnvironmentVariable("public") + "\\WPC";
        private Settings _settings;


        /// <summary>
        /// Order matters here. The rules manager and the row are set before InitializeComponent,
        /// and _settings is stored only afterwards. The unit label is then chosen, and the end and
        /// length boxes start disabled until a cross-section selection enables them.
        /// </summary>
        public FormEdit(Settings settings, UndoDataGridView dataGridWireList, DataGridViewRow dataGridViewRow)
        {
            _dataGridWireList = dataGridWireList;

            // Laden der Crossection-Datei aus dem Public-Pfad. Falls diese nicht existiert, wird die private Datei geladen.
            if (File.Exists(_sPathPublic + "\\Data\\rules_end-treatment_v3xml_custom.xml"))
            {
                _wireCrossSectionManager = new WireCrossSectionManager(_sPathPublic + "\\Data\\rules_end-treatment_v3xml_custom.xml");
            }
            else
            {
                _wireCrossSectionManager = new WireCrossSectionManager(_sPathPublic + "\\Data\\rules_end-treatment_v3xml.xml");
            }

            _dataGridWireListCurrentRow = dataGridViewRow;
            // MakeValues is called on the passed settings before the controls are built. Later
            // code reads only the stored _settings.
            settings.MakeValues();
            InitializeComponent();

            _settings = settings;
            tbWireLength.Focus();
            // Processes pending window messages right after requesting focus on the length box.
            Application.DoEvents();
            // Arms KeyUpNextOnEnter so that the first key-up it receives after the dialog is
            // created is swallowed rather than moving focus.
            _clickFromOutSide = true;
            // The asterisk appended to the length label is fixed text. The unit shown follows the
            // same flag that TextBoxAsMM, TextBoxAsZoll and TbWireLength_KeyPress use.
            if (_settings.Einheitmm)
            {
                lblWireLength.Text = Resources.Leiterlänge_mm + "*";
            }
            else
            {
                lblWireLength.Text = Resources.Leiterlänge_Zoll + "*";
            }

            // Both labeling-position lists start at index 0, which LabelingPos reads as "0".
            cmbLabelingPosQuelle.SelectedIndex = 0;
            cmbLabelingPosZiel.SelectedIndex = 0;


            //Zulässige Bearbeitungsarten freigeben
            //Wenn kein Drahttype eingetragen wurde, ist die AEH nicht zulässig.
            tbWireEndSource.Enabled = false;
            tbWireEndTarget.Enabled = false;

            //Wenn keine AEH eingetragen wurde, können die Crimplaengen und Abisolierlaengen nicht verwendet werden.
            tbCrimpLengthSource.Enabled = false;
            tbCrimpLengthTarget.Enabled = false;

            tbStrippingLengthSource.Enabled = false;
            tbStrippingLengthTarget.Enabled = false;

            tbDimensionSource.Enabled = false;
            tbDimensionTarget.Enabled = false;
        }

        #region Eigenschaften
        public string TextBoxFZ { get { return textBoxFZ.Text; } set { textBoxFZ.Text = value; } }
        public string TextBoxA { get { return textBoxA.Text; } set { textBoxA.Text = value; } }
        public string TextBoxAO { get { return textBoxAO.Text; } set { textBoxAO.Text = value; } }
        public string TextBoxEO { get { return textBoxEO.Text; } set { textBoxEO.Text = value; } }
        public string TextBoxBMK { get { return textBoxBMK.Text; } set { textBoxBMK.Text = value; } }
        public string TextBoxUBMK { get { return textBoxUBMK.Text; } set { textBoxUBMK.Text = value; } }

        /// <summary>
        /// Returns millimetres whatever the display unit: the text is passed through when Einheitmm
        /// is set and converted with Glob.Zoll2mm otherwise. The setter writes the raw text without
        /// conversion, so the caller must supply a value already in the unit the form shows.
        /// </summary>
        public string TextBoxAsMM
        {
            get { return _settings.Einheitmm ? tbWireLength.Text : Glob.Zoll2mm(tbWireLength.Text); }
            set { tbWireLength.Text = value; }
        }

        /// <summary>
        /// Mirror of TextBoxAsMM for inches: the text is converted with Glob.Mm2Zoll only when the
        /// form shows millimetres. The setter again stores the text unchanged.
        /// </summary>
        public string TextBoxAsZoll
        {
            get { return _settings.Einheitmm ? Glob.Mm2Zoll(tbWireLength.Text) : tbWireLength.Text; }
            set { tbWireLength.Text = value; }
        }

        public string TbWireCount { get { return tbWireCount.Text; } set { tbWireCount.Text = value; } }
        /// <summary>
        /// With a selected text, returns its first space-separated token with dots turned into
        /// commas; a text of "0.75 mm" yields "0,75". With no text, falls back to a fixed table by
        /// index (1 gives "0.50", 16 gives "50.00"), and any other index gives "-". Note that the
        /// fallback values keep dots.
        /// </summary>
        public string TbWireCrosssection
        {
            get
            {
                return tbWireCrosssection.Text != "" ? tbWireCrosssection.Text.Split(' ')[0].Replace('.', ',') : (tbWireCrosssection.SelectedIndex == 1 ? "0.50" :
tbWireCrosssection.SelectedIndex == 2 ? "0.75" : tbWireCrosssection.SelectedIndex == 3 ? "1.00" : tbWireCrosssection.SelectedIndex == 4 ? "1.50" : tbWireCrosssection.SelectedIndex == 5 ? "2.50" :
tbWireCrosssection.SelectedIndex == 6 ? "0.08" : tbWireCrosssection.SelectedIndex == 7 ? "0.14" : tbWireCrosssection.SelectedIndex == 8 ? "0.25" : tbWireCrosssection.SelectedIndex == 9 ? "0.34" :
tbWireCrosssection.SelectedIndex == 10 ? "4.00" : tbWireCrosssection.SelectedIndex == 11 ? "6.00" : tbWireCrosssection.SelectedIndex == 12 ? "10.00" : tbWireCrosssection.SelectedIndex == 13 ? "16.00" : tbWireCrosssection.SelectedIndex == 14 ? "25.00" : tbWireCrosssection.SelectedIndex == 15 ? "35.00" : tbWireCrosssection.SelectedIndex == 16 ? "50.00" : "-");
            }
            // Selects the item whose first token equals the value with dots turned into commas.
            // There is no break, so the last matching item wins. A value of "1.50" matches an item
            // starting with "1,50".
            set
            {
                try
                {
                    for (var i = 0; i < tbWireCrosssection.Items.Count; i++)
                    {
                        if (tbWireCrosssection.Items[i].ToString().Split(' ')[0] == value?.Replace('.', ','))
                        {
                            // Changing SelectedIndex raises
                            // TbWireCrosssection_SelectedIndexChanged, which rebuilds the end and
                            // length lists before the marker list is filled again below.
                            tbWireCrosssection.SelectedIndex = i;
                        }
                    }
                    if (tbWireCrosssection.SelectedIndex > 0)
                    {
                        MarkerTypList((WireVariants)tbWireCrosssection.SelectedIndex);
                    }
                }
                catch { tbWireCrosssection.SelectedIndex = 0; }
            }
        }
        public string TbWireColor { get { return tbWireColor.Text; } set { tbWireColor.Text = value; } }

        public string TbLabelSource
        {
            get { return tbLabelSource.Text; }
            set { tbLabelSource.Text = value; }
        }

        public string TbLabelTarget
        {
            get { return tbLabelTarget.Text; }
            set { tbLabelTarget.Text = value; }
        }

        public string TbMarkerType
        {
            get { return tbMarkerType.Text; }
            set { tbMarkerType.Text = value; }
        }

        public string TbTextPosition
        {
            get { return tbTextPosition.Text; }
            set { tbTextPosition.Text = value; }
        }
        /// <summary>
        /// Blank or whitespace-only input is stored as "0". A null value fails the comparison and
        /// is assigned as is.
        /// </summary>
        public string TbWireMarkerCount
        {
            get { return tbWireMarkerCount.Text; }
            set
            {
                if (value?.Trim() == "")
                {
                    tbWireMarkerCount.Text = "0";
                }
                else
                {
                    tbWireMarkerCount.Text = value;
                }
            }
        }

        public string TbStrippingLength
        {
            get { return tbStrippingLength.Text; }
            set
            {
                // Same blank-to-"0" rule as TbWireMarkerCount, but Trim is called without a null
                // check.
                if (value.Trim() == "")
                {
                    tbStrippingLength.Text = "0";
                }
                else
                {
                    tbStrippingLength.Text = value;
                }
            }
        }

        /// <summary>
        /// Reads and writes the source treatment as its eCategories number. The getter maps the
        /// shown text back through _categoryTexts, so empty text gives "0", while text not found
        /// there makes First throw. The setter parses the number, looks up its text and selects it
        /// only if the current item list contains it. For example, "2" selects the stripping entry
        /// if the rules offered it.
        /// </summary>
        public string TbWireEndSource
        {
            get
            {
                string selectedText = tbWireEndSource.Text;
                return selectedText != "" ? ((int)_categoryTexts.First(kv => kv.Value == selectedText).Key).ToString() : "0";
            }
            // int.Parse throws on empty or non-numeric input, and a number outside the enum fails
            // the dictionary lookup.
            set
            {
                eCategories category = (eCategories)(int.Parse(value));
                string categoryText = _categoryTexts[category];
                int index = tbWireEndSource.Items.IndexOf(categoryText);
                if (index >= 0)
                {
                    tbWireEndSource.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Same mapping as TbWireEndSource, applied to the target end.
        /// </summary>
        public string TbWireEndTarget
        {
            get
            {
                string selectedText = tbWireEndTarget.Text;
                return selectedText != "" ? ((int)_categoryTexts.First(kv => kv.Value == selectedText).Key).ToString() : "0";
            }
            set
            {
                eCategories category = (eCategories)(int.Parse(value));
                string categoryText = _categoryTexts[category];
                int index = tbWireEndTarget.Items.IndexOf(categoryText);
                if (index >= 0)
                {
                    tbWireEndTarget.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Empty text reads as "0". The setter selects the first item whose string equals the value
        /// exactly. An empty value, or one that is not listed, leaves the current selection
        /// untouched, so the list must already have been filled by
        /// TbWireEndSource_SelectedIndexChanged.
        /// </summary>
        public string TbWireCrimpLengthSource
        {
            get
            {
                return tbCrimpLengthSource.Text != "" ? tbCrimpLengthSource.Text : "0";
            }
            set
            {
                if (value != "")
                {
                    int i = 0;
                    foreach (var item in tbCrimpLengthSource.Items)
                    {
                        Console.WriteLine(item.ToString());
                        if (item.ToString() == value)
                        {
                            tbCrimpLengthSource.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Encodes both labeling positions as "source|target", with index 0 as "0" and index 1 as
        /// "180". Source at 180° and target at 0° gives "180|0". A list with no selection
        /// contributes nothing, so an unselected target leaves the string ending in "|".
        /// </summary>
        public string LabelingPos
        {
            get
            {
                string s = "";
                switch (cmbLabelingPosQuelle.SelectedIndex)
                {
                    case -1:
                        s = "";
                        break;
                    case 0:
                        s = "0";
                        break;
                    case 1:
                        s = "180";
                        break;
                }
                s += "|";

                switch (cmbLabelingPosZiel.SelectedIndex)
                {
                    case -1:
                        s = s ?? "";
                        break;
                    case 0:
                        s += "0";
                        break;
                    case 1:
                        s += "180";
                        break;
                }
                return s;
            }
            // Both lists are first reset to index 0. Each part is then read: "180" selects index
            // 1, and any other text, including an empty or missing part, keeps index 0. A value of
            // "180" alone therefore sets source 180° and target 0°.
            set
            {
                cmbLabelingPosQuelle.SelectedIndex = 0;
                cmbLabelingPosZiel.SelectedIndex = 0;
                String[] s;
                s = value.Split('|');
                if (s.Count() > 0)
                {
                    switch (s[0])
                    {
                        case "":
                            cmbLabelingPosQuelle.SelectedIndex = 0;
                            break;
                        case "0":
                            cmbLabelingPosQuelle.SelectedIndex = 0;
                            break;
                        case "180":
                            cmbLabelingPosQuelle.SelectedIndex = 1;
                            break;
                        default:
                            cmbLabelingPosQuelle.SelectedIndex = 0;
                            break;
                    }
                }
                if (s.Count() > 1)
                {
                    switch (s[1])
                    {
                        case "":
                            cmbLabelingPosZiel.SelectedIndex = 0;
                            break;
                        case "0":
                            cmbLabelingPosZiel.SelectedIndex = 0;
                            break;
                        case "180":
                            cmbLabelingPosZiel.SelectedIndex = 1;
                            break;
                        default:
                            cmbLabelingPosZiel.SelectedIndex = 0;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Blank input is stored as "0", as in TbWireMarkerCount.
        /// </summary>
        public string TbFerruleColor
        {
            get { return tbFerruleColor.Text; }
            set
            {
                if (value?.Trim() == "")
                {
                    tbFerruleColor.Text = "0";
                }
                else
                {
                    tbFerruleColor.Text = value;
                }
            }
        }

        public string TbBundle
        {
            get { return tbBundle.Text; }
            set { tbBundle.Text = value; }
        }


        public string TbParameter1
        {
            get { return tbParameter1.Text; }
            set { tbParameter1.Text = value; }
        }

        public string TbParameter2
        {
            get { return tbParameter2.Text; }
            set { tbParameter2.Text = value; }
        }
        public string TbParameter3
        {
            get { return tbParameter3.Text; }
            set { tbParameter3.Text = value; }
        }

        public string TbParameter4
        {
            get { return tbParameter4.Text; }
            set { tbParameter4.Text = value; }
        }
        public string TbParameter5
        {
            get { return tbParameter5.Text; }
            set { tbParameter5.Text = value; }
        }

        public string TbParameter6
        {
            get { return tbParameter6.Text; }
            set { tbParameter6.Text = value; }
        }
        public string TbParameter7
        {
            get { return tbParameter7.Text; }
            set { tbParameter7.Text = value; }
        }

        public string TbParameter8
        {
            get { return tbParameter8.Text; }
            set { tbParameter8.Text = value; }
        }
        public string TbParameter9
        {
            get { return tbParameter9.Text; }
            set { tbParameter9.Text = value; }
        }
        public string TbParameter10
        {
            get { return tbParameter10.Text; }
            set { tbParameter10.Text = value; }
        }

        /// <summary>
        /// Target twin of TbWireCrimpLengthSource: exact string match against the current items,
        /// with empty text read as "0".
        /// </summary>
        public string TbWireCrimpLengthTarget
        {
            get
            {
                return tbCrimpLengthTarget.Text != "" ? tbCrimpLengthTarget.Text : "0";
            }
            set
            {
                if (value != "")
                {
                    int i = 0;
                    foreach (var item in tbCrimpLengthTarget.Items)
                    {
                        Console.WriteLine(item.ToString());
                        if (item.ToString() == value)
                        {
                            tbCrimpLengthTarget.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Selects the first exactly matching item; an empty or unlisted value changes nothing. The
        /// getter reads empty text as "0".
        /// </summary>
        public string TbWireStrippingLengthSource
        {
            get
            {
                return tbStrippingLengthSource.Text != "" ? tbStrippingLengthSource.Text : "0";
            }
            set
            {
                if (value != "")
                {
                    int i = 0;
                    foreach (var item in tbStrippingLengthSource.Items)
                    {
                        if (item.ToString() == value)
                        {
                            tbStrippingLengthSource.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Target twin of TbWireStrippingLengthSource, with the same matching and empty handling.
        /// </summary>
        public string TbWireStrippingLengthTarget
        {
            get
            {
                return tbStrippingLengthTarget.Text != "" ? tbStrippingLengthTarget.Text : "0";
            }
            set
            {
                if (value != "")
                {
                    int i = 0;
                    foreach (var item in tbStrippingLengthTarget.Items)
                    {
                        Console.WriteLine(item.ToString());
                        if (item.ToString() == value)
                        {
                            tbStrippingLengthTarget.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the length properties, the getter returns the text unchanged, so empty stays
        /// empty. The setter selects only an exactly matching listed item.
        /// </summary>
        public string TbDimensionSource
        {
            get
            {
                return tbDimensionSource.Text;
            }
            set
            {
                if (value != "")
                {
                    int i = 0;
                    foreach (var item in tbDimensionSource.Items)
                    {
                        Console.WriteLine(item.ToString());
                        if (item.ToString() == value)
                        {
                            tbDimensionSource.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Target twin of TbDimensionSource.
        /// </summary>
        public string TbDimensionTarget
        {
            get
            {
                return tbDimensionTarget.Text;
            }
            set
            {
                if (value != "")
                {
                    int i = 0;
                    foreach (var item in tbDimensionTarget.Items)
                    {
                        Console.WriteLine(item.ToString());
                        if (item.ToString() == value)
                        {
                            tbDimensionTarget.SelectedIndex = i;
                            break;
                        }
                        i++;
                    }
                }
            }
        }
        #endregion


        #region Link - Buttons UI
        /// <summary>
        /// The row is written back and an undo step is recorded before closing. Because the
        /// button's DialogResult is OK, a caller using ShowDialog receives OK.
        /// </summary>
        private void BtnEditOK_Click(object sender, EventArgs e)
        {
            //In Datagrid schreiben
            if (_dataGridWireListCurrentRow != null)
            {
                WPCMainFrm.SaveDataFromDlg2Grid(this, _dataGridWireListCurrentRow);
                _dataGridWireList.Add2UndoBuffer();
            }
            Close();
        }

        /// <summary>
        /// Set to true again by the constructor. While true, the next key-up is ignored and the
        /// flag is cleared.
        /// </summary>
        private bool _clickFromOutSide = true;
        ///<summary>
        ///Moves the focus to the next control when Enter is pressed
        ///</summary>
        private void KeyUpNextOnEnter(object sender, KeyEventArgs e)
        {
            if (_clickFromOutSide)
            {
                _clickFromOutSide = false;
                return;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Moves forward among tab-stop controls, including nested ones, and wraps at the
                // end. The header text boxes with TabStop false are skipped.
                SelectNextControl((Control)sender, true, true, true, true);
                return;
            }
        }
        #endregion

        #region Functions for Buttons

        /// <summary>
        /// Replaces the marker list with the types _settings offers for the variant and preselects
        /// the first. The caller casts the cross-section index to WireVariants, so the two orders
        /// must match.
        /// </summary>
        private void MarkerTypList(WireVariants wireVariants)
        {
            tbMarkerType.Items.Clear();
            var markerTypes = _settings.MarkerTypList(wireVariants);
            foreach (var markerTyp in markerTypes)
            {
                tbMarkerType.Items.Add(markerTyp);
            }
            if (tbMarkerType.Items.Count > 0)
            {
                tbMarkerType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Forces a selection in the colour and cross-section lists. Moving the cross-section from
        /// -1 to 0 raises its change handler, which runs the rule lookup for the first item.
        /// </summary>
        private void FormEdit_Load(object sender, EventArgs e)
        {
            if (tbWireColor.SelectedIndex == -1)
            {
                tbWireColor.SelectedIndex = 0;
                
            }
            if (tbWireCrosssection.SelectedIndex == -1)
            {
                tbWireCrosssection.SelectedIndex = 0;
            }

            // Opens and immediately closes the colour drop-down when a colour other than the first
            // is selected.
            if (tbWireColor.SelectedIndex > 0)
            {
                tbWireColor.DroppedDown = true;
                tbWireColor.DroppedDown = false;
            }

        }
        #endregion

        #region Kommentarfunktionen
        private void TextBoxFZ_TextChanged(object sender, EventArgs e)
        {
        }
        #endregion

        private void LblWireColor_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Allows only digits and control keys such as backspace. Every other key is marked handled
        /// so it never reaches the text box.
        /// </summary>
        private void KeyPressIntOnly(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Like KeyPressIntOnly, but a comma is also accepted, so "12,5" can be typed. A dot is
        /// rejected.
        /// </summary>
        private void KeyPressFloatOnly(object sender, KeyPressEventArgs e)
        {
            if (!(e.KeyChar == 8 || e.KeyChar == ',' || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)))
            {
                // Rejected keys are swallowed by marking the event handled.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Resets every dependent list when the cross-section changes: lengths, dimensions, markers
        /// and both end-treatment lists. It then refills the end lists from the rules for the
        /// selected item text. Selecting index 0 in each end list at the end raises the end
        /// handlers, which in turn fill the length lists.
        /// </summary>
        private void TbWireCrosssection_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbCrimpLengthTarget.Items.Clear();
            tbDimensionTarget.Items.Clear();
            tbStrippingLengthTarget.Items.Clear();

            tbCrimpLengthTarget.Text = "";
            tbDimensionTarget.Text = "";
            tbStrippingLengthTarget.Text = "";

            tbCrimpLengthSource.Items.Clear();
            tbStrippingLengthSource.Items.Clear();
            tbDimensionSource.Items.Clear();

            tbCrimpLengthSource.Text = "";
            tbStrippingLengthSource.Text = "";
            tbDimensionSource.Text = "";

            //Marker-Liste aktualisieren
            tbMarkerType.Items.Clear();
            // Index 0 is excluded, so no marker types are loaded for the first item.
            if (tbWireCrosssection.SelectedIndex > 0)
            {
                MarkerTypList((WireVariants)tbWireCrosssection.SelectedIndex);
            }

            //Listen aktualisieren.
            //Quellorte
            tbWireEndSource.Items.Clear();
            //Zielorte
            tbWireEndTarget.Items.Clear();

            //Enden werden nur ausgelesen und in die comboBoxen eingetragen, wenn auch der Querschnitt eingetragen worden ist.
            if (!tbWireCrosssection.Text.Equals("-"))
            {
                tbWireEndSource.Enabled = true;
                tbWireEndTarget.Enabled = true;
            }
            else
            {
                tbWireEndSource.Text = "";
                tbWireEndTarget.Text = "";
                tbWireEndSource.Enabled = false;
                tbWireEndTarget.Enabled = false;
                tbCrimpLengthSource.Enabled = false;
                tbCrimpLengthTarget.Enabled = false;
                tbStrippingLengthSource.Enabled = false;
                tbStrippingLengthTarget.Enabled = false;
                tbDimensionSource.Enabled = false;
                tbDimensionTarget.Enabled = false;
            }

            // The query runs even when the text is "-". The end boxes then stay disabled but can
            // still be filled if the rules return a list.
            XmlNodeList processingList = _xRR.GetProcessingListByWireSectionName(tbWireCrosssection.SelectedItem.ToString());

            if (processingList != null)
            {
                //List leeren
                tbWireEndSource.Text = "";
                tbWireEndSource.Items.Clear();
                tbWireEndTarget.Text = "";
                tbWireEndTarget.Items.Clear();

                foreach (XmlNode treatment in processingList)
                {
                    //Mapping zwischen Kategorien-Code und Begriff für GUI
                    string sTreatmentDescription = "";
                    // Each rule node name is matched to the first enum name, in declaration order,
                    // that contains it. A node named "Stripping" gives Stripping and its text at
                    // position 2, while a name contained in several enum names picks the earliest.
                    // If nothing matches, an empty entry is added.
                    foreach (eCategories category in (eCategories[])Enum.GetValues(typeof(eCategories)))
                    {
                        if (category.ToString().Contains(treatment.Name))
                        {
                            // _sCategories is indexed by the enum's numeric value, so its order
                            // must match eCategories.
                            sTreatmentDescription = _sCategories[(int)category];
                            break;
                        }
                    }
                    //Eintrag in Endenliste Quelle und Ziel
                    tbWireEndSource.Items.Add(sTreatmentDescription);
                    tbWireEndTarget.Items.Add(sTreatmentDescription);
                }

                if (tbWireEndSource.Items.Count > 0)
                {
                    // Setting the index raises TbWireEndSource_SelectedIndexChanged, which fills
                    // the source length lists.
                    tbWireEndSource.SelectedIndex = 0;
                }
                if (tbWireEndTarget.Items.Count > 0)
                {
                    tbWireEndTarget.SelectedIndex = 0;
                }
            }
        }

        private void TbLabelTarget_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Millimetres accept whole numbers only, while inches also accept a decimal comma.
        /// </summary>
        private void TbWireLength_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_settings.Einheitmm)
            {
                KeyPressIntOnly(sender, e);
            }
            else
            {
                KeyPressFloatOnly(sender, e);
            }
        }

        /// <summary>
        /// Saves the shown row and records an undo step, then moves one row forward or back. The
        /// new index must be at least 0 and below Rows.Count - 1, so the grid's last row is never
        /// loaded. With 5 rows, only indexes 0 to 3 are reachable, and at either end the current
        /// row stays loaded.
        /// </summary>
        private void BtnNext_Previous_Click(object sender, EventArgs e)
        {
            var i = 0;
            if (sender == btnNext)
                i = _dataGridWireListCurrentRow.Index + 1;
            else
                i = _dataGridWireListCurrentRow.Index - 1;

            //In Datagrid schreiben
            if (_dataGridWireListCurrentRow != null)
            {
                WPCMainFrm.SaveDataFromDlg2Grid(this, _dataGridWireListCurrentRow);
                _dataGridWireList.Add2UndoBuffer();
            }

            if ((_dataGridWireList.Rows.Count - 1) > i && i >= 0)
            {
                _dataGridWireListCurrentRow = _dataGridWireList.Rows[i];
                // The current-row field is replaced before loading, so later saves go to the newly
                // shown row.
                WPCMainFrm.LoadData2Dlg(this, _dataGridWireList, _dataGridWireListCurrentRow, _settings.Einheitmm, true);
            }
        }

        /// <summary>
        /// Rebuilds the target end's crimp, stripping and dimension lists from the rules for the
        /// current cross-section and the chosen treatment, and then applies a rule default.
        /// </summary>
        private void TbWireEndTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Aktuelle Auswahl aus categoryList holen für abgleich mit item einträgen
            string sCategory = "";
            int itemZaehler = 0;

            // Finds the category whose display text contains the selected text. Its position in
            // _sCategories gives the enum name passed to the rule query, for example position 2
            // gives "Stripping".
            foreach (string item in _sCategories)
            {
                if (item.Contains(tbWireEndTarget.SelectedItem.ToString()))
                {
                    sCategory = ((eCategories)itemZaehler).ToString();
                    break;
                }
                itemZaehler++;
            }

            // sCategory stays empty if no category text contains the selection, and that empty
            // name is passed to the query.
            XmlNodeList options = _xRR.GetOption(tbWireCrosssection.SelectedItem.ToString(), sCategory);

            //Comboboxen zurücksetzen
            tbCrimpLengthTarget.Enabled = false;
            tbStrippingLengthTarget.Enabled = false;
            tbDimensionTarget.Enabled = false;

            tbCrimpLengthTarget.Items.Clear();
            tbStrippingLengthTarget.Items.Clear();
            tbDimensionTarget.Items.Clear();

            tbCrimpLengthTarget.Text = "";
            tbStrippingLengthTarget.Text = "";
            tbDimensionTarget.Text = "";

            if (options != null)
            {
                foreach (XmlNode node in options)
                {
                    // Three node shapes are handled. Crimp nodes add their second attribute as a
                    // crimp length and their first child as the matching stripping length.
                    // Stripping nodes with dimensions add their second attribute and each child as
                    // a dimension. Any other node adds its whole inner XML as a stripping length.
                    var sNodeName = node.Name;
                    //Crimplaenge
                    if (sNodeName.Contains("Crimplaenge"))
                    {
                        if (node.Attributes.Count > 1)
                        {
                            // Adding crimp and stripping entries in pairs keeps both lists the
                            // same length, which TbCrimpLengthTarget_SelectedIndexChanged relies
                            // on to keep them in step.
                            tbCrimpLengthTarget.Items.Add(node.Attributes[1].Value);
                        }

                        if (node.HasChildNodes)
                        {
                            tbStrippingLengthTarget.Items.Add(node.ChildNodes[0].InnerXml);
                        }
                        //Enable combobox
                        tbCrimpLengthTarget.Enabled = true;
                    }
                    //Abisolierlaenge - mit dimensions
                    else if (sNodeName.Contains("Abisolierlaenge") && node.InnerXml.Contains("Dimensions"))
                    {
                        if (node.Attributes.Count > 1)
                        {
                            tbStrippingLengthTarget.Items.Add(node.Attributes[1].Value);
                            tbStrippingLengthTarget.SelectedIndex = 0;
                        }
                        foreach (XmlNode dimensionNode in node.ChildNodes)
                        {
                            tbDimensionTarget.Items.Add(dimensionNode.InnerXml);
                        }
                        tbDimensionTarget.Enabled = true;
                    }//Abisolierlänge - ohne dimensions
                    else
                    {
                        tbStrippingLengthTarget.Items.Add(node.InnerXml);
                        tbStrippingLengthTarget.Enabled = true;
                    }

                    //Defaultwerte setzen
                    if (_wireCrossSectionManager != null)
                    {
                        // Array.IndexOf needs an exact text match. A text not in _sCategories
                        // gives -1, for which Enum.GetName returns null.
                        string sCategoryName = Enum.GetName(typeof(eCategories), Array.IndexOf(_sCategories, tbWireEndTarget.Text));
                        List<XElement> defaultNodes = _wireCrossSectionManager.GetDefaultNodesForTreatment(tbWireCrosssection.Text, sCategoryName);

                        // The target end accepts defaults marked "1" or "2". The source handler
                        // accepts "0" or "2".
                        XElement defaultNode = defaultNodes.FirstOrDefault(element => element.Attribute("default")?.Value == "1" || element.Attribute("default")?.Value == "2");

                        if (defaultNode != null)
                        {
                            switch (sCategoryName)
                            {
                                case "none":
                                    tbStrippingLengthTarget.Text = "0";
                                    tbCrimpLengthTarget.Text = "0";
                                    tbDimensionTarget.Text = "0";
                                    break;

                                case "Stripping":
                                    tbStrippingLengthTarget.Text = defaultNode.Value.Replace(" ", "");
                                    tbCrimpLengthTarget.Text = "0";
                                    tbDimensionTarget.Text = "0";
                                    break;

                                default:
                                    // Text is assigned directly, so the shown value need not be
                                    // one of the listed items.
                                    if (defaultNode.Name.ToString().Contains("Dimensions"))
                                    {
                                        tbDimensionTarget.Text = defaultNode.Value.Replace(" ", "");
                                    }
                                    else
                                    {
                                        tbStrippingLengthTarget.Text = defaultNode.Value.Replace(" ", "");
                                        tbDimensionTarget.Text = "0";
                                    }

                                    // The parent element decides where its value goes: its "value"
                                    // attribute or, failing that, its text, with spaces and
                                    // apostrophes removed. A parent whose name contains
                                    // "Abisolierlaenge" fills stripping length, any other fills
                                    // crimp length. For example, a value of "7 '" becomes "7".
                                    string sParentTyp = defaultNode.Parent?.Name?.ToString().Replace(" ", "");
                                    string sParentValue = (defaultNode.Parent.Attribute("value")?.Value ?? defaultNode.Parent.Value).Replace(" ", "").Replace("'", "");
                                    
                                    if (sParentTyp.Contains("Abisolierlaenge"))
                                    {
                                        tbStrippingLengthTarget.Text = sParentValue;
                                    }
                                    else
                                    {
                                        tbCrimpLengthTarget.Text = sParentValue;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Without a rule default for this end, the first offered entry of each list is used.
                            if (tbCrimpLengthTarget.Items.Count > 0)
                            {
                                tbCrimpLengthTarget.SelectedIndex = 0;
                            }
                            if (tbStrippingLengthTarget.Items.Count > 0)
                            {
                                tbStrippingLengthTarget.SelectedIndex = 0;
                            }
                            if (tbDimensionTarget.Items.Count > 0)
                            {
                                tbDimensionTarget.SelectedIndex = 0;
                            }
                        }
                    }
                    else
                    {
                        if (tbCrimpLengthTarget.Items.Count > 0)
                        {
                            tbCrimpLengthTarget.SelectedIndex = 0;
                        }
                        if (tbStrippingLengthTarget.Items.Count > 0)
                        {
                            tbStrippingLengthTarget.SelectedIndex = 0;
                        }
                        if (tbDimensionTarget.Items.Count > 0)
                        {
                            tbDimensionTarget.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Source twin of the target handler. Here, though, the default step runs once after all
        /// option nodes are loaded rather than inside the loop.
        /// </summary>
        private void TbWireEndSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            //Aktuelle Auswahl aus categoryList holen für abgleich mit item einträgen
            string sCategory = "";
            int itemZaehler = 0;

            foreach (string item in _sCategories)
            {
                // Same lookup as in the target handler: the first category text containing the
                // selection gives the enum name by its position.
                if (item.Contains(tbWireEndSource.SelectedItem.ToString()))
                {
                    sCategory = ((eCategories)itemZaehler).ToString();
                    break;
                }
                itemZaehler++;
            }

            XmlNodeList options = _xRR.GetOption(tbWireCrosssection.SelectedItem.ToString(), sCategory);

            //Comboboxen zurücksetzen
            tbCrimpLengthSource.Enabled = false;
            tbStrippingLengthSource.Enabled = false;
            tbDimensionSource.Enabled = false;

            tbCrimpLengthSource.Items.Clear();
            tbStrippingLengthSource.Items.Clear();
            tbDimensionSource.Items.Clear();

            tbCrimpLengthSource.Text = "";
            tbStrippingLengthSource.Text = "";
            tbDimensionSource.Text = "";

            if (options != null)
            {
                foreach (XmlNode node in options)
                {
                    var sNodeName = node.Name;
                    //Crimplaenge
                    if (sNodeName.Contains("Crimplaenge"))
                    {
                        if (node.Attributes.Count > 1)
                        {
                            tbCrimpLengthSource.Items.Add(node.Attributes[1].Value);
                        }

                        if (node.HasChildNodes)
                        {
                            tbStrippingLengthSource.Items.Add(node.ChildNodes[0].InnerXml);
                        }
                        //Enable combobox
                        tbCrimpLengthSource.Enabled = true;
                    }
                    //Abisolierlaenge - mit dimensions
                    else if (sNodeName.Contains("Abisolierlaenge") && node.InnerXml.Contains("Dimensions"))
                    {
                        if (node.Attributes.Count > 1)
                        {
                            tbStrippingLengthSource.Items.Add(node.Attributes[1].Value);
                            tbStrippingLengthSource.SelectedIndex = 0;
                        }
                        foreach (XmlNode dimensionNode in node.ChildNodes)
                        {
                            tbDimensionSource.Items.Add(dimensionNode.InnerXml);
                        }
                        tbDimensionSource.Enabled = true;
                    }//Abisolierlänge - ohne dimensions
                    else
                    {
                        tbStrippingLengthSource.Items.Add(node.InnerXml);
                        tbStrippingLengthSource.Enabled = true;
                    }
                }

                //Defaultwerte setzen
                if (_wireCrossSectionManager != null)
                {
                    string sCategoryName = Enum.GetName(typeof(eCategories), Array.IndexOf(_sCategories, tbWireEndSource.Text));
                    List<XElement> defaultNodes = _wireCrossSectionManager.GetDefaultNodesForTreatment(tbWireCrosssection.Text, sCategoryName);

                    // Source defaults are those marked "0" or "2".
                    XElement defaultNode = defaultNodes.FirstOrDefault(element => element.Attribute("default")?.Value == "0" || element.Attribute("default")?.Value == "2");

                    if (defaultNode != null) {

                        switch (sCategoryName)
                        {
                            case "none":
                                tbStrippingLengthSource.Text = "0";
                                tbCrimpLengthSource.Text = "0";
                                tbDimensionSource.Text = "0";
                                break;

                            case "Stripping":
                                tbStrippingLengthSource.Text = defaultNode.Value.Replace(" ", "");
                                tbCrimpLengthSource.Text = "0";
                                tbDimensionSource.Text = "0";
                                break;

                            default:
                                // As for the target: a default element whose name contains
                                // "Dimensions" sets the dimension, and any other sets the
                                // stripping length and zeroes the dimension.
                                if (defaultNode.Name.ToString().Contains("Dimensions"))
                                {
                                    tbDimensionSource.Text = defaultNode.Value.Replace(" ", "");
                                }
                                else
                                {
                                    tbStrippingLengthSource.Text = defaultNode.Value.Replace(" ", "");
                                    tbDimensionSource.Text = "0";
                                }

                                string sParentTyp = defaultNode.Parent?.Name?.ToString().Replace(" ", "");
                                // The parent's value, stripped of spaces and apostrophes,
                                // overrides the stripping length or fills the crimp length,
                                // depending on the parent's name.
                                string sParentValue = (defaultNode.Parent.Attribute("value")?.Value ?? defaultNode.Parent.Value).Replace(" ", "").Replace("'", "");
                                
                                if (sParentTyp.Contains("Abisolierlaenge"))
                                {
                                    tbStrippingLengthSource.Text = sParentValue;
                                }
                                else
                                {
                                    tbCrimpLengthSource.Text = sParentValue;
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Without a rule default for this end, the first offered entry of each list is used.
                        if (tbCrimpLengthSource.Items.Count > 0)
                        {
                            tbCrimpLengthSource.SelectedIndex = 0;
                        }
                        if (tbStrippingLengthSource.Items.Count > 0)
                        {
                            tbStrippingLengthSource.SelectedIndex = 0;
                        }
                        if (tbDimensionSource.Items.Count > 0)
                        {
                            tbDimensionSource.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    if (tbCrimpLengthSource.Items.Count > 0)
                    {
                        tbCrimpLengthSource.SelectedIndex = 0;
                    }
                    if (tbStrippingLengthSource.Items.Count > 0)
                    {
                        tbStrippingLengthSource.SelectedIndex = 0;
                    }
                    if (tbDimensionSource.Items.Count > 0)
                    {
                        tbDimensionSource.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                if (tbCrimpLengthSource.Items.Count > 0)
                {
                    tbCrimpLengthSource.SelectedIndex = 0;
                }
                if (tbStrippingLengthSource.Items.Count > 0)
                {
                    tbStrippingLengthSource.SelectedIndex = 0;
                }
                if (tbDimensionSource.Items.Count > 0)
                {
                    tbDimensionSource.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Keeps stripping length at the same position as crimp length while both lists are equal
        /// in size, for example crimp index 2 of 3 selects stripping index 2. Lists of different
        /// length are left alone.
        /// </summary>
        private void TbCrimpLengthTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbCrimpLengthTarget.Items.Count == tbStrippingLengthTarget.Items.Count)
            {
                tbStrippingLengthTarget.SelectedIndex = tbCrimpLengthTarget.SelectedIndex;
            }
        }

        /// <summary>
        /// Source twin of the crimp-to-stripping sync above.
        /// </summary>
        private void TbCrimpLengthSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tbCrimpLengthSource.Items.Count == tbStrippingLengthSource.Items.Count)
            {
                tbStrippingLengthSource.SelectedIndex = tbCrimpLengthSource.SelectedIndex;
            }
        }

        #region Designer
        private IContainer components = null;
        private Button btnEditOK;
        private ComboBox tbMarkerType;
        private WIWireComboBox tbWireColor;
        private TextBox tbTextPosition;
        private TextBox tbLabelSource;
        private TextBox tbWireCount;
        private TextBox tbWireLength;
        private Label lblTextPosition;
        private Label label6;
        private Label lblText;
        private Label LblWireColor;
        private Label lblWireCrossSection;
        private Label lblWireCount;
        private Label lblWireLength;
        private TextBox textBoxFZ;
        private Label label1;
        private TextBox textBoxA;
        private Label label2;
        private TextBox textBoxAO;
        private Label label3;
        private TextBox textBoxEO;
        private Label label4;
        private TextBox textBoxBMK;
        private Label label5;
        private TextBox textBoxUBMK;
        private Label label7;
        private TextBox tbLabelTarget;
        private Label label8;
        /// <summary>
        /// Cross-section list filled from resources with 17 entries (indexes 0 to 16). The
        /// TbWireCrosssection getter and MarkerTypList both assume this index order.
        /// </summary>
        private ComboBox tbWireCrosssection;
        private ComboBox tbWireEndSource;
        private Label lblEndBearbeitungQuelle;
        private Label lblEndBearbeitungZiel;
        private ComboBox tbWireEndTarget;
        private Label label10;
        private TextBox tbBundle;
        private Label label9;
        private TextBox txtInfo;
        private ComboBox cmbLabelingPosQuelle;
        private Label lblBeschriftungsposition;
        private Label label11;
        private ComboBox cmbLabelingPosZiel;
        private Button btnNext;
        private Button btnPrevious;
        private Label label12;
        private ComboBox tbCrimpLengthSource;
        private GroupBox grbindividueller_Parameter;
        private Label label18;
        private TextBox tbParameter10;
        private Label label19;
        private TextBox tbParameter9;
        private Label label20;
        private TextBox tbParameter8;
        private Label label21;
        private TextBox tbParameter7;
        private Label label22;
        private TextBox tbParameter6;
        private Label label17;
        private TextBox tbParameter5;
        private Label label15;
        private TextBox tbParameter4;
        private Label label16;
        private TextBox tbParameter3;
        private Label label14;
        private TextBox tbParameter2;
        private Label label13;
        private TextBox tbParameter1;
        private Label label23;
        private ComboBox tbCrimpLengthTarget;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private ComboBox tbStrippingLengthSource;
        private ComboBox tbStrippingLengthTarget;
        private ComboBox tbDimensionSource;
        private ComboBox tbDimensionTarget;
        private Label lblAEHFarbe;
        private Label lblMarkerCount;
        private Label lblStrippingLength;
        private TextBox tbWireMarkerCount;
        private TextBox tbFerruleColor;
        private TextBox tbStrippingLength;

        /// <summary>
        /// Releases the designer components container when disposing, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls from the form's resources and wires their events. The list and
        /// button handlers, the key filters and KeyUpNextOnEnter are attached to their controls
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormEdit));
            this.btnEditOK = new Button();
            this.tbMarkerType = new ComboBox();
            this.tbTextPosition = new TextBox();
            this.tbLabelSource = new TextBox();
            this.tbWireCount = new TextBox();
            this.tbWireLength = new TextBox();
            this.lblTextPosition = new Label();
            this.label6 = new Label();
            this.lblText = new Label();
            this.LblWireColor = new Label();
            this.lblWireCrossSection = new Label();
            this.lblWireCount = new Label();
            this.lblWireLength = new Label();
            this.textBoxFZ = new TextBox();
            this.label1 = new Label();
            this.textBoxA = new TextBox();
            this.label2 = new Label();
            this.textBoxAO = new TextBox();
            this.label3 = new Label();
            this.textBoxEO = new TextBox();
            this.label4 = new Label();
            this.textBoxBMK = new TextBox();
            this.label5 = new Label();
            this.textBoxUBMK = new TextBox();
            this.label7 = new Label();
            this.tbLabelTarget = new TextBox();
            this.label8 = new Label();
            this.tbWireCrosssection = new ComboBox();
            this.tbWireEndSource = new ComboBox();
            this.lblEndBearbeitungQuelle = new Label();
            this.lblEndBearbeitungZiel = new Label();
            this.tbWireEndTarget = new ComboBox();
            this.label10 = new Label();
            this.tbBundle = new TextBox();
            this.label9 = new Label();
            this.txtInfo = new TextBox();
            this.cmbLabelingPosQuelle = new ComboBox();
            this.lblBeschriftungsposition = new Label();
            this.label11 = new Label();
            this.cmbLabelingPosZiel = new ComboBox();
            this.btnNext = new Button();
            this.btnPrevious = new Button();
            this.label12 = new Label();
            this.tbCrimpLengthSource = new ComboBox();
            this.grbindividueller_Parameter = new GroupBox();
            this.label18 = new Label();
            this.tbParameter10 = new TextBox();
            this.label19 = new Label();
            this.tbParameter9 = new TextBox();
            this.label20 = new Label();
            this.tbParameter8 = new TextBox();
            this.label21 = new Label();
            this.tbParameter7 = new TextBox();
            this.label22 = new Label();
            this.tbParameter6 = new TextBox();
            this.label17 = new Label();
            this.tbParameter5 = new TextBox();
            this.label15 = new Label();
            this.tbParameter4 = new TextBox();
            this.label16 = new Label();
            this.tbParameter3 = new TextBox();
            this.label14 = new Label();
            this.tbParameter2 = new TextBox();
            this.label13 = new Label();
            this.tbParameter1 = new TextBox();
            this.label23 = new Label();
            this.tbCrimpLengthTarget = new ComboBox();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.label27 = new Label();
            this.tbStrippingLengthSource = new ComboBox();
            this.tbStrippingLengthTarget = new ComboBox();
            this.tbDimensionSource = new ComboBox();
            this.tbDimensionTarget = new ComboBox();
            this.lblAEHFarbe = new Label();
            this.lblMarkerCount = new Label();
            this.lblStrippingLength = new Label();
            this.tbWireMarkerCount = new TextBox();
            this.tbFerruleColor = new TextBox();
            this.tbStrippingLength = new TextBox();
            this.tbWireColor = new WIWireComboBox();
            this.grbindividueller_Parameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEditOK
            // 
            this.btnEditOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnEditOK, "btnEditOK");
            this.btnEditOK.Name = "btnEditOK";
            this.btnEditOK.UseVisualStyleBackColor = true;
            this.btnEditOK.Click += new EventHandler(this.BtnEditOK_Click);
            // 
            // tbMarkerType
            // 
            this.tbMarkerType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbMarkerType.FormattingEnabled = true;
            resources.ApplyResources(this.tbMarkerType, "tbMarkerType");
            this.tbMarkerType.Name = "tbMarkerType";
            this.tbMarkerType.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // tbTextPosition
            // 
            resources.ApplyResources(this.tbTextPosition, "tbTextPosition");
            this.tbTextPosition.Name = "tbTextPosition";
            this.tbTextPosition.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // tbLabelSource
            // 
            resources.ApplyResources(this.tbLabelSource, "tbLabelSource");
            this.tbLabelSource.Name = "tbLabelSource";
            this.tbLabelSource.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // tbWireCount
            // 
            resources.ApplyResources(this.tbWireCount, "tbWireCount");
            this.tbWireCount.Name = "tbWireCount";
            this.tbWireCount.KeyPress += new KeyPressEventHandler(this.KeyPressIntOnly);
            this.tbWireCount.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // tbWireLength
            // 
            resources.ApplyResources(this.tbWireLength, "tbWireLength");
            this.tbWireLength.Name = "tbWireLength";
            this.tbWireLength.KeyPress += new KeyPressEventHandler(this.TbWireLength_KeyPress);
            this.tbWireLength.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // lblTextPosition
            // 
            resources.ApplyResources(this.lblTextPosition, "lblTextPosition");
            this.lblTextPosition.Name = "lblTextPosition";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // lblText
            // 
            resources.ApplyResources(this.lblText, "lblText");
            this.lblText.Name = "lblText";
            // 
            // LblWireColor
            // 
            resources.ApplyResources(this.LblWireColor, "LblWireColor");
            this.LblWireColor.Name = "LblWireColor";
            this.LblWireColor.Click += new EventHandler(this.LblWireColor_Click);
            // 
            // lblWireCrossSection
            // 
            resources.ApplyResources(this.lblWireCrossSection, "lblWireCrossSection");
            this.lblWireCrossSection.Name = "lblWireCrossSection";
            // 
            // lblWireCount
            // 
            resources.ApplyResources(this.lblWireCount, "lblWireCount");
            this.lblWireCount.Name = "lblWireCount";
            // 
            // lblWireLength
            // 
            resources.ApplyResources(this.lblWireLength, "lblWireLength");
            this.lblWireLength.Name = "lblWireLength";
            // 
            // textBoxFZ
            // 
            resources.ApplyResources(this.textBoxFZ, "textBoxFZ");
            this.textBoxFZ.Name = "textBoxFZ";
            this.textBoxFZ.TabStop = false;
            this.textBoxFZ.TextChanged += new EventHandler(this.TextBoxFZ_TextChanged);
            this.textBoxFZ.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxA
            // 
            resources.ApplyResources(this.textBoxA, "textBoxA");
            this.textBoxA.Name = "textBoxA";
            this.textBoxA.TabStop = false;
            this.textBoxA.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // textBoxAO
            // 
            resources.ApplyResources(this.textBoxAO, "textBoxAO");
            this.textBoxAO.Name = "textBoxAO";
            this.textBoxAO.TabStop = false;
            this.textBoxAO.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBoxEO
            // 
            resources.ApplyResources(this.textBoxEO, "textBoxEO");
            this.textBoxEO.Name = "textBoxEO";
            this.textBoxEO.TabStop = false;
            this.textBoxEO.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // textBoxBMK
            // 
            resources.ApplyResources(this.textBoxBMK, "textBoxBMK");
            this.textBoxBMK.Name = "textBoxBMK";
            this.textBoxBMK.TabStop = false;
            this.textBoxBMK.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxUBMK
            // 
            resources.ApplyResources(this.textBoxUBMK, "textBoxUBMK");
            this.textBoxUBMK.Name = "textBoxUBMK";
            this.textBoxUBMK.TabStop = false;
            this.textBoxUBMK.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tbLabelTarget
            // 
            resources.ApplyResources(this.tbLabelTarget, "tbLabelTarget");
            this.tbLabelTarget.Name = "tbLabelTarget";
            this.tbLabelTarget.TextChanged += new EventHandler(this.TbLabelTarget_TextChanged);
            this.tbLabelTarget.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbWireCrosssection
            // 
            this.tbWireCrosssection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.tbWireCrosssection.FormattingEnabled = true;
            this.tbWireCrosssection.Items.AddRange(new object[] {
            resources.GetString("tbWireCrosssection.Items"),
            resources.GetString("tbWireCrosssection.Items1"),
            resources.GetString("tbWireCrosssection.Items2"),
            resources.GetString("tbWireCrosssection.Items3"),
            resources.GetString("tbWireCrosssection.Items4"),
            resources.GetString("tbWireCrosssection.Items5"),
            resources.GetString("tbWireCrosssection.Items6"),
            resources.GetString("tbWireCrosssection.Items7"),
            resources.GetString("tbWireCrosssection.Items8"),
            resources.GetString("tbWireCrosssection.Items9"),
            resources.GetString("tbWireCrosssection.Items10"),
            resources.GetString("tbWireCrosssection.Items11"),
            resources.GetString("tbWireCrosssection.Items12"),
            resources.GetString("tbWireCrosssection.Items13"),
            resources.GetString("tbWireCrosssection.Items14"),
            resources.GetString("tbWireCrosssection.Items15"),
            resources.GetString("tbWireCrosssection.Items16")});
            resources.ApplyResources(this.tbWireCrosssection, "tbWireCrosssection");
            this.tbWireCrosssection.Name = "tbWireCrosssection";
            this.tbWireCrosssection.SelectedIndexChanged += new EventHandler(this.TbWireCrosssection_SelectedIndexChanged);
            // 
            // tbWireEndSource
            // 
            this.tbWireEndSource.FormattingEnabled = true;
            resources.ApplyResources(this.tbWireEndSource, "tbWireEndSource");
            this.tbWireEndSource.Name = "tbWireEndSource";
            this.tbWireEndSource.SelectedIndexChanged += new EventHandler(this.TbWireEndSource_SelectedIndexChanged);
            // 
            // lblEndBearbeitungQuelle
            // 
            resources.ApplyResources(this.lblEndBearbeitungQuelle, "lblEndBearbeitungQuelle");
            this.lblEndBearbeitungQuelle.Name = "lblEndBearbeitungQuelle";
            // 
            // lblEndBearbeitungZiel
            // 
            resources.ApplyResources(this.lblEndBearbeitungZiel, "lblEndBearbeitungZiel");
            this.lblEndBearbeitungZiel.Name = "lblEndBearbeitungZiel";
            // 
            // tbWireEndTarget
            // 
            this.tbWireEndTarget.FormattingEnabled = true;
            resources.ApplyResources(this.tbWireEndTarget, "tbWireEndTarget");
            this.tbWireEndTarget.Name = "tbWireEndTarget";
            this.tbWireEndTarget.SelectedIndexChanged += new EventHandler(this.TbWireEndTarget_SelectedIndexChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tbBundle
            // 
            resources.ApplyResources(this.tbBundle, "tbBundle");
            this.tbBundle.Name = "tbBundle";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // txtInfo
            // 
            resources.ApplyResources(this.txtInfo, "txtInfo");
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.TabStop = false;
            // 
            // cmbLabelingPosQuelle
            // 
            this.cmbLabelingPosQuelle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLabelingPosQuelle.FormattingEnabled = true;
            this.cmbLabelingPosQuelle.Items.AddRange(new object[] {
            resources.GetString("cmbLabelingPosQuelle.Items"),
            resources.GetString("cmbLabelingPosQuelle.Items1")});
            resources.ApplyResources(this.cmbLabelingPosQuelle, "cmbLabelingPosQuelle");
            this.cmbLabelingPosQuelle.Name = "cmbLabelingPosQuelle";
            // 
            // lblBeschriftungsposition
            // 
            resources.ApplyResources(this.lblBeschriftungsposition, "lblBeschriftungsposition");
            this.lblBeschriftungsposition.Name = "lblBeschriftungsposition";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // cmbLabelingPosZiel
            // 
            this.cmbLabelingPosZiel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLabelingPosZiel.FormattingEnabled = true;
            this.cmbLabelingPosZiel.Items.AddRange(new object[] {
            resources.GetString("cmbLabelingPosZiel.Items"),
            resources.GetString("cmbLabelingPosZiel.Items1")});
            resources.ApplyResources(this.cmbLabelingPosZiel, "cmbLabelingPosZiel");
            this.cmbLabelingPosZiel.Name = "cmbLabelingPosZiel";
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.BtnNext_Previous_Click);
            // 
            // btnPrevious
            // 
            resources.ApplyResources(this.btnPrevious, "btnPrevious");
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new EventHandler(this.BtnNext_Previous_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // tbCrimpLengthSource
            // 
            this.tbCrimpLengthSource.FormattingEnabled = true;
            resources.ApplyResources(this.tbCrimpLengthSource, "tbCrimpLengthSource");
            this.tbCrimpLengthSource.Name = "tbCrimpLengthSource";
            this.tbCrimpLengthSource.SelectedIndexChanged += new EventHandler(this.TbCrimpLengthSource_SelectedIndexChanged);
            // 
            // grbindividueller_Parameter
            // 
            this.grbindividueller_Parameter.Controls.Add(this.label18);
            this.grbindividueller_Parameter.Controls.Add(this.tbParameter10);
            this.grbindividueller_Parameter.Controls.Add(this.label19);
            this.grbindividueller_Parameter.Controls.Add(this.tbParameter9);
            this.grbindividueller_Parameter.Controls.Add(this.label20);
            this.grbindividueller_Parameter.Controls.Add(this.tbParameter8);
            this.grbindividueller_Parameter.Controls.Add(this.label21);
            this.grbindividueller_Parameter.Controls.Add(this.tbParameter7);
            this.grbindividueller_Parameter.Controls.Add(this.label22);
            this.grbindividueller_Parameter.Controls.Add(this.tbParameter6);
            this.grbindividueller_Parameter.Controls.Add(this.label17);
            this.grbindividueller_Parameter.Controls.Add(this.tbParameter5);
            this.grbindividueller_Parameter.Controls.Add(this.label15);
            this.grbindividueller_Parameter.Controls.Add(this.tbParameter4);
            this.grbindividueller_Parameter.Controls.Add(this.label16);
            this.grbindividueller_Parameter.Controls.Add(this.tbParameter3);
            this.grbindividueller_Parameter.Controls.Add(this.label14);
            this.grbindividueller_Parameter.Controls.Add(this.tbParameter2);
            this.grbindividueller_Parameter.Controls.Add(this.label13);
            this.grbindividueller_Parameter.Controls.Add(this.tbParameter1);
            resources.ApplyResources(this.grbindividueller_Parameter, "grbindividueller_Parameter");
            this.grbindividueller_Parameter.Name = "grbindividueller_Parameter";
            this.grbindividueller_Parameter.TabStop = false;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // tbParameter10
            // 
            resources.ApplyResources(this.tbParameter10, "tbParameter10");
            this.tbParameter10.Name = "tbParameter10";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // tbParameter9
            // 
            resources.ApplyResources(this.tbParameter9, "tbParameter9");
            this.tbParameter9.Name = "tbParameter9";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // tbParameter8
            // 
            resources.ApplyResources(this.tbParameter8, "tbParameter8");
            this.tbParameter8.Name = "tbParameter8";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // tbParameter7
            // 
            resources.ApplyResources(this.tbParameter7, "tbParameter7");
            this.tbParameter7.Name = "tbParameter7";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // tbParameter6
            // 
            resources.ApplyResources(this.tbParameter6, "tbParameter6");
            this.tbParameter6.Name = "tbParameter6";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // tbParameter5
            // 
            resources.ApplyResources(this.tbParameter5, "tbParameter5");
            this.tbParameter5.Name = "tbParameter5";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // tbParameter4
            // 
            resources.ApplyResources(this.tbParameter4, "tbParameter4");
            this.tbParameter4.Name = "tbParameter4";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // tbParameter3
            // 
            resources.ApplyResources(this.tbParameter3, "tbParameter3");
            this.tbParameter3.Name = "tbParameter3";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // tbParameter2
            // 
            resources.ApplyResources(this.tbParameter2, "tbParameter2");
            this.tbParameter2.Name = "tbParameter2";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // tbParameter1
            // 
            resources.ApplyResources(this.tbParameter1, "tbParameter1");
            this.tbParameter1.Name = "tbParameter1";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // tbCrimpLengthTarget
            // 
            this.tbCrimpLengthTarget.FormattingEnabled = true;
            resources.ApplyResources(this.tbCrimpLengthTarget, "tbCrimpLengthTarget");
            this.tbCrimpLengthTarget.Name = "tbCrimpLengthTarget";
            this.tbCrimpLengthTarget.SelectedIndexChanged += new EventHandler(this.TbCrimpLengthTarget_SelectedIndexChanged);
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // tbStrippingLengthSource
            // 
            this.tbStrippingLengthSource.FormattingEnabled = true;
            resources.ApplyResources(this.tbStrippingLengthSource, "tbStrippingLengthSource");
            this.tbStrippingLengthSource.Name = "tbStrippingLengthSource";
            // 
            // tbStrippingLengthTarget
            // 
            this.tbStrippingLengthTarget.FormattingEnabled = true;
            resources.ApplyResources(this.tbStrippingLengthTarget, "tbStrippingLengthTarget");
            this.tbStrippingLengthTarget.Name = "tbStrippingLengthTarget";
            // 
            // tbDimensionSource
            // 
            this.tbDimensionSource.FormattingEnabled = true;
            resources.ApplyResources(this.tbDimensionSource, "tbDimensionSource");
            this.tbDimensionSource.Name = "tbDimensionSource";
            // 
            // tbDimensionTarget
            // 
            this.tbDimensionTarget.FormattingEnabled = true;
            resources.ApplyResources(this.tbDimensionTarget, "tbDimensionTarget");
            this.tbDimensionTarget.Name = "tbDimensionTarget";
            // 
            // lblAEHFarbe
            // 
            resources.ApplyResources(this.lblAEHFarbe, "lblAEHFarbe");
            this.lblAEHFarbe.Name = "lblAEHFarbe";
            // 
            // lblMarkerCount
            // 
            resources.ApplyResources(this.lblMarkerCount, "lblMarkerCount");
            this.lblMarkerCount.Name = "lblMarkerCount";
            // 
            // lblStrippingLength
            // 
            resources.ApplyResources(this.lblStrippingLength, "lblStrippingLength");
            this.lblStrippingLength.Name = "lblStrippingLength";
            // 
            // tbWireMarkerCount
            // 
            resources.ApplyResources(this.tbWireMarkerCount, "tbWireMarkerCount");
            this.tbWireMarkerCount.Name = "tbWireMarkerCount";
            this.tbWireMarkerCount.KeyPress += new KeyPressEventHandler(this.KeyPressIntOnly);
            this.tbWireMarkerCount.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // tbFerruleColor
            // 
            resources.ApplyResources(this.tbFerruleColor, "tbFerruleColor");
            this.tbFerruleColor.Name = "tbFerruleColor";
            this.tbFerruleColor.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // tbStrippingLength
            // 
            resources.ApplyResources(this.tbStrippingLength, "tbStrippingLength");
            this.tbStrippingLength.Name = "tbStrippingLength";
            this.tbStrippingLength.KeyPress += new KeyPressEventHandler(this.KeyPressIntOnly);
            this.tbStrippingLength.KeyUp += new KeyEventHandler(this.KeyUpNextOnEnter);
            // 
            // tbWireColor
            // 
            this.tbWireColor.BackColor = System.Drawing.Color.Black;
            this.tbWireColor.DrawMode = DrawMode.OwnerDrawFixed;
            this.tbWireColor.ForeColor = System.Drawing.Color.Gray;
            this.tbWireColor.FormattingEnabled = true;
            resources.ApplyResources(this.tbWireColor, "tbWireColor");
            this.tbWireColor.Name = "tbWireColor";
            this.tbWireColor.SelectedBackColor = System.Drawing.Color.LightBlue;
            // 
            // FormEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tbDimensionTarget);
            this.Controls.Add(this.tbDimensionSource);
            this.Controls.Add(this.tbStrippingLengthTarget);
            this.Controls.Add(this.tbStrippingLengthSource);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.tbCrimpLengthTarget);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.grbindividueller_Parameter);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbCrimpLengthSource);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbLabelingPosZiel);
            this.Controls.Add(this.lblBeschriftungsposition);
            this.Controls.Add(this.cmbLabelingPosQuelle);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.tbBundle);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lblEndBearbeitungZiel);
            this.Controls.Add(this.tbWireEndTarget);
            this.Controls.Add(this.lblEndBearbeitungQuelle);
            this.Controls.Add(this.tbWireEndSource);
            this.Controls.Add(this.tbWireCrosssection);
            this.Controls.Add(this.tbLabelTarget);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBoxUBMK);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxBMK);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxEO);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxAO);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxA);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxFZ);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnEditOK);
            this.Controls.Add(this.tbMarkerType);
            this.Controls.Add(this.tbWireColor);
            this.Controls.Add(this.tbFerruleColor);
            this.Controls.Add(this.tbStrippingLength);
            this.Controls.Add(this.tbWireMarkerCount);
            this.Controls.Add(this.tbTextPosition);
            this.Controls.Add(this.tbLabelSource);
            this.Controls.Add(this.tbWireCount);
            this.Controls.Add(this.tbWireLength);
            this.Controls.Add(this.lblAEHFarbe);
            this.Controls.Add(this.lblStrippingLength);
            this.Controls.Add(this.lblMarkerCount);
            this.Controls.Add(this.lblTextPosition);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.LblWireColor);
            this.Controls.Add(this.lblWireCrossSection);
            this.Controls.Add(this.lblWireCount);
            this.Controls.Add(this.lblWireLength);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEdit";
            this.Load += new EventHandler(this.FormEdit_Load);
            this.grbindividueller_Parameter.ResumeLayout(false);
            this.grbindividueller_Parameter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
