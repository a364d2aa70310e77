using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace WPC
{
    public class WireCrossSectionManager
    {
        private XDocument _xmlDoc;
        private Dictionary<(string wireCrossSectionValue, string treatmentName), List<XElement>> _defaultNodesMap;

        public WireCrossSectionManager(string xmlFilePath)
        {
            if (string.IsNullOrWhiteSpace(xmlFilePath))
            {
                throw new ArgumentException("XML-Inhalt darf nicht leer oder null sein.");
            }

            // Lade die XML-Datei in ein XDocument-Objekt
            _xmlDoc = XDocument.Load(xmlFilePath);
            _defaultNodesMap = new Dictionary<(string, string), List<XElement>>();

            MapDefaultNodes();
        }

        /// <summary>
        /// Baut die Zuordnung auf: Kombination aus Wire-Cross-Section_Value und Treatment_Name -> Liste von default="true"-Knoten.
        /// </summary>
        private void MapDefaultNodes()
        {
            // Matches on the local name only, so a namespace prefix on the element makes no
            // difference.
            foreach (XElement wireCrossSection in _xmlDoc.Descendants().Where(e => e.Name.LocalName.StartsWith("Wire-Cross-Section_")))
            {
                // Extrahiere den Wert aus dem Attribut "value"
                var wireCrossSectionValue = wireCrossSection.Attribute("value")?.Value;

                if (string.IsNullOrEmpty(wireCrossSectionValue))
                    continue;

                // Durchsuche alle Kinder unter "Conductor_End-Treatment"
                var treatmentNodes = wireCrossSection.Element("Conductor_End-Treatment")?.Elements();
                if (treatmentNodes == null)
                    continue;

                foreach (XElement treatmentNode in treatmentNodes)
                {
                    string treatmentName = treatmentNode.Name.LocalName;

                    // Finde alle Unterknoten mit default="true"
                    var defaultNodes = treatmentNode.Descendants()
                                                     .Where(e => e.Attribute("default") != null)
                                                     .ToList();
                    if(treatmentNode.Attribute("default") != null)
                    {
                        // The treatment node itself is added after its descendants, so it is
                        // always last in the list.
                        defaultNodes.Add(treatmentNode);// hinzufügen falls die default Einstellung auf dem zweiten Level ist.
                    }

                    if (defaultNodes.Any())
                    {
                        // Speichere die Knoten in der Map
                        _defaultNodesMap[(wireCrossSectionValue, treatmentName)] = defaultNodes;
                    }
                }
            }
        }

        /// <summary>
        /// Gibt die Unterknoten mit default="true" für einen bestimmten Wire-Cross-Section-Wert und einen Treatment-Namen zurück.
        /// </summary>
        /// <param name="wireCrossSectionValue">Der Wert des Wire-Cross-Section-Knotens (z. B. "2.5").</param>
        /// <param name="treatmentName">Der Name des Treatments (z. B. "Stranded_Wire_Crimp_Terminal").</param>
        /// <returns>Liste von XElement mit default="true" oder eine leere Liste, falls keine gefunden werden.</returns>
        public List<XElement> GetDefaultNodesForTreatment(string wireCrossSectionValue, string treatmentName)
        {
            // Normalisiere den Suchwert auf 2,5 von 2.5mm or 2.5, or...
            string normalizedValue = NormalizeWireCrossSectionValue(wireCrossSectionValue);

            // Iteriere über alle Schlüssel in der Map und vergleiche sie mit ignoriertem Case
            foreach (var kvp in _defaultNodesMap)
            {
                // Normalisiere den Key in der Map und prüfe Gleichheit, möglich wäre das falsche Einbulden...
                if ((NormalizeWireCrossSectionValue(kvp.Key.wireCrossSectionValue) == normalizedValue) && kvp.Key.treatmentName == treatmentName)
                {
                    // The stored list itself is returned, so a caller who changes it also changes
                    // the map.
                    return kvp.Value;
                }
            }

            // falls nichts gefunden wird, wird eine leere Liste zurückgegeben
            return new List<XElement>();
        }

        private string NormalizeWireCrossSectionValue(string wireCrossSectionValue)
        {
            // Commas become dots and the first run of digits and dots is kept: "2,5 mm²" gives
            // "2.5". The comparison stays textual, so "2.50" and "2.5" differ.
            var match = System.Text.RegularExpressions.Regex.Match(wireCrossSectionValue.Replace(',', '.'), @"[\d\.]+");
            if (match.Success)
            {
                return match.Value; // Gibt den numerischen Teil zurück
            }
            // Input without any digit is returned unchanged.
            return wireCrossSectionValue;
        }
    }
}
