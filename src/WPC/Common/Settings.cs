/*
 * Builds the program's settings from setting.ini and value.xml in the Data folder under a base
 * path given to the constructor. The constructor reads each INI value as a string and converts
 * numbers and colors inside try blocks, so a bad value leaves the field's default. It then calls
 * MakeValues, which parses value.xml while MarkerTypVariantsList is empty and hands each
 * recognised cross-section node to Add2markerTypVariantsList, adding one MarkerTypVariants per
 * node. MarkerTypList and MarkerTypDistinctList answer from that list, and the static mutex
 * declared here is what SettingsWPFTool locks around its INI access.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Xml;

namespace WPC.Common
{
    public class Settings
    {

        /// <summary>
        /// True only when [DHCP] DHCPOn is exactly "1"; text such as "true" or " 1" gives false.
        /// </summary>
        public bool DHCPOn;
        /// <summary>
        /// This value and MarkerDirectionQuelle come from [Print] and stay 0 when the entry is
        /// empty or not a whole number.
        /// </summary>
        public int MarkerDirectionZiel;
        public int MarkerDirectionQuelle;

        public string DHCPStartIP;
        public string DHCPMacFilter;
        public string PortNummer;

        /// <summary>
        /// Stays 1 when [DHCP] USBChannel is empty or not a whole number; for example "2.5" throws
        /// during conversion and keeps 1.
        /// </summary>
        public Int32 USBChannel;

        /// <summary>
        /// Static, so every instance of Settings and SettingsWPFTool shares one lock; being
        /// unnamed, it orders INI access only within this process.
        /// </summary>
        public static Mutex _IniReadWriteMutex = new Mutex();

        /// <summary>
        /// Base folder; setting.ini and value.xml are read from its Data subfolder, joined with
        /// backslashes.
        /// </summary>
        protected string Path;
        public string PrintToolPath;
        /// <summary>
        /// Each instance gets its own copy of these defaults, and the constructor reads one IPn key
        /// per entry, so the array length sets how many keys are consulted.
        /// </summary>
        public string[] USBServer_IPs = { "192.168.025.001", "172.016.025.001", "010.000.025.001" };

        public MarkerTypVariantsList MarkerTypVariantsList = new MarkerTypVariantsList();

        public bool Einheitmm = true;

        public int EndLessMarkerLength = 25000;

        private Color _vCIColor = Color.DarkGray;
        private Color _vCIColor1 = Color.DarkGray;

        /// <summary>
        /// Works in a fixed order: INI strings, then the color conversion, then MakeValues, whose
        /// XML load has no try, so a missing or malformed value.xml makes the constructor throw.
        /// </summary>
        public Settings(string _sPath)
        {

            this.Path = _sPath;

            IniFile INI = new IniFile(Path + "\\Data\\setting.ini");

            // The components are only read here and converted near the end, so a bad color does
            // not stop the other settings from loading.
            string _sR = INI.IniReadValue("CIColor", "r");
            string _sG = INI.IniReadValue("CIColor", "g");
            string _sB = INI.IniReadValue("CIColor", "b");

            string _sR1 = INI.IniReadValue("CIColor", "r1");
            string _sG1 = INI.IniReadValue("CIColor", "g1");
            string _sB1 = INI.IniReadValue("CIColor", "b1");

            this.PortNummer = INI.IniReadValue("TCPPort", "port");

            var sUnit = INI.IniReadValue("Unit", "mm");

            // An empty or blank [Unit] mm means millimetres; otherwise only the exact text "1"
            // does, so "0", "yes" or " 1" all give false.
            if (sUnit.Trim() == "")
            {
                Einheitmm = true;
            }
            else
            {
                Einheitmm = sUnit == "1";
            }


            this.DHCPOn = INI.IniReadValue("DHCP", "DHCPOn") == "1";

            this.DHCPStartIP = INI.IniReadValue("DHCP", "DHCPStartIP");

            this.DHCPMacFilter = INI.IniReadValue("DHCP", "DHCPMacFilter");

            // Setting the default before the try means a failed Convert.ToInt32 (empty text,
            // "abc", or a number beyond Int32 range) leaves 1, and the empty catch drops the
            // error; the blocks below follow the same pattern.
            this.USBChannel = 1;
            string sUSBChannel = INI.IniReadValue("DHCP", "USBChannel");
            try
            {
                this.USBChannel = Convert.ToInt32(sUSBChannel);
            }
            catch { }


            this.EndLessMarkerLength = 25000;
            var sMarkerLength = INI.IniReadValue("Print", "EndLessLength");
            try
            {
                this.EndLessMarkerLength = Convert.ToInt32(sMarkerLength);
            }
            catch { }



            this.MarkerDirectionZiel = 0;
            var sMarkerDirectionZiel = INI.IniReadValue("Print", "MarkerDirectionZiel");
            try
            {
                this.MarkerDirectionZiel = Convert.ToInt32(sMarkerDirectionZiel);
            }
            catch { }


            this.MarkerDirectionQuelle = 0;
            var sMarkerDirectionQuelle = INI.IniReadValue("Print", "MarkerDirectionQuelle");
            try
            {
                this.MarkerDirectionQuelle = Convert.ToInt32(sMarkerDirectionQuelle);
            }
            catch { }
            

            this.PrintToolPath = INI.IniReadValue("Print", "MPrintPro");

            // [USB] IP1..IP3 replace the USB addresses above; an empty entry keeps the address.
            for (int ii = 0; ii < USBServer_IPs.Length; ii++)
            {
                string sIP = INI.IniReadValue("USB", "IP" + (ii + 1).ToString());
                // Only an exact empty string keeps the built-in address; a value of spaces
                // replaces it.
                if (sIP != "")
                    USBServer_IPs[ii] = sIP;
            }

            // Convert.ToInt32 throws on non-numeric text and Color.FromArgb on a component outside
            // 0 to 255. Since both colors share this try, a failure in the first triple leaves
            // both DarkGray, while a failure in the second keeps the new CIColor and leaves
            // CIColor1 DarkGray; for example r=300 changes neither.
            try
            {
                this.CIColor = Color.FromArgb(Convert.ToInt32(_sR), Convert.ToInt32(_sG), Convert.ToInt32(_sB));
                this.CIColor1 = Color.FromArgb(Convert.ToInt32(_sR1), Convert.ToInt32(_sG1), Convert.ToInt32(_sB1));
            }
            catch { }

            this.MakeValues();

        }
        /// <summary>
        /// Turns one cross-section node into one MarkerTypVariants: each child is read as a marker
        /// with ArtNo, Typ, endless and project_filed attributes and passed to AddMarkerTyp. A
        /// child lacking one of these attributes makes the indexer return null and the Value access
        /// throw, which leaves this method, MakeValues and the constructor.
        /// </summary>
        private void Add2markerTypVariantsList(XmlNode Wire_Crosssection, WireVariants wireVariants)
        {

            MarkerTypVariants aMarkerTypVariant = new MarkerTypVariants();

            for (int ii = 0; ii < Wire_Crosssection.ChildNodes.Count; ii++)
            {
                aMarkerTypVariant.WireVariants = wireVariants;
                XmlNode xmlMarker = Wire_Crosssection.ChildNodes[ii];
                string sArtNo = xmlMarker.Attributes["ArtNo"].Value;
                string _sTyp = xmlMarker.Attributes["Typ"].Value;
                // ToUpper makes the flags case-insensitive: "true" and "TRUE" give true, while "1"
                // or "yes" give false.
                bool _bIsEndless = xmlMarker.Attributes["endless"].Value.ToUpper() == "TRUE";
                bool _bIsProjectFiled = xmlMarker.Attributes["project_filed"].Value.ToUpper() == "TRUE";
                aMarkerTypVariant.AddMarkerTyp(sArtNo, _sTyp, _bIsEndless, _bIsProjectFiled);

            }



            if (aMarkerTypVariant != null)
            {
                // Added once per cross-section node, even when the node has no marker children.
                MarkerTypVariantsList.Add(aMarkerTypVariant);
            }




        }


        /// <summary>
        /// Fills the list only while it is empty, so a second call after a successful load changes
        /// nothing. Nodes are matched two levels below the root by exact element name; unknown
        /// names are skipped, and a name found under several root children adds one entry per
        /// occurrence.
        /// </summary>
        public void MakeValues()
        {
            if (MarkerTypVariantsList.Count == 0)
            {
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.Load(Path + "\\Data\\value.xml");

                XmlElement xmlRoot = xmlDoc.DocumentElement;
                for (int ii = 0; ii < xmlRoot.ChildNodes.Count; ii++)
                {
                    XmlNode xmlMarkers = xmlRoot.ChildNodes[ii];
                    for (int i = 0; i < xmlMarkers.ChildNodes.Count; i++)
                    {
                        // The name-to-WireVariants mapping exists only in this chain, so a new
                        // cross-section needs its own branch; "_16_00" to "_50_00" map to values
                        // spelled Wire16_0 to Wire50_0.
                        XmlNode NodeWireCrosssection = xmlMarkers.ChildNodes[i];
                        //wire 0.25mm²
                        if (NodeWireCrosssection.Name == "Wire_Crosssection_0_25")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire0_25);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_0_34")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire0_34);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_0_5")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire0_50);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_0_75")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire0_75);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_1_00")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire1_00);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_1_50")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire1_50);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_2_50")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire2_50);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_0_08")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire0_08);
                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_0_14")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire0_14);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_4_00")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire4_00);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_6_00")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire6_00);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_10_00")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire10_00);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_16_00")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire16_0);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_25_00")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire25_0);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_35_00")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire35_0);

                        }
                        else if (NodeWireCrosssection.Name == "Wire_Crosssection_50_00")
                        {
                            Add2markerTypVariantsList(NodeWireCrosssection, WireVariants.Wire50_0);
                        }


                    }
                }


            }



        }

        /// <summary>
        /// Both lookups delegate to the list built by MakeValues, so they reflect value.xml as it
        /// was loaded.
        /// </summary>
        public List<string> MarkerTypList(WireVariants wireVariants)
        {
            return MarkerTypVariantsList.MarkerTypList(wireVariants);

        }
        public List<string> MarkerTypDistinctList()
        {
            return MarkerTypVariantsList.MarkerTypDistinctList();
        }

        public Color CIColor { get => _vCIColor; set => _vCIColor = value; }
        public Color CIColor1 { get => _vCIColor1; set => _vCIColor1 = value; }
    }
}
