/*
 * Keeps the wire list grid in step with the edit dialog, the row clipboard and the project file on
 * disk. A project file is a zip archive holding one XML document whose name equals the archive's
 * own file name. Saving walks the grid into a WPC root with Row elements carrying 1-based Col
 * attributes, writes that XML into a random temp folder and zips the folder. Opening unzips into
 * such a folder and reads the root attributes and each row, filling empty process values from
 * cross-section defaults before adding the row. The _bProjectChanged flag is set by edits and
 * deletes, cleared by New and by saving, and decides whether confirmation prompts appear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WPCServer.WPC.Common;
using System.IO.Compression;
using System.Xml;
using WPC.Common;
using System.Globalization;
using System.Xml.Linq;
using System.IO;

namespace WPC
{
    public partial class WPCMainFrm : Form
    {
        /// <summary>
        /// Copies every dialog field into a fixed cell index of the given row. Cells are 0-based,
        /// so cell n is saved as attribute Col(n+1); for example cell 8 (cross-section) becomes
        /// Col9, which OpenThisFile reads back. The cells are written in no particular order. If
        /// any assignment throws, the empty catch hides it, leaving earlier cells updated and later
        /// ones unchanged.
        /// </summary>
        public static void SaveDataFromDlg2Grid(FormEdit dlg, DataGridViewRow CurrentRow)
        {
            try
            {
                //aktuelle Werte übernehmen
                CurrentRow.Cells[0].Value = dlg.TextBoxFZ;
                CurrentRow.Cells[1].Value = dlg.TextBoxA;
                CurrentRow.Cells[2].Value = dlg.TextBoxAO;
                CurrentRow.Cells[3].Value = dlg.TextBoxEO;

                CurrentRow.Cells[4].Value = dlg.TextBoxBMK;
                CurrentRow.Cells[5].Value = dlg.TextBoxUBMK;
                CurrentRow.Cells[6].Value = dlg.TextBoxAsMM;
                CurrentRow.Cells[29].Value = dlg.TextBoxAsZoll;

                CurrentRow.Cells[7].Value = dlg.TbWireCount;
                // The cross-section is stored with a dot decimal so CheckList can parse it with
                // the invariant culture and compare it to texts such as "0.75".
                CurrentRow.Cells[8].Value = dlg.TbWireCrosssection.Replace(',', '.');
                // Mm2Awg is given the dialog text as typed, before the comma replacement done for
                // cell 8.
                CurrentRow.Cells[28].Value = Glob.Mm2Awg(dlg.TbWireCrosssection);
                CurrentRow.Cells[9].Value = dlg.TbWireColor;

                CurrentRow.Cells[11].Value = dlg.TbLabelSource;

                CurrentRow.Cells[19].Value = dlg.TbLabelTarget;
                CurrentRow.Cells[20].Value = dlg.TbMarkerType;

                CurrentRow.Cells[21].Value = dlg.TbTextPosition;
                CurrentRow.Cells[22].Value = dlg.TbWireMarkerCount;

                CurrentRow.Cells[23].Value = dlg.TbWireStrippingLengthSource;
                CurrentRow.Cells[24].Value = dlg.TbWireEndSource;

                CurrentRow.Cells[26].Value = dlg.TbFerruleColor;
                CurrentRow.Cells[27].Value = dlg.TbWireCrimpLengthSource;
                CurrentRow.Cells[25].Value = dlg.TbWireEndTarget;

                CurrentRow.Cells[34].Value = dlg.TbBundle;
                CurrentRow.Cells[35].Value = dlg.TbParameter1;
                CurrentRow.Cells[36].Value = dlg.TbParameter2;
                CurrentRow.Cells[37].Value = dlg.TbParameter3;
                CurrentRow.Cells[38].Value = dlg.TbParameter4;
                CurrentRow.Cells[39].Value = dlg.TbParameter5;
                CurrentRow.Cells[40].Value = dlg.TbParameter6;
                CurrentRow.Cells[41].Value = dlg.TbParameter7;
                CurrentRow.Cells[42].Value = dlg.TbParameter8;
                CurrentRow.Cells[43].Value = dlg.TbParameter9;
                CurrentRow.Cells[44].Value = dlg.TbParameter10;

                // Cell 21 was already set from TbTextPosition above; this later write replaces
                // that value with LabelingPos.
                CurrentRow.Cells[21].Value = dlg.LabelingPos;
                //Prepare Source/Target entsprechend der Heatshrink-Seite übernehmen
                CurrentRow.Cells[45].Value = dlg.TbWireStrippingLengthTarget;
                // Cells 45 to 48 are saved as Col46 to Col49. They are the target stripping
                // length, target crimp length, source dimension and target dimension that
                // OpenThisFile fills from defaults and that CheckList inspects (cells 47 and 48).
                CurrentRow.Cells[46].Value = dlg.TbWireCrimpLengthTarget;
                CurrentRow.Cells[47].Value = dlg.TbDimensionSource;
                CurrentRow.Cells[48].Value = dlg.TbDimensionTarget;
            }
            catch { }
        }

        /// <summary>
        /// Edits only when exactly one real row is selected; the placeholder row for new entries is
        /// excluded. The dialog receives the grid and current row, and LoadData2Dlg preloads it
        /// using the mm/inch unit setting.
        /// </summary>
        private void BtnReplace_Click(object sender, EventArgs e)
        {
            if (dataGridView.CurrentRow != null && !dataGridView.CurrentRow.IsNewRow && dataGridView.SelectedRows.Count == 1)
            {
                FormEdit dlg = new FormEdit(Settings, dataGridView, dataGridView.CurrentRow);
                LoadData2Dlg(dlg, dataGridView, dataGridView.CurrentRow, Settings.Einheitmm, false);
                dlg.ShowDialog();
                
                // Any result other than Cancel counts as a change, so the user is asked before the
                // project is discarded or replaced.
                if (dlg.DialogResult != DialogResult.Cancel)
                {
                    _bProjectChanged = true;
                }
            }
        }

        /// <summary>
        /// Fills the row clipboard from the current selection and replaces anything copied before.
        /// </summary>
        private void CopySelectedRows()
        {
            _dataGridViewRowsCopy.Clear();
            foreach (DataGridViewRow rowSelected in dataGridView.SelectedRows)
            {
                // Cloning a row gives its cells but not their values, so the loop below copies
                // each value by position.
                DataGridViewRow rowCopy = (DataGridViewRow)rowSelected.Clone();
                int i = 0;
                foreach (DataGridViewCell cell in rowSelected.Cells)
                {
                    rowCopy.Cells[i++].Value = cell.Value;
                }
                _dataGridViewRowsCopy.Add(rowCopy);
            }
        }
        /// <summary>
        /// Inserts the copied rows directly after the current row, each one after the previous. For
        /// example, with the current row at index 4 and two copied rows, they land at 5 and 6 in
        /// clipboard order. There must be a current row whenever the clipboard is not empty.
        /// </summary>
        private void PasteSelectedRows()
        {
            if (_dataGridViewRowsCopy.Count > 0)
            {
                int iIndex = dataGridView.CurrentRow.Index;
                foreach (DataGridViewRow rowCopy in _dataGridViewRowsCopy)
                {
                    dataGridView.Rows.Insert(++iIndex, rowCopy) ;
                }
            }
            // Emptying the clipboard after a paste means each copied row object is inserted only
            // once.
            _dataGridViewRowsCopy.Clear();
        }
        /// <summary>
        /// Asks with a singular or plural message, then removes the selected rows, skipping the
        /// placeholder new row.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                string sMessage = WPC.Properties.Resources.Möchten_Sie_wirklich_den_Leite;
                if (dataGridView.SelectedRows.Count > 1) sMessage = WPC.Properties.Resources.Wollen_Sie_wirklich_die_markie;
                if (MessageBox.Show(this, sMessage, ToolName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Walks the selection from its end, because each Remove drops the row from
                    // SelectedRows and shifts the later indices.
                    for (int i=dataGridView.SelectedRows.Count-1; i>=0;i--)
                    {
                        DataGridViewRow row = dataGridView.SelectedRows[i];
                        if(!row.IsNewRow)
                        {
                            dataGridView.Rows.Remove(row);
                            _bProjectChanged = true;
                        }
                    }
                } 
            }
        }

        /// <summary>
        /// A double click on the placeholder row adds a new wire; on any other row it edits that
        /// row.
        /// </summary>
        private void DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentRow != null && dataGridView.CurrentRow.IsNewRow)
            {
                BtnAdd_Click(sender, e);
            }
            else if (dataGridView.CurrentRow != null)
            {
                BtnReplace_Click(sender, e);
            }
        }
        
        private void RbbNew_Click(object sender, EventArgs e)
        {
            New();
        }
        /// <summary>
        /// Resets the form to an empty project and returns false when the user keeps the current
        /// one. The undo buffer is cleared before asking, so it is lost even if the user declines.
        /// Count &gt; 1 means there is at least one row besides the placeholder. Without unsaved
        /// changes the rows are cleared without a prompt. The user filter goes back to index 0 in
        /// every case.
        /// </summary>
        private bool New()
        {
            dataGridView.DelUndoBuffer();
            bool bContinue = true;
            if (dataGridView.Rows.Count > 1)
            {
                if (_bProjectChanged)
                {
                    bContinue = MessageBox.Show(WPC.Properties.Resources.Möchten_wirklich_Sie_die_Verar, ToolName, MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
                if (bContinue)
                {
                    dataGridView.Rows.Clear();
                    _bProjectChanged = false;
                }
            }
            if (bContinue)
            {
                txtBProjectName.Text = "";
                txtBPdfFile.Text = "";
            }
            cmbUserFilter.SelectedIndex = 0;
            return bContinue;
        }

        /// <summary>
        /// With only the placeholder row, the file dialog opens straight away. Otherwise the prompt
        /// appears only for unsaved changes, and the rows are cleared before the file dialog shows,
        /// so cancelling that dialog still leaves the grid empty.
        /// </summary>
        private void RbbOpen_Click(object sender, EventArgs e)
        {
            if (dataGridView.Rows.Count == 1 && dataGridView.Rows[0].IsNewRow)
            {
                OpenFile();
            }
            else
            {
                bool bContinue = true;
                if (_bProjectChanged)
                {
                    bContinue = MessageBox.Show(WPC.Properties.Resources.Möchtest_Sie_Ihre_änderungen_v, ToolName, MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
                if (bContinue)
                {
                    dataGridView.Rows.Clear();
                    OpenFile();
                }
            }
        }

        /// <summary>
        /// Loads a project archive into the grid, which the callers have already emptied. A path
        /// that does not exist does nothing. Rows are appended to the grid as they are read.
        /// </summary>
        private void OpenThisFile(string sFileToOpen)
        {
            if (File.Exists(sFileToOpen))
            {
                dataGridView.DelUndoBuffer();
                string tempDirectory = "";
                // Each load unzips into its own randomly named folder under the system temp path,
                // so file names from different loads cannot clash.
                CreateTempPath(ref tempDirectory);
                string filename = Path.GetFileName(sFileToOpen);
                // The XML is expected inside the archive under the archive's own file name,
                // matching what SaveProject2File writes.
                if (UnZipFile(tempDirectory, sFileToOpen))
                {
                    try
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // With no resolver, external DTDs and entities referenced by the file are
                        // not fetched while it is parsed.
                        xmlDoc.XmlResolver = null;
                        xmlDoc.Load(tempDirectory + "\\" + filename);
                        // The first node must be an element named WPC. Any other document loads no
                        // rows and shows no error.
                        XmlNode rootNode = xmlDoc.FirstChild;
                        if (rootNode != null && rootNode.Name == "WPC")
                        {
                            // ProjectName is required; a missing attribute throws and ends in the
                            // read error message below. Single quotes are turned into double
                            // quotes for display.
                            string sProjectName = rootNode.Attributes["ProjectName"].InnerText;
                            txtBProjectName.Text = sProjectName.Replace("'", "\"");

                            sProjectName = "";
                            // pdfFile is optional and leaves the field empty when absent.
                            if(rootNode.Attributes["pdfFile"] != null)
                            {
                                sProjectName = rootNode.Attributes["pdfFile"].InnerText;
                            }
                            txtBPdfFile.Text = sProjectName.Replace("'", "\"");
                            // The filter is set to 0 first, so a missing attribute, a non-numeric
                            // value or an index outside the combo's items leaves it at 0. The
                            // empty catch hides the last two cases.
                            cmbUserFilter.SelectedIndex = 0;
                            try
                            {
                                sProjectName = rootNode.Attributes["UserFilter"]?.InnerText;
                                if (!string.IsNullOrEmpty(sProjectName))
                                {
                                    cmbUserFilter.SelectedIndex = Convert.ToInt32(sProjectName);
                                }
                            }
                            catch (Exception)
                            {
                            }
                             

                            // Each child element of the root is one wire row, whatever its name.
                            // Col01 to Col28 are looked up by the names in _mapMerkmalCol and are
                            // required. One missing attribute throws and aborts the load, but rows
                            // already added stay in the grid.
                            foreach (XmlNode xmlNode in rootNode.ChildNodes)
                            {
                                string Col01 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VFunktionaleZuordnungQ]].InnerText;
                                string Col02 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VAnlageQ]].InnerText;
                                string Col03 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VAustellungsOrtQ]].InnerText;
                                string Col04 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VEinbauOrtQ]].InnerText;
                                string Col05 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VBMKQ]].InnerText;
                                string Col06 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VUntergeornetesBMKQ]].InnerText;
                                string Col07 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VKabelLaenge]].InnerText;
                                string Col08 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VAnzahlKabel]].InnerText;
                                string Col09 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VKabelQuerschnitt]].InnerText;  
                                // Files may store the cross-section with a comma decimal; the grid
                                // keeps dot decimals.
                                Col09 = Col09.Replace(",", ".");
                                string Col10 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VKabelfarbe]].InnerText; 
                                string Col11 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VNameAnschlussQ]].InnerText; 
                                string Col12 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VBeschriftungQ]].InnerText; 

                                
                                string Col13 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VFunktionaleZuordnungZ]].InnerText; 
                                string Col14 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VAnlageZ]].InnerText; 
                                string Col15 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VAustellungsOrtZ]].InnerText;
                                string Col16 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VEinbauOrtZ]].InnerText;
                                string Col17 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VBMKZ]].InnerText; 
                                string Col18 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VUntergeornetesBMKZ]].InnerText; 
                                string Col19 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VNameAnschlussZ]].InnerText; 
                                string Col20 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VBeschriftungZ]].InnerText;

                                string Col21 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VMarkerTyp]].InnerText; 
                                string Col22 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VBeschriftungsPos]].InnerText; 
                                string Col23 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VAnzahlMarker]].InnerText; 
                                string Col24 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VAbisolierLaenge]].InnerText; 
                                string Col25 = xmlNode.Attributes[_mapMerkmalCol[Merkmale.VLeiterEndBearbeitung_Quelle]].InnerText; 
                                string Col26= xmlNode.Attributes[_mapMerkmalCol[Merkmale.VLeiterEndBearbeitung_Ziel]].InnerText; 
                                string Col27= xmlNode.Attributes[_mapMerkmalCol[Merkmale.VFarbAderendHuelse]].InnerText; 
                                string Col28= xmlNode.Attributes[_mapMerkmalCol[Merkmale.VCrimpLaenge]].InnerText; 
                                // AWG and inch length are recomputed from the cross-section and
                                // the mm length rather than read from the file's Col29 and Col30.
                                string Col29 = Glob.Mm2Awg(Col09);
                                string Col30 = Glob.Mm2Zoll(Col07);
                                // Target-Quell-Abisolier-Länge
                                if (Col24 == "")
                                    Col24 = "0";
                                // Empty source stripping length, ferrule colour and source crimp
                                // length are stored as "0".
                                if (Col27 == "")
                                    Col27 = "0";
                                if (Col28 == "")
                                    Col28 = "0";

                                // Col31 to Col49 are optional. An absent attribute gives "",
                                // except Col33, which gives a single space, and Col34, which gives
                                // "1".
                                string Col31 = "";
                                if (xmlNode.Attributes["Col31"] != null)
                                {
                                    Col31 = xmlNode.Attributes["Col31"].InnerText;
                                }
                                string Col32 = "";
                                if (xmlNode.Attributes["Col32"] != null)
                                {
                                    Col32 = xmlNode.Attributes["Col32"].InnerText;
                                }
                                string Col33 = " ";
                                if (xmlNode.Attributes["Col33"] != null)
                                {
                                    Col33 = xmlNode.Attributes["Col33"].InnerText;
                                }
                                string Col34 = "1";
                                if (xmlNode.Attributes["Col34"] != null)
                                {
                                    Col34 = xmlNode.Attributes["Col34"].InnerText;
                                }
                                string Col35 = "";
                                if (xmlNode.Attributes["Col35"] != null)
                                {
                                    Col35 = xmlNode.Attributes["Col35"].InnerText;
                                }
                                string Col36 = "";
                                if (xmlNode.Attributes["Col36"] != null)
                                {
                                    Col36 = xmlNode.Attributes["Col36"].InnerText;
                                }
                                string Col37 = "";
                                if (xmlNode.Attributes["Col37"] != null)
                                {
                                    Col37 = xmlNode.Attributes["Col37"].InnerText;
                                }
                                string Col38 = "";
                                if (xmlNode.Attributes["Col38"] != null)
                                {
                                    Col38 = xmlNode.Attributes["Col38"].InnerText;
                                }
                                string Col39 = "";
                                if (xmlNode.Attributes["Col39"] != null)
                                {
                                    Col39 = xmlNode.Attributes["Col39"].InnerText;
                                }
                                string Col40 = "";
                                if (xmlNode.Attributes["Col40"] != null)
                                {
                                    Col40 = xmlNode.Attributes["Col40"].InnerText;
                                }
                                string Col41 = "";
                                if (xmlNode.Attributes["Col41"] != null)
                                {
                                    Col41 = xmlNode.Attributes["Col41"].InnerText;
                                }
                                string Col42 = "";
                                if (xmlNode.Attributes["Col42"] != null)
                                {
                                    Col42 = xmlNode.Attributes["Col42"].InnerText;
                                }
                                string Col43 = "";
                                if (xmlNode.Attributes["Col43"] != null)
                                {
                                    Col43 = xmlNode.Attributes["Col43"].InnerText;
                                }
                                string Col44 = "";
                                if (xmlNode.Attributes["Col44"] != null)
                                {
                                    Col44 = xmlNode.Attributes["Col44"].InnerText;
                                }
                                string Col45 = "";
                                if (xmlNode.Attributes["Col45"] != null)
                                {
                                    Col45 = xmlNode.Attributes["Col45"].InnerText;
                                }
                                string Col46 = "";
                                if (xmlNode.Attributes["Col46"] != null)
                                {
                                    Col46 = xmlNode.Attributes["Col46"].InnerText;
                                }
                                string Col47 = "";
                                if (xmlNode.Attributes["Col47"] != null)
                                {
                                    Col47 = xmlNode.Attributes["Col47"].InnerText;
                                }
                                string Col48 = "";
                                if (xmlNode.Attributes["Col48"] != null)
                                {
                                    Col48 = xmlNode.Attributes["Col48"].InnerText;
                                }
                                string Col49= "";
                                if (xmlNode.Attributes["Col49"] != null)
                                {
                                    Col49 = xmlNode.Attributes["Col49"].InnerText;
                                }

                                // The wire-end treatments in Col25 and Col26 are integer values of
                                // FormEdit.eCategories, and their names ("none", "Stripping" or
                                // others) select the fill rules below. A non-numeric value throws
                                // and ends in the read error message.
                                string sTreatmentSource = Enum.GetName(typeof(FormEdit.eCategories), Int32.Parse(Col25));
                                string sTreatmentTarget = Enum.GetName(typeof(FormEdit.eCategories), Int32.Parse(Col26));


                                // The manager returns the candidate setting elements for this
                                // cross-section and treatment; one list is built for the source
                                // end and one for the target end.
                                List<XElement> nodesSource = _wireCrossSectionManager.GetDefaultNodesForTreatment(Col09, sTreatmentSource);
                                List<XElement> nodesTarget = _wireCrossSectionManager.GetDefaultNodesForTreatment(Col09, sTreatmentTarget);
                                                                
                                // For the source end, the first element whose default attribute is
                                // "0" or "2" is used. The target lookup below accepts "1" or "2",
                                // so a "2" element serves both ends. When no element qualifies,
                                // that end keeps its values as read.
                                XElement defaultNode = nodesSource.FirstOrDefault(element => element.Attribute("default")?.Value == "0" ||
                                element.Attribute("default")?.Value == "2");
                                if (defaultNode != null)
                                {
                                    // Each rule writes only into a column that is still empty.
                                    // "none" zeroes the lengths and dimension. "Stripping" takes
                                    // the element's text as the stripping length. Any other
                                    // treatment takes the text as a dimension if the element name
                                    // contains "Dimensions", otherwise as the stripping length.
                                    // The parent's value attribute then goes into the stripping
                                    // length when the parent name contains "Abisolierlaenge",
                                    // otherwise into the crimp length. Spaces are removed from the
                                    // values.
                                    switch (sTreatmentSource)
                                    {
                                        case "none":
                                            {
                                                if (Col24 == "")
                                                    Col24 = "0";
                                                if (Col28 == "")
                                                    Col28 = "0";
                                                if (Col48 == "")
                                                    Col48 = "0";
                                            }
                                            break;
                                        case "Stripping":
                                            {
                                                //Abisolierlänge Source
                                                if (Col24 == "")
                                                    Col24 = defaultNode.Value.Replace(" ", "");
                                                if (Col28 == "")
                                                    Col28 = "0";
                                                if (Col48 == "")
                                                    Col48 = "0";
                                            }
                                            break;
                                        default:
                                            {
                                                if (defaultNode.Name.ToString().Contains("Dimensions"))
                                                {
                                                    //Dimension setzen
                                                    if (Col48 == "")
                                                        Col48 = defaultNode.Value.Replace(" ", "");
                                                }
                                                else
                                                {
                                                    //Crimp setzen
                                                    if (Col24 == "")
                                                        Col24 = defaultNode.Value.Replace(" ", "");
                                                    if (Col48 == "")
                                                        Col48 = "0";
                                                }

                                                //Heat Shrink falls notwendig
                                                string sParentName = defaultNode.Parent?.Name?.ToString().Replace(" ", "");
                                                // The element must have a parent with a value
                                                // attribute; otherwise this throws and the whole
                                                // load ends in the read error message.
                                                string sParentValue = defaultNode.Parent.Attribute("value").Value.Replace(" ", "");
                                                if (sParentName.Contains("Abisolierlaenge"))
                                                {
                                                    if (Col24 == "")
                                                        Col24 = sParentValue;
                                                }
                                                else
                                                {
                                                    if (Col28 == "")
                                                        Col28 = sParentValue;
                                                }
                                            }
                                            break;
                                    }
                                }

                                XElement defaultNodeTarget = nodesTarget.FirstOrDefault(element => 
                                element.Attribute("default")?.Value == "1" ||
                                element.Attribute("default")?.Value == "2");
                                if (defaultNodeTarget != null) 
                                {
                                    // Same rules as the source end, applied to the target columns:
                                    // Col46 target stripping length, Col47 target crimp length and
                                    // Col49 target dimension. For example, with treatment
                                    // "Stripping" and a default element text of "8", an empty
                                    // Col46 becomes "8".
                                    switch (sTreatmentTarget)
                                    {
                                        case "none":
                                            {
                                                if (Col46 == "")
                                                    Col46 = "0";
                                                if (Col47 == "")
                                                    Col47 = "0";
                                                if (Col49 == "")
                                                    Col49 = "0";
                                            }
                                            break;
                                        case "Stripping":
                                            {
                                                //Abisolierlänge Target
                                                if (Col46 == "")
                                                    Col46 = defaultNodeTarget.Value.Replace(" ", "");
                                                if (Col47 == "")
                                                    Col47 = "0";
                                                if (Col49 == "")
                                                    Col49 = "0";
                                            }
                                            break;
                                        default:
                                            {
                                                // In the crimp branch below, the element text is
                                                // copied into Col46 without removing spaces, unlike
                                                // the other assignments.
                                                if (defaultNodeTarget.Name.ToString().Contains("Dimensions"))
                                                {
                                                    //Dimension setzen
                                                    if (Col49 == "")
                                                        Col49 = defaultNodeTarget.Value.Replace(" ", "");
                                                }
                                                else
                                                {
                                                    //Crimp setzen
                                                    if (Col46 == "")
                                                        Col46 = defaultNodeTarget.Value;
                                                    if (Col49 == "")
                                                        Col49 = "0";
                                                }

                                                //Heat Shrink falls notwendig
                                                string sParentName = defaultNodeTarget.Parent?.Name?.ToString().Replace(" ","");
                                                // Same requirement as on the source side: a parent
                                                // with a value attribute must exist or the load
                                                // aborts.
                                                string sParentValue = defaultNodeTarget.Parent.Attribute("value").Value.Replace(" ", "");
                                                if (sParentName.Contains("Abisolierlaenge"))
                                                {
                                                    if (Col46 == "")
                                                        Col46 = sParentValue;
                                                }
                                                else
                                                {
                                                    if (Col47 == "")
                                                        Col47 = sParentValue;
                                                }
                                            }
                                            break;
                                    }
                                }

                                // The 49 values are passed in column order, so Col n lands in cell
                                // n-1. This is the same mapping SaveProject2XmlDocument uses when
                                // it writes the attributes.
                                dataGridView.Rows.Add(Col01, Col02, Col03, Col04, Col05, Col06, Col07, Col08, Col09,
                                    Col10, Col11, Col12, Col13, Col14, Col15, Col16, Col17, Col18, Col19, Col20, Col21, Col22, Col23, Col24,
                                    Col25, Col26, Col27, Col28, Col29, Col30, Col31, Col32, Col33, Col34, Col35, Col36,
                                    Col37, Col38, Col39, Col40, Col41, Col42, Col43, Col44, Col45, Col46, Col47, Col48, Col49);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any parse or lookup failure shows the read error and returns without
                        // adding an undo snapshot. The finally block still removes the temp
                        // folder.
                        MessageBox.Show(WPC.Properties.Resources.Fehler_beim_Lesen_der_Datei, "xmlError", MessageBoxButtons.OK);
                        return;
                    }
                    finally
                    {
                        Directory.Delete(tempDirectory, true);
                    }
                }
                else
                    MessageBox.Show(WPC.Properties.Resources.Fehler_beim_Lesen_der_Datei, "xmlError", MessageBoxButtons.OK);
                // Records the loaded grid as the first undo state, since the buffer was cleared
                // before loading.
                dataGridView.Add2UndoBuffer();
            }
        }

        /// <summary>
        /// Only .wpc files are offered, and OpenThisFile runs only when the dialog is confirmed.
        /// </summary>
        private void OpenFile()
        {
            openFileDialogWPC.Filter = "WPC files (*.wpc)|*.wpc";
            if(openFileDialogWPC.ShowDialog() == DialogResult.OK)
            {
                OpenThisFile(openFileDialogWPC.FileName);
            }
        }

        /// <summary>
        /// Validates the rows before saving: a hard error from CheckList stops here, and each
        /// warning (missing length, crimp that must be done by hand) lets the user cancel. The save
        /// dialog opens only when the grid has a real row. A cancelled dialog leaves bOk true, so
        /// no error is shown. Any exception, including ones from zipping, is shown with its full
        /// text.
        /// </summary>
        private void RbbSave_Click(object sender, EventArgs e)
        {
            try
            {
                string sErrorTxt = "";
                bool bSelbevioCrimp = false;
                bool bNoWireLength = false;
                if (!CheckList(ref bSelbevioCrimp, ref bNoWireLength, ref sErrorTxt))
                {
                    MessageBox.Show(sErrorTxt, "WPC", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (bNoWireLength)
                {
                    if(MessageBox.Show(WPC.Properties.Resources.Das_Projekt_enthält_mindestens, "WPC", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    {
                        return;
                    }
                }
                if (bSelbevioCrimp)
                {
                    if (MessageBox.Show(WPC.Properties.Resources.Das_Projekt_enthält_mindestens0, "WPC", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                    {
                        return;
                    }
                }
                
                bool bOk = true;
                if (dataGridView.Rows.Count > 1)
                {
                    if (saveFileDialogWPC.ShowDialog() == DialogResult.OK)
                    {
                        bOk = SaveProject2File(saveFileDialogWPC.FileName);
                    }
                    if(!bOk)
                        MessageBox.Show(WPC.Properties.Resources.Fehler_beim_Speichern_der_Date);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Builds the project XML from the form. The WPC root carries Version, ProjectName,
        /// pdfFile, the file's contents as pdfData when that file exists, and UserFilter. Appending
        /// the root again moves the same node, so the document keeps a single root element.
        /// </summary>
        public XmlDocument SaveProject2XmlDocument()
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlNode rootNode = xmlDoc.CreateElement("WPC");
            XmlAttribute xmlAttrib = xmlDoc.CreateAttribute("Version");
            xmlAttrib.InnerText = "1.0";
            rootNode.Attributes.Append(xmlAttrib);
            xmlDoc.AppendChild(rootNode);

            xmlAttrib = xmlDoc.CreateAttribute("ProjectName");
            xmlAttrib.InnerText = txtBProjectName.Text;
            rootNode.Attributes.Append(xmlAttrib);

            xmlAttrib = xmlDoc.CreateAttribute("pdfFile");
            xmlAttrib.InnerText = txtBPdfFile.Text;
            rootNode.Attributes.Append(xmlAttrib);

            string pdfData = "";
            if(File.Exists(txtBPdfFile.Text))
            {
                // BinaryFile2String turns the PDF's bytes into text so they fit in an attribute;
                // OpenThisFile does not read pdfData back.
                Glob.BinaryFile2String(txtBPdfFile.Text, ref pdfData);
                xmlAttrib = xmlDoc.CreateAttribute("pdfData");
                xmlAttrib.InnerText = pdfData;
                rootNode.Attributes.Append(xmlAttrib);
            }

            xmlDoc.AppendChild(rootNode);

            xmlAttrib = xmlDoc.CreateAttribute("UserFilter");
            xmlAttrib.InnerText = cmbUserFilter.SelectedIndex.ToString();
            rootNode.Attributes.Append(xmlAttrib);
            xmlDoc.AppendChild(rootNode);

            // iDataSetIndex counts every real row, including all-blank rows that are then left
            // out, so element names can skip numbers. For example, with rows 1 and 3 filled and
            // row 2 blank, the file holds Row1 and Row3; the loader ignores the names. Every cell
            // is written as Col1, Col2 and so on, even when it is empty. A value made only of
            // spaces counts as blank.
            int iDataSetIndex = 0;
            foreach (DataGridViewRow dataRow in dataGridView.Rows)
            {
                if (!dataRow.IsNewRow)
                {
                    int iCols = 0;
                    iDataSetIndex++;

                    bool bOnlyEmptyCells = true;
                    XmlNode xmlWireNode = xmlDoc.CreateElement("Row" + iDataSetIndex.ToString());
                    foreach (DataGridViewCell cell in dataRow.Cells)
                    {
                        iCols++;
                        xmlAttrib = xmlDoc.CreateAttribute("Col" + iCols.ToString());
                        string sValue = "";
                        if (cell.Value != null)
                        {
                            sValue = cell.Value.ToString();
                        }
                        if (sValue.Trim() != "")
                        {
                            bOnlyEmptyCells = false;
                        }
                        xmlAttrib.InnerText = sValue;
                        xmlWireNode.Attributes.Append(xmlAttrib);
                    }
                    if (!bOnlyEmptyCells)
                    {
                        rootNode.AppendChild(xmlWireNode);
                    }
                }
            }
            return xmlDoc;
        }

        /// <summary>
        /// Writes the XML into a fresh temp folder under the chosen file's name, then zips that
        /// folder into the chosen path. The existing target is deleted first because creating the
        /// zip fails when the destination file already exists. The temp folder is removed only
        /// after a successful zip. The changed flag is cleared once the temp folder exists.
        /// Exceptions reach RbbSave_Click.
        /// </summary>
        private bool SaveProject2File(string FileName)
        {
            bool bOk = true;
            XmlDocument xmlDoc = SaveProject2XmlDocument();

            string tempDirectory = "";
            bOk = CreateTempPath(ref tempDirectory);
            if (bOk)
            {
                string filename = Path.GetFileName(FileName);
                xmlDoc.Save(tempDirectory + "\\" + filename);
                File.Delete(FileName);
                bOk = DoZipFile(tempDirectory, FileName);
                if (bOk)
                {
                    Directory.Delete(tempDirectory, true);
                }
                _bProjectChanged = false;
            }
            return bOk;
        }
      
        /// <summary>
        /// Always returns true; a failure to create the folder throws instead.
        /// </summary>
        private bool CreateTempPath(ref string tempDirectory)
        {
            tempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(tempDirectory);
            return true;
        }
        /// <summary>
        /// Zips the folder's contents without the folder itself, so the XML sits at the archive
        /// root where UnZipFile and OpenThisFile expect it. Returns true or throws.
        /// </summary>
        private bool DoZipFile(string TempDir, string FileName)
        {
            ZipFile.CreateFromDirectory(TempDir, FileName);
            return true;
        }
        private bool UnZipFile(string TempDir, string sZipFileName)
        {
            try
            {
                // Any extraction failure turns into false, so the caller skips parsing and shows
                // the read error.
                ZipFile.ExtractToDirectory(sZipFileName, TempDir);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Checks each row except the last, which is taken to be the placeholder row. Each checked
        /// row is also selected. A non-numeric length (cell 6) is set to "0" and raises the warning
        /// flag. A non-numeric wire count (cell 7) or cross-section (cell 8) stops at once with the
        /// error text filled in. A cell that is not a string fails these parses, because "as
        /// string" yields null.
        /// </summary>
        private bool CheckList(ref bool bSelbevioCrimp, ref bool bNoWireLength, ref string sErrorTxt)
        {
            bool bOk = true;
            for (int i = 0; i < dataGridView.Rows.Count - 1; i++)
            {
                double dParseToVal;
                DataGridViewRow dataRow = dataGridView.Rows[i];
                dataRow.Selected = true;
                //Länge
                bOk = double.TryParse(dataRow.Cells[6].Value as string, out dParseToVal);
                if(!bOk)
                {
                    dataRow.Cells[6].Value = "0";
                    bNoWireLength = true;
                }
                //Pflichtmerkmal: Anzahl Leiter
                bOk = double.TryParse(dataRow.Cells[7].Value as string, out dParseToVal);
                if (!bOk)
                {
                    sErrorTxt = WPC.Properties.Resources.Pflicht_Merkmal_Anzahlleiter_i;
                    return bOk;
                }
                //Pflichtmerkmal: Leiterquerschnitt Selbevio
                string sWireCrossSection = dataRow.Cells[8].Value as string;
                sWireCrossSection = sWireCrossSection.Replace(',', '.');
                // The cross-section must parse with the invariant culture, and only the listed
                // spellings of 0.5, 0.75, 1, 1.5 and 2.5 pass without the crimp warning. The test
                // compares text, so "4" raises the flag and so does "1.500", although it equals
                // 1.5.
                bOk = double.TryParse(sWireCrossSection, NumberStyles.Number, CultureInfo.InvariantCulture, out dParseToVal);
                if (!bOk)
                {
                    sErrorTxt = WPC.Properties.Resources.Pflicht_Merkmal_Leiterquerschn;
                    return bOk;
                }
                else if (sWireCrossSection != "0.5" && sWireCrossSection != "0.50" && sWireCrossSection != "0.75" && 
                    sWireCrossSection != "1.00" && sWireCrossSection != "1.0" && sWireCrossSection != "1"  && sWireCrossSection != "1.50" && 
                    sWireCrossSection != "1.5" && sWireCrossSection != "2.5" && sWireCrossSection != "2.50") //Hinweis bei allen ind der Liste wo Crimp muss von Hand gemacht werden nimmt nicht die anderen an.
                {
                    bSelbevioCrimp = true;
                }
                
                // Any non-empty source or target dimension (cells 47 and 48) also raises the crimp
                // warning. A null cell does too, since null is not equal to "".
                if (dataRow.Cells[47].Value as string != "" || dataRow.Cells[48].Value as string != "")
                {
                    bSelbevioCrimp = true;
                }

            }
            // Reaching this line means every checked parse succeeded, or there were no rows to
            // check, so the result is true.
            return bOk;
        }
        /// <summary>
        /// Centres the progress panel in the client area and resets the bar. Clearing the anchors
        /// lets the panel keep its relative position when the form is resized.
        /// </summary>
        private void ShowPanel()
        {
            pnlProcessView.Location = new Point(ClientSize.Width / 2 - pnlProcessView.Size.Width / 2, ClientSize.Height / 2 - pnlProcessView.Size.Height / 2);
            pnlProcessView.Anchor = AnchorStyles.None;
            progressBar1.Value = 0;
            pnlProcessView.Visible = true;
        }
        /// <summary>
        /// Importing replaces the project. When rows exist, New() asks about unsaved changes, and
        /// declining cancels the import before the file dialog opens.
        /// </summary>
        private void RbnBtnEplanImport_Click(object sender, EventArgs e)
        {
            if (dataGridView.Rows.Count > 1 && !New())
            {
                return;
            }
            if(openFileDialogEPLAN.ShowDialog() == DialogResult.OK)
            {
                string sFileName = openFileDialogEPLAN.FileName;
                ShowPanel();
                ImportEplanFile(sFileName, false);
            }
        }
    }
}
