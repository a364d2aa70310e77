/*
 * Shows the end-treatment rule XML as a tree and lets the user mark leaf entries as source, target
 * or combined defaults through a context menu. When the form is shown, LoadXmlIntoTreeView reads
 * the custom rules file if it exists and the base file otherwise. AddNode then builds one TreeNode
 * per element, records each pair in _mapXtoTreeNode, and files every element carrying a default
 * attribute in _treatmentDefaults under its cross-section and treatment. MarkSelectedNodes colours
 * those entries. Each set or remove action checks and updates _treatmentDefaults, changes the
 * default attribute and saves the whole document to the custom file; Reset copies the base file
 * over it and rebuilds everything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using WPC.Common;

namespace WPC
{
    public partial class FormEndTreatmentEditor : Form
    {
        #region Fields

        /// <summary>
        /// Owner list dialog, handed on unchanged to the send dialog in BtnSend_clicked.
        /// </summary>
        private FormDiviceList _formDeviceListdlg;
        /// <summary>
        /// Tree nodes currently marked as source ("0") or combined ("2"); filled only by the click
        /// handlers, not from the loaded file, and emptied per node by RemoveStandard_Click.
        /// </summary>
        List<TreeNode> _standartNodesSource = new List<TreeNode>();
        /// <summary>
        /// Tree nodes currently marked as target ("1") or combined ("2"); kept the same way as the
        /// source list.
        /// </summary>
        List<TreeNode> _standartNodesTarget = new List<TreeNode>();
        /// <summary>
        /// Base rules file; recomputed from _gsPathPublic on every access, read when no custom file
        /// exists and copied over the custom file by a reset.
        /// </summary>
        private string _filePath => _gsPathPublic + @"\Data\rules_end-treatment_v3xml.xml";
        /// <summary>
        /// Custom rules file; when present it wins over the base file on load, and every default
        /// change saves the whole document here.
        /// </summary>
        private string _filePath_custom => _gsPathPublic + @"\Data\rules_end-treatment_v3xml_custom.xml";
        /// <summary>
        /// Document shown in the tree; stays null until the first successful load, which
        /// BtnSend_clicked relies on.
        /// </summary>
        private XDocument _xDocument;
        private Dictionary<XNode, List<XNode>> _crossSectionsDefaults = new Dictionary<XNode, List<XNode>>();
        /// <summary>
        /// Links each XElement to the TreeNode built for it; XNode does not override Equals, so
        /// keys compare by reference and only the exact loaded element finds its node. Add throws
        /// on a repeated key, so the map must be cleared before the tree is loaded again.
        /// </summary>
        private Dictionary<XNode, TreeNode> _mapXtoTreeNode = new Dictionary<XNode, TreeNode>();

        /// <summary>
        /// GetEnvironmentVariable returns null for an unset variable, and concatenating null gives
        /// just "\WPC", so all paths would then hang off the current drive root.
        /// </summary>
        private string _gsPathPublic = Environment.GetEnvironmentVariable("public") + "\\WPC";

        /// <summary>
        /// Settings object passed through to the send dialog.
        /// </summary>
        SettingsWPFTool _settings;
        /// <summary>
        /// Elements with a default attribute, grouped by (cross-section element, name of the
        /// treatment element directly under Conductor_End-Treatment); CheckDefaults uses one group
        /// to decide whether a new default may be added.
        /// </summary>
        private Dictionary<(XNode, string), List<XNode>> _treatmentDefaults = new Dictionary<(XNode, string), List<XNode>>();
        /// <summary>
        /// Localized category labels indexed by (int)eCategories, so entry i must belong to enum
        /// member i.
        /// </summary>
        private string[] _sCategories = new string[] { Properties.Resources.none, Properties.Resources.stripping, Properties.Resources.AEH_Standard0, Properties.Resources.AEH_OKK0, Properties.Resources.AEH_twin0, Properties.Resources.Insulated_ring_lug0, Properties.Resources.Insulated_Fork_lug0, Properties.Resources.Insulated_pin_lug0, Properties.Resources.Insulated_flat_male_lug0, Properties.Resources.Insulated_flat_female_lug0 };

        /// <summary>
        /// Member names are compared against node texts in AddNode, and their order indexes
        /// _sCategories; renaming or reordering changes which label a node gets.
        /// </summary>
        public enum eCategories
        {
            none,
            Stripping,
            AEH_Standard,
            AEH_OKK,
            AEH_twin,
            Insulated_ring_lug,
            Insulated_Fork_lug,
            Insulated_pin_lug,
            Insulated_flat_male_lug,
            Insulated_flat_female_lug
        };

        /// <summary>
        /// Names are matched against node texts with underscores turned into spaces; the numeric
        /// value indexes _sCatLength.
        /// </summary>
        public enum eCatLength
        {
            Abisolierlaenge,
            Crimplaenge,
            Dimensions
        };

        /// <summary>
        /// Localized length labels in the same order as eCatLength.
        /// </summary>
        private string[] _sCatLength = new string[]
           {
            Properties.Resources.Abisolierlaenge,
            Properties.Resources.Crimplaenge,
            Properties.Resources.Dimension
           };

        #endregion Fields

        #region Methods

        /// <summary>
        /// Der Konstruktor stellt den Editor zur Anzeige bereit und lädt autoatisch alle voreingestellten Werte. 
        /// </summary>
        /// <param name="formDeviceListdlg"></param>
        /// <param name="settings"></param>
        public FormEndTreatmentEditor(FormDiviceList formDeviceListdlg, SettingsWPFTool settings)
        {
            // The designer code must run first because the handlers below and InitializeTreeView
            // use treeViewRules.
            InitializeComponent();
            treeViewRules.MouseDown += TreeViewRules_MouseDown;
            // Adds treeViewRules to Controls a second time; Windows Forms ignores adding a control
            // that is already in the collection.
            InitializeTreeView();
            _formDeviceListdlg = formDeviceListdlg;
            _settings = settings;

            // Loading waits for Shown, so any load error box appears over a visible form; the
            // order matters because MarkSelectedNodes reads the maps that LoadXmlIntoTreeView
            // fills.
            this.Shown += (sender, e) =>
            {
                LoadXmlIntoTreeView();
                MarkSelectedNodes();
            };
        }

        /// <summary>
        /// Initialisiert die TreeView-Komponente zur Anzeige der Abisolierung-Daten
        /// </summary>
        private void InitializeTreeView()
        {
            Controls.Add(treeViewRules);
        }

        /// <summary>
        /// Lädt da XML-Datei und setzt die Knoten in die Tree-View ein. 
        /// </summary>
        private void LoadXmlIntoTreeView()
        {
            // On failure only a message is shown; _xDocument keeps its previous value, which is
            // still null on the first load.
            try
            {
                XDocument xDoc;
                // A custom file left over from an earlier session takes precedence, so saved
                // defaults reappear on the next start.
                if (File.Exists(_filePath_custom))
                {
                    xDoc = XDocument.Load(_filePath_custom);
                }
                else
                {
                    xDoc = XDocument.Load(_filePath);
                }
                _xDocument = xDoc;

                // Only the visible nodes are cleared here; _mapXtoTreeNode and _treatmentDefaults
                // keep their entries unless the caller clears them, as BtnReset_clicked does.
                treeViewRules.Nodes.Clear();

              
                // The root element becomes the single top-level node, and the whole tree is built
                // recursively from it.
                AddNode(xDoc.Root, treeViewRules.Nodes);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Laden der XML-Datei: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the TreeNode for one element and its subtree; parentPath carries the Tag path of
        /// the enclosing elements.
        /// </summary>
        private void AddNode(XElement element, TreeNodeCollection nodes, string parentPath = "")
        {
            string currentTag = element.Name.LocalName;

            if (element.Attributes().Any())
            {
                // Attributes go into the path segment, so <Abisolierlaenge value="5" default="0">
                // becomes "Abisolierlaenge[value=5, default=0]". The Tag therefore reflects the
                // attributes as they were at load time, not later default changes.
                currentTag += "[" + string.Join(", ", element.Attributes().Select(a => $"{a.Name}={a.Value}")) + "]";
            }

            string fullTagPath = string.IsNullOrEmpty(parentPath) ? currentTag : parentPath + "/" + currentTag;

            var nodeText = element.Name.LocalName;
            var node = new TreeNode(nodeText);

            // Leaf example: value="5" gives "Abisolierlaenge (5)", a leaf with no value attribute
            // but text 7 gives "name (7)"; an inner element with value="x" gets square brackets
            // instead: "name [x]".
            if (!element.Elements().Any())
            {
                var valueAttribute = element.Attribute("value");
                if (valueAttribute != null)
                {
                    node.Text += $" ({valueAttribute.Value})";
                }
                else if (!string.IsNullOrEmpty(element.Value.Trim()))
                {
                    node.Text += $" ({element.Value.Trim()})";
                }
            }
            else
            {
                var valueAttribute = element.Attribute("value");
                if (valueAttribute != null)
                {
                    node.Text += $" [{valueAttribute.Value}]";
                }
            }

            node.Tag = fullTagPath;

            string sNewNodeText = "";
            foreach (eCategories ecat in (eCategories[])Enum.GetValues(typeof(eCategories)))
            {
                // Matches when the enum name contains the node text, not the reverse, so a short
                // node text such as "AEH" maps to the first member that contains it, AEH_Standard.
                // The index into _sCategories relies on that array listing its resources in the
                // same order as eCategories.
                if (ecat.ToString().Contains(node.Text))
                {
                    sNewNodeText = _sCategories[(int)ecat];
                    break;
                }
            }
            try
            {
                // Length labels are tried only when no category matched. Example: "Abisolierlaenge
                // (5)" contains "Abisolierlaenge", both regexes leave "Abisolierlaenge " with its
                // trailing space, and replacing that gives the localized label followed directly
                // by "(5)".
                if (sNewNodeText == string.Empty)
                {
                    foreach (eCatLength ecat in (eCatLength[])Enum.GetValues(typeof(eCatLength)))
                    {
                        if (node.Text.Replace("_", " ").Contains(ecat.ToString()))
                        {
                            string sEditNodetext;
                            // The square-bracket and round-bracket suffixes added above are
                            // stripped so only the bare name is swapped for the localized label,
                            // keeping the value part.
                            string pattern = @"\[.*?\]";
                            string pattern2 = @"\(.*?\)";
                            sEditNodetext = System.Text.RegularExpressions.Regex.Replace(node.Text.Replace("_", " "), pattern, string.Empty);
                            sEditNodetext = System.Text.RegularExpressions.Regex.Replace(sEditNodetext, pattern2, string.Empty);
                            sNewNodeText = node.Text.Replace("_", " ").Replace(sEditNodetext, _sCatLength[(int)ecat]);
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            // Without a localized match the node shows its raw text with underscores turned into
            // spaces.
            node.Text = sNewNodeText != string.Empty ? sNewNodeText : node.Text.Replace("_", " ");

            // Only elements that already carry a default attribute in the file are registered and
            // styled here; other nodes keep the default look.
            if (element.Attribute("default") != null)
            {
                var parent = element;
                // XElement.ToString serializes the whole subtree, so this stops at the first
                // ancestor-or-self whose XML contains that text anywhere, in its name, its
                // attributes or a descendant.
                while (parent != null && !parent.ToString().Contains("Wire-Cross-Section"))
                {
                    parent = parent.Parent;
                }
                var treatmentElement = element;
                // Climbs to the element directly below Conductor_End-Treatment; its name becomes
                // the treatment part of the key, so all defaults inside one treatment of one
                // cross-section share one list.
                while (treatmentElement.Parent.Name != "Conductor_End-Treatment")
                {
                    treatmentElement = treatmentElement.Parent;
                }
                string parentNodeName = treatmentElement.Name.ToString();

                if (parent != null && parentNodeName != null)
                {
                    var key = (parent, parentNodeName);

                    if (!_treatmentDefaults.TryGetValue(key, out var list))
                    {
                        list = new List<XNode>();
                        _treatmentDefaults[key] = list;
                    }
                    list.Add(element);
                    
                    // "2" gets gray and underlined here; MarkSelectedNodes later recolours it
                    // black on white.
                    if (element.Attribute("default").Value == "2")
                    {
                        node.BackColor = Color.Gray;
                        node.NodeFont = new Font(treeViewRules.Font, FontStyle.Underline);
                    }
                    else if (element.Attribute("default").Value == "0")
                    {
                        node.BackColor = Color.Gray;
                    }
                    else if (element.Attribute("default").Value == "1")
                    {
                        node.BackColor = Color.DarkGray;
                    }
                }
            }

            // Registered before the children are added, so a parent's entry always precedes its
            // descendants' in the map.
            _mapXtoTreeNode.Add(element, node);
            nodes.Add(node);

            foreach (var child in element.Elements())
            {
                AddNode(child, node.Nodes, fullTagPath);
            }
        }

        /// <summary>
        /// Sucht in der XML Datei das Element Wire-Cross-section das zum Element gehört zu dem der gegebene Knoten gehört.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private XNode GetCrossSectionXNode(XNode node)
        {
            var parent = node;
            while (!parent.ToString().Contains("Wire-Cross-Section"))
            {
                parent = parent.Parent;
            }
            return parent;
        }

        /// <summary>
        /// Holt den XNode zu einem gegebenen TreeNode aus der mapping-Tabelle.
        /// </summary>
        /// <param name="node">TreeNode</param>
        /// <returns></returns>
        private XNode GetXNodeByTreeNode(TreeNode node)
        {
            // Linear reverse lookup over every map entry; a TreeNode that is not in the map yields
            // the default pair, so the result is null.
            return _mapXtoTreeNode.FirstOrDefault(x => x.Value == node).Key;
        }

        /// <summary>
        /// Rechtsklick öffnet das Kontextmenü.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewRules_MouseDown(object sender, MouseEventArgs e)
        {
            // Left clicks pass through untouched; a right click first selects the node under the
            // cursor, because the menu handlers act on SelectedNode.
            if (e.Button == MouseButtons.Right)
            {
                TreeNode clickedNode = treeViewRules.GetNodeAt(e.X, e.Y);
                if (clickedNode != null)
                {
                    treeViewRules.SelectedNode = clickedNode;
                    // The menu opens only on leaves, so defaults can only be placed on elements
                    // without child elements.
                    if (clickedNode.Nodes.Count == 0)
                        contextMenuStripDefaults.Show(treeViewRules, e.Location);
                }
            }
        }

        /// <summary>
        /// Depth-first search on TreeNode.FullPath, which joins node texts with the tree's path
        /// separator, a backslash by default; the first match in pre-order wins, null if none.
        /// </summary>
        private TreeNode FindNodeByFullPath(TreeNodeCollection nodes, string fullPath)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.FullPath == fullPath)
                {
                    return node;
                }

                TreeNode result = FindNodeByFullPath(node.Nodes, fullPath);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Marks the selected leaf as source default "0" within its cross-section and treatment.
        /// </summary>
        private void SetAsStandardSource_Click(object sender, EventArgs e)
        {
            if (treeViewRules.SelectedNode != null)
            {
                // An already marked node is cleared first so it can be remarked; the removal reads
                // SelectedNode, not the argument. If CheckDefaults then refuses, that earlier
                // default stays removed.
                if (_standartNodesSource.Contains(treeViewRules.SelectedNode) || _standartNodesTarget.Contains(treeViewRules.SelectedNode) || ((XElement)GetXNodeByTreeNode(treeViewRules.SelectedNode)).Attribute("default") != null)
                {
                    RemoveStandard_Click(treeViewRules.SelectedNode, null);
                }
                XNode xElement = GetXNodeByTreeNode(treeViewRules.SelectedNode);

                XNode cnParentNearestCS = GetCrossSectionXNode(xElement);
                XNode parent1 = xElement;
                
                // Finds the treatment element directly under Conductor_End-Treatment, the same way
                // AddNode does, so the key built here matches the keys from loading.
                while(parent1.Parent.Name != "Conductor_End-Treatment")
                {
                    parent1 = parent1.Parent;
                }
                string parentNodeName = ((XElement)parent1).Name.ToString();
                // Checked before anything is written, so a refused request leaves the XML, file
                // and colours unchanged apart from the removal above.
                if (!CheckDefaults(cnParentNearestCS, parentNodeName, 0))
                {
                    return;
                }
                ((XElement)xElement).SetAttributeValue("default", "0");
                // Also saves the whole document to the custom file, so the mark survives a
                // restart.
                EditDefaultAttribute(treeViewRules.SelectedNode, "0");
                var key = (cnParentNearestCS, parentNodeName);

                if (!_treatmentDefaults.ContainsKey(key))
                {
                    _treatmentDefaults[key] = new List<XNode>();
                }
                _treatmentDefaults[key].Add(xElement);
                treeViewRules.SelectedNode.BackColor = Color.Gray;
                treeViewRules.SelectedNode.ToolTipText = "Standard Source";
                treeViewRules.SelectedNode.NodeFont = new Font(treeViewRules.SelectedNode.TreeView.Font, FontStyle.Regular);
                if (!_standartNodesSource.Contains(treeViewRules.SelectedNode))
                {
                    _standartNodesSource.Add(treeViewRules.SelectedNode);
                }
                // Clearing the selection makes the new colour visible instead of the selection
                // highlight.
                treeViewRules.SelectedNode = null;
            }

        }

        /// <summary>
        /// Wenn es schon Default-Nodes gibt, dann wird der Benutzer darauf hingewiesen und muss den aktuellen Default entfernen. 
        /// Dadurch wird sicher gestellt, dass wenn der Benutzer Werte als "default" markiert, es einen einzigenen "Default" in den Attributen gibt. 
        /// </summary>
        /// <param name="crossSectionNode"></param>
        /// <param name="treatmentName"></param>
        /// <returns></returns>
        private bool CheckDefaults(XNode crossSectionNode, string treatmentName, int nodeType)
        {
            var key = (crossSectionNode, treatmentName);

            if (!_treatmentDefaults.TryGetValue(key, out var defaultNodes))
            {
                return true;
            }

            foreach (var node in defaultNodes)
            {
                // Reads the current attribute rather than a stored type, so the answer follows the
                // XML as it is now.
                var value = (node as XElement)?.Attribute("default")?.Value;

                if (value == "0" && nodeType == 0)//source
                {
                    MessageBox.Show(Properties.Resources.Es_existiert_bereits_ein_Defau);
                    return false;
                }

                if (value == "1" && nodeType == 1)//target
                {
                    MessageBox.Show(Properties.Resources.Es_existiert_bereits_ein_Defau);
                    return false;
                }


                // This check and the next one together refuse every request type while a combined
                // default exists, each time with the Defau0 message.
                if (value == "2" && nodeType == 2) // source und vorhanden 
                {
                    MessageBox.Show(Properties.Resources.Es_existiert_bereits_ein_Defau0);
                    return false;
                }

                if (value == "2")
                {
                    if (nodeType == 1 || nodeType == 0)
                    {
                        MessageBox.Show(Properties.Resources.Es_existiert_bereits_ein_Defau0);
                        return false;
                    }
                }

                if (value == "1" || value == "0")
                {
                    if (nodeType == 2)
                    {
                        MessageBox.Show(Properties.Resources.Es_existiert_bereits_ein_Defau1);
                        return false;
                    }
                }


            }

            return true;
        }

        /// <summary>
        /// Same sequence as SetAsStandardSource_Click, but with type and attribute "1", dark gray
        /// and the target list.
        /// </summary>
        private void SetAsStandardTarget_Click(object sender, EventArgs e)
        {
            if (treeViewRules.SelectedNode != null)
            {
                if (_standartNodesSource.Contains(treeViewRules.SelectedNode) || _standartNodesTarget.Contains(treeViewRules.SelectedNode) || ((XElement)GetXNodeByTreeNode(treeViewRules.SelectedNode)).Attribute("default") != null)
                {
                    RemoveStandard_Click(treeViewRules.SelectedNode, null);
                }
                XNode xElement = GetXNodeByTreeNode(treeViewRules.SelectedNode);

                XNode cnParentNearestCS = GetCrossSectionXNode(xElement);

                XNode parent1 = xElement;

                while (parent1.Parent.Name != "Conductor_End-Treatment")
                {
                    parent1 = parent1.Parent;
                }
                string parentNodeName = ((XElement)parent1).Name.ToString();
                if (!CheckDefaults(cnParentNearestCS, parentNodeName, 1))
                {
                    return;
                }
                ((XElement)xElement).SetAttributeValue("default", "1");
                EditDefaultAttribute(treeViewRules.SelectedNode, "1");
                var key = (cnParentNearestCS, parentNodeName);

                if (!_treatmentDefaults.ContainsKey(key))
                {
                    _treatmentDefaults[key] = new List<XNode>();
                }
                _treatmentDefaults[key].Add(xElement);
                treeViewRules.SelectedNode.BackColor = Color.DarkGray;
                treeViewRules.SelectedNode.ToolTipText = "Standard Target";
                treeViewRules.SelectedNode.NodeFont = new Font(treeViewRules.SelectedNode.TreeView.Font, FontStyle.Regular);
                if (!_standartNodesTarget.Contains(treeViewRules.SelectedNode))
                {
                    _standartNodesTarget.Add(treeViewRules.SelectedNode);
                }
                treeViewRules.SelectedNode = null;
            }

        }

        /// <summary>
        /// Entfernt die Defaults "0" und "1" und setzt die Hintergrundfarbe des Knotens zurück.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RemoveStandard_Click(object sender, EventArgs e)
        {
            if (treeViewRules.SelectedNode != null)
            {
                var treeNode = treeViewRules.SelectedNode;
                if (treeNode != null)
                {
                    XNode xElement = GetXNodeByTreeNode(treeNode);

                    XNode cnParentNearestCS = GetCrossSectionXNode(xElement);
                    XNode parent1 = xElement;
                    while (parent1.Parent.Name != "Conductor_End-Treatment")
                    {
                        parent1 = parent1.Parent;
                    }
                    string parentNodeName = ((XElement)parent1).Name.ToString();
                    var key = (cnParentNearestCS, parentNodeName);

                    // Dropping the emptied list removes the key, which CheckDefaults then treats
                    // as a group without defaults.
                    if (_treatmentDefaults.TryGetValue(key, out var list))
                    {
                        list.Remove(xElement);
                        if (list.Count == 0)
                        {
                            _treatmentDefaults.Remove(key);
                        }
                    }
                    // A null value removes the attribute and saves the custom file.
                    EditDefaultAttribute(treeNode, null);
                    _standartNodesSource.Remove(treeNode);
                    _standartNodesTarget.Remove(treeNode);
                    // Colours and font are taken from the tree so the node looks unmarked again,
                    // including a combined node's white text.
                    treeNode.BackColor = treeViewRules.BackColor;
                    treeNode.ForeColor = treeViewRules.ForeColor;
                    treeNode.NodeFont = new Font(treeViewRules.Font, FontStyle.Regular);
                    treeNode.ToolTipText = "";
                }
            }

        }


        /// <summary>
        /// Schließt das neue Fenster
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_clicked(object sender, EventArgs e)
        {
            Close();

        }

        /// <summary>
        /// Sendet das XMLDokument zum WPC.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSend_clicked(object sender, EventArgs e)
        {
            // The XDocument is copied through a reader into an XmlDocument because the send dialog
            // takes an XmlDocument; the dialog gets the current in-memory rules, not the file.
            // After a failed load there are no rules to send.
            if (_xDocument == null)
            {
                return;
            }
            XmlReader xmlReader = _xDocument.CreateReader();

            // Ein neues XmlDocument erstellen
            XmlDocument xmlDoc = new XmlDocument();

            // Den Inhalt des XmlReader im XmlDocument laden
            xmlDoc.Load(xmlReader);

            // The editor closes right after this call returns.
            FormSendProject2WPC.Show_DlgSendCustomEndTreatment2WPC(_formDeviceListdlg, xmlDoc, _settings);
            Close();
        }

        /// <summary>
        /// Sucht über die Eigenschaft "Tag", die in AddNode gefüllt wird, den passenden Knoten.
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        private TreeNode FindNodeByTag(TreeNodeCollection nodes, string tag)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag != null && node.Tag.ToString() == tag)
                {
                    return node;
                }

                TreeNode foundNode = FindNodeByTag(node.Nodes, tag);
                if (foundNode != null)
                {
                    return foundNode;
                }
            }

            return null;
        }

        /// <summary>
        /// Relies on LoadXmlIntoTreeView having filled _mapXtoTreeNode and _treatmentDefaults from
        /// the same document; the map indexer throws if an element in a group has no tree node.
        /// </summary>
        private void MarkSelectedNodes()
        {
            // Liste der zu markierenden Nodes erstellen
            List<TreeNode> nodesToMark = new List<TreeNode>();

            foreach (var list in _treatmentDefaults.Values)
            {
                foreach (var node in list)
                {
                    // Verwende die Mapping-Tabelle, um den TreeNode zu finden
                    var treeNode = _mapXtoTreeNode[node];
                    if (treeNode != null)
                    {
                        nodesToMark.Add(treeNode);
                        // Markieren Sie den Node, z.B. durch Ändern der Hintergrundfarbe oder setzen eines Flags
                        if ((node as XElement).Attribute("default").Value == "0")
                        {
                            treeNode.BackColor = Color.Gray;
                        }
                        else if ((node as XElement).Attribute("default").Value == "1")
                        {
                            treeNode.BackColor = Color.DarkGray;
                        }
                        else if ((node as XElement).Attribute("default").Value == "2")
                        {
                            treeNode.BackColor = Color.Black;
                            treeNode.ForeColor = Color.White;
                            treeNode.NodeFont = new Font(treeViewRules.Font, FontStyle.Underline);
                        }
                        // Ancestors are expanded so every marked leaf is visible when the form
                        // opens.
                        treeNode.Checked = true;

                        // Eltern-Knoten sicherstellen, dass die markierten Knoten sichtbar sind
                        ExpandParentNodes(treeNode);
                    }
                }
            }

            // Initialisiere den Baum, wenn es Knoten gibt
            if (treeViewRules.Nodes.Count > 0)
            {
                treeViewRules.Nodes[0].Expand(); // Expand das erste Element
            }
        }

        /// <summary>
        /// Expands the node itself and then each ancestor in turn up to the root; a null argument
        /// does nothing.
        /// </summary>
        private void ExpandParentNodes(TreeNode node)
        {
            if (node == null) return;

            // Expandiere den aktuellen Knoten
            node.Expand();

            // Expandiere auch die Eltern-Knoten
            if (node.Parent != null)
            {
                ExpandParentNodes(node.Parent);
            }
        }

        private void BtnReset_clicked(object sender, EventArgs e)
        {
            // In-memory state and the two selection files are cleared; once the original is copied
            // back, the tree is loaded again from it.
            _crossSectionsDefaults.Clear();
            // Removes the two selection files next to the data files, if they exist.
            string Filename = _gsPathPublic + @"\Data\selected_nodes.txt";
            if (File.Exists(Filename))
            {
                File.Delete(Filename);
            }
            Filename = _gsPathPublic + @"\Data\selected_nodesTarget.txt";
            if (File.Exists(Filename))
            {
                File.Delete(Filename);
            }
            // Order matters: defaults and styles are cleared, the base file replaces the custom
            // one, and the map is emptied before reloading, because AddNode's Add would throw on
            // elements already present in it. If the copy fails, the old custom file is loaded
            // again.
            ResetAllNodes();
            ResetCustomFileToOriginal();
            _mapXtoTreeNode.Clear();
            LoadXmlIntoTreeView();
            MarkSelectedNodes();
        }


        /// <summary>
        /// Clears only the defaults dictionary and the node styles; the source and target lists
        /// keep their nodes.
        /// </summary>
        private void ResetAllNodes()
        {
            // Zurücksetzen der Dictionary-Daten
            _treatmentDefaults.Clear();

            // Alle Nodes zurücksetzen
            ResetNodeStyle(treeViewRules.Nodes);

            // Initialisiere den Baum, wenn es Knoten gibt
            if (treeViewRules.Nodes.Count > 0)
            {
                treeViewRules.Nodes[0].Expand(); // Expand das erste Element
            }
        }

        /// <summary>
        /// Recursively restores the tree's own colours and a regular font on every node.
        /// </summary>
        private void ResetNodeStyle(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                node.BackColor = treeViewRules.BackColor;
                node.ForeColor = treeViewRules.ForeColor;
                node.NodeFont = new Font(treeViewRules.Font, FontStyle.Regular);

                ResetNodeStyle(node.Nodes);
            }
        }




        /// <summary>
        /// Overwrites any existing custom file with the base file; success and failure are both
        /// reported in a message box.
        /// </summary>
        private void ResetCustomFileToOriginal()
        {
            try
            {
                File.Copy(_filePath, _filePath_custom, true);
                MessageBox.Show(Properties.Resources.Die_Custom_Datei_wurde_erfolgr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(Properties.Resources.IS_Fehler_beim_Zurücksetzen_de, ex.Message));
            }
        }


        /// <summary>
        /// Finds the element by a reverse map lookup; a node without an element changes and saves
        /// nothing. Otherwise null or empty removes the attribute, any other value sets it.
        /// </summary>
        private void EditDefaultAttribute(TreeNode treeNode, string newDefaultValue)
        {
            // XElement suchen

            var xmlElement = (XElement)_mapXtoTreeNode.FirstOrDefault(pair => pair.Value == treeNode).Key;

            if (xmlElement != null)
            {
                // Attribut setzen oder entfernen
                if (string.IsNullOrEmpty(newDefaultValue))
                {
                    xmlElement.Attribute("default")?.Remove();
                }
                else
                {
                  
                    xmlElement.SetAttributeValue("default", newDefaultValue);
                  
                }

                // XML-Datei speichern
                _xDocument.Save(_filePath_custom);
                
            }
        }

        /// <summary>
        /// Maps a tree path, in the backslash-separated FullPath form, back to an XElement; returns
        /// null when a segment has no match.
        /// </summary>
        private XElement FindElementByPath(XElement root, string fullPath)
        {
            string pattern = @"\[.*?\]";

            // Die Methode Regex.Replace ersetzt alle Zeichenfolgen im Pattern durch einen leeren String
            fullPath = System.Text.RegularExpressions.Regex.Replace(fullPath, pattern, string.Empty);
            if (root == null)
                throw new ArgumentNullException(nameof(root));

            if (string.IsNullOrEmpty(fullPath))
                throw new ArgumentException(Properties.Resources.Pfad_darf_nicht_leer_sein, nameof(fullPath));

            // Spaces become underscores, so a segment "Abisolierlaenge (5)" becomes
            // "Abisolierlaenge_(5)"; the name part then loses its trailing underscore below and 5
            // becomes the value to match.
            string[] pathElements = fullPath.Replace(" ", "_").Replace("- ", "_").Replace(" ", "_").Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
            XElement currentElement = root;

            foreach (var element in pathElements)
            {
                if (currentElement == null)
                    break;

                // Spezielle Behandlung für Elemente mit Nummern in Klammern
                string elementName = element;
                string[] conditionValues = null;

                var splitIndex = element.IndexOf('(');
                if (splitIndex >= 0)
                {
                    elementName = element.Substring(0, splitIndex).Trim();
                    // Takes the text between "(" and the segment's last character, which assumes
                    // the segment ends with ")"; a value that does not parse as an int leaves no
                    // condition.
                    if (int.TryParse(element.Substring(splitIndex + 1, element.Length - splitIndex - 2).Trim(), out var value))
                    {
                        conditionValues = new string[] { $"{value}" };
                    }
                }

                // XElement finden, das den Namen und den optionalen Wert entspricht
                bool found = false;
                foreach (var child in currentElement.Elements())
                {
                    if (elementName.EndsWith("_"))
                    {
                        elementName = elementName.Remove(elementName.Length - 1);
                    }

                    if (child.Name.LocalName == elementName)
                    {
                        // Bedingung: Wert innerhalb der Klammern muss entsprechen
                        if (conditionValues != null && conditionValues.Any())
                        {
                            // With a numeric condition the first sibling of the same name whose
                            // trimmed text equals it is returned at once, ending the whole walk
                            // even if further segments remain.
                            foreach (var sibling in child.Parent.Elements(child.Name.LocalName))
                            {
                                var siblingValue = sibling.Value.Trim();
                                if (siblingValue.Length > 0 && siblingValue.Equals(conditionValues.First()))
                                {
                                    return sibling;
                                }
                            }
                        }

                        var sValueFilter = string.Empty;
                        // The filter comes from the first "(" of the whole path, not the current
                        // segment, and keeps its spaces; with no "(" it stays empty, and every
                        // child contains the empty string.
                        if (fullPath.Split('(').Count() > 1)
                        {
                            sValueFilter = fullPath.Split('(')[1].Replace(")", "");
                        }
                        // Bedingung: Wert innerhalb des Elements muss entsprechen
                        if (!child.ToString().Contains(sValueFilter))
                            continue;

                        currentElement = child;
                        found = true;
                        break;
                    }
                    else if ((XName)elementName == root.Name) // if there is just one root element the root element should not be searched
                    {
                        found = true;
                        break;
                    }
                }

                // A segment that matches no child ends the walk with null.
                if (!found)
                {
                    currentElement = null;
                    break;
                }
            }

            return currentElement;
        }

        /// <summary>
        /// Adds default "2" to each cross-section's none treatment and, in every other treatment
        /// with no default on any Abisolierlaenge, to the first Abisolierlaenge found; existing
        /// defaults are never overwritten. The result goes to outputPath, while inputPath stays
        /// unchanged.
        /// </summary>
        private static void AddDefaults(string inputPath, string outputPath)
        {
            // Lade das XML-Dokument
            XDocument doc = XDocument.Load(inputPath);

            // Verarbeite jedes Corss_Selction-Element
            foreach (var crossSection in doc.Root?.Elements())
            {
                // Root children without a Conductor_End-Treatment element are skipped.
                var endTreatment = crossSection.Element("Conductor_End-Treatment");


                if (endTreatment != null)
                {
                    // Setze default#2 beim none Element
                    var noneElement = endTreatment.Element("none");
                    if (noneElement != null && noneElement.Attribute("default") == null)
                    {
                        noneElement.SetAttributeValue("default", "2");
                    }

                    // Wende default#2 nur dann auf Abisolierlaenge an, falls keine anderen Defaults-Attribute in den End-Behandlungen gesetzt wurden.
                    foreach (var treatment in endTreatment.Elements().Where(e => e.Name.LocalName != "none"))
                    {
                        if (!treatment.Descendants("Abisolierlaenge").Any(a => a.Attribute("default") != null))
                        {
                            var abisolierlaenge = treatment.Descendants("Abisolierlaenge").FirstOrDefault();
                            if (abisolierlaenge != null && abisolierlaenge.Attribute("default") == null)
                            {
                                abisolierlaenge.SetAttributeValue("default", "2");
                            }
                        }
                    }
                }
            }

            // Speichere das veränderte XML-Dokument
            doc.Save(outputPath);
        }

        #endregion Methods

        /// <summary>
        /// Marks the selected leaf as combined default "2"; it is allowed only when its group holds
        /// no default at all, and the node is added to both the source and the target list.
        /// </summary>
        private void SetAsStandard_Click(object sender, EventArgs e)
        {
            if (treeViewRules.SelectedNode != null)
            {
                // As in the other set handlers, an existing mark is removed first and stays
                // removed if CheckDefaults refuses.
                if (_standartNodesSource.Contains(treeViewRules.SelectedNode) || _standartNodesTarget.Contains(treeViewRules.SelectedNode) || ((XElement)GetXNodeByTreeNode(treeViewRules.SelectedNode)).Attribute("default") != null)
                {
                    RemoveStandard_Click(treeViewRules.SelectedNode, null);
                }
               
                XNode xElement = GetXNodeByTreeNode(treeViewRules.SelectedNode);

                XNode cnParentNearestCS = GetCrossSectionXNode(xElement);

                XNode parent1 = xElement;
                
                while (parent1.Parent.Name != "Conductor_End-Treatment")
                {
                    parent1 = parent1.Parent;
                }
                string parentNodeName = ((XElement)parent1).Name.ToString();
                if (!CheckDefaults(cnParentNearestCS, parentNodeName, 2))
                {
                    return;
                }
                ((XElement)xElement).SetAttributeValue("default", "2");
                EditDefaultAttribute(treeViewRules.SelectedNode, "2");

                var key = (cnParentNearestCS, parentNodeName);
                if (!_treatmentDefaults.ContainsKey(key))
                {
                    _treatmentDefaults[key] = new List<XNode>();
                }
                _treatmentDefaults[key].Add(xElement);
                treeViewRules.SelectedNode.BackColor = Color.Black;
                treeViewRules.SelectedNode.ForeColor = Color.White;
                treeViewRules.SelectedNode.NodeFont = new Font(treeViewRules.SelectedNode.TreeView.Font, FontStyle.Underline);
                // The tooltip comes from resources here, while the source and target handlers set
                // fixed English text.
                treeViewRules.SelectedNode.ToolTipText = Properties.Resources.Standard_Source_Target;
                if (!_standartNodesSource.Contains(treeViewRules.SelectedNode))
                {
                    _standartNodesSource.Add(treeViewRules.SelectedNode);
                }
                if (!_standartNodesTarget.Contains(treeViewRules.SelectedNode))
                {
                    _standartNodesTarget.Add(treeViewRules.SelectedNode);
                }
                treeViewRules.SelectedNode = null;
            }
        }
    }
}
