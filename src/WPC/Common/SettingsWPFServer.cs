/*
 * Loads the server settings from Data\setting.ini under the base Path, builds an SQL condition
 * from the filter fields, and writes the settings back. The constructor reads each value once.
 * When a value is empty or does not parse, it falls back to a default. SaveWPCServerSettings
 * writes the values in the text forms the constructor parses: 1/0 flags, enum integers, TRUE/FALSE
 * and AEH names. The constructor, SaveWPCServerSettings and GetSQLFilter each wait on the shared
 * Settings._IniReadWriteMutex first and release it at the end. GetSQLFilter reads only fields, so
 * its result reflects what the constructor loaded or what a caller assigned since.
 */
using System;
using System.Drawing;

namespace WPC.Common
{
    /// <summary>
    /// Path, the INI mutex and values such as Einheitmm, PortNummer and DHCPStartIP come from the
    /// Settings base class; this class adds the server-side values.
    /// </summary>
    public class SettingsWPFServer : WPC.Common.Settings
    {
        /// <summary>
        /// Cross-section filter as a WireVariants code from 1 to 16; 0, which is also the fallback
        /// when the INI text does not parse, turns the filter off in GetSQLFilter.
        /// </summary>
        public int WireCrossSection;
        /// <summary>
        /// End-processing filters are stored one above the database Id: 0 turns a filter off, and
        /// GetSQLFilter compares the column with the value minus 1, so 3 selects Id 2.
        /// </summary>
        public int WireEndProcessingSource;
        public int WireEndProcessingTarget;
        /// <summary>
        /// The constructor sets these two to fixed absolute paths; they are not read from
        /// setting.ini.
        /// </summary>
        public string PrinterExplorer;
        public string PrintersXMLFile;
        /// <summary>
        /// Base folder set by the constructor; App_settings_WPCFile builds the per-user profile
        /// path from it.
        /// </summary>
        string _app_settings_WPCFile;

        public AEH_Darstellungen AEH_Darstellung;

        /// <summary>
        /// Joins the base folder, the user name, the profiles folder and a file name that repeats
        /// the user name. For user u1 it yields &lt;base&gt;u1\profiles\app_settings_u1.xml, which
        /// relies on the base ending in a backslash.
        /// </summary>
        public string App_settings_WPCFile
        {
            get
            {
                return _app_settings_WPCFile + System.Environment.UserName + "\\profiles\\app_settings_" + System.Environment.UserName + ".xml";
            }
        }

        /// <summary>
        /// Connection and port values are kept as raw strings from the MariaSQL and Com sections;
        /// the constructor replaces the empty initializers with whatever IniReadValue returns.
        /// </summary>
        public string MariaDBUser = "";
        public string MariaDBPw = "";
        public string DBServerName = "";
        public string DBPort = "";
        public string DBName = "";
        public string ComPortNameCuttingMachine = "";
        public string ComPortNameCrimpingMachine = "";

        /// <summary>
        /// Filter values for GetSQLFilter. "All" in any letter case, or a blank value, disables a
        /// filter. Projects and Buendel may list several values separated by '|', and each becomes
        /// an OR alternative.
        /// </summary>
        public string KabelLaenge = "All";
        public string KabelFarbe = "All";
        public string Buendel = "All";
        public string Projects = "All";
        /// <summary>
        /// The constructor replaces this with the Header key of the AEHColoreCodeTxt section, so
        /// "WM" only holds before construction.
        /// </summary>
        public string AEHFarbCodeWM_ZF = "WM";

        public string ImagePath;

        /// <summary>
        /// The constructor overwrites these initializers. AutoRun and DeleteJobAfterProcessing
        /// become true only when the INI text is TRUE in any letter case. MarkingTextSeprateView
        /// follows the 1/0 flag rule.
        /// </summary>
        public bool AutoRun=true;
        public bool DeleteJobAfterProcessing=true;
        public bool MarkingTextSeprateView = true;
        public string SerienNoHead;
        public string CutfixSerienNummer;
        public string CutfixSoftwareVersion;

        public bool Support_Zugriff_freischalten;
        /// <summary>
        /// From here down, flags are stored as 1 or 0 under USER_SETTINGS, some under other key
        /// names, such as Support_Allow under Remotdesktop_Allow; on load, only a value that parses
        /// to 1 gives true.
        /// </summary>
        public bool MarkerDirection;
        public bool ToolPanel;
        public bool UsbConnection_Allow;
        public bool EthernetConnection_Allow;
        public bool UsbPort_Allow;
        public bool Support_Allow;
        public bool ExternalComand;
        public bool FeederExtendedCrossSection;
        public bool TLS_Allow;
        public bool FontMpp;
        public bool SicherheitsAbfrageBeimSpeichern;
        public bool ViewTargetPoints;

        /// <summary>
        /// When the INI value cannot be parsed, ProcessWaitingTime_MS falls back to 1000 and
        /// LastUser to 2, the same as these initializers. PrePrintMarker falls back to 1 rather
        /// than 2.
        /// </summary>
        public int ProcessWaitingTime_MS=1000;
        public int PrePrintMarker=2;
        public int LastUser=2;
        /// <summary>
        /// Display positions are stored in the INI as the enum's integer value. The cast on load
        /// does not check the range, so a stored 99 is kept as an undefined enum value.
        /// </summary>
        public WPC.Common.Verdrahtungsmerkmal Versdrahtungsmerkmal_Anzeige_pos1;
        public WPC.Common.Verdrahtungsmerkmal Versdrahtungsmerkmal_Anzeige_pos2;
        public WPC.Common.Verdrahtungsmerkmal Versdrahtungsmerkmal_Anzeige_pos3;
        public WPC.Common.Verdrahtungsmerkmal Versdrahtungsmerkmal_Anzeige_pos4;
        public WPC.Common.Verdrahtungsmerkmal Versdrahtungsmerkmal_Anzeige_pos5;
        public WPC.Common.MontagehinweisMerkmal MontagehinweisMerkmal_Anzeige;
        /// <summary>
        /// Language takes the INI text as read; FontName and FontSize keep these defaults when the
        /// INI value is blank or does not parse.
        /// </summary>
        public string Language = "de_DE";
        public string FontName = "Arial";
        public int FontSize = 9;

        /// <summary>
        /// Passes _sPath to Settings, which supplies Path. The INI file is Path +
        /// \Data\setting.ini, so the default "." reads .\Data\setting.ini relative to the working
        /// directory.
        /// </summary>
        public SettingsWPFServer(string _sPath="."):base(_sPath)
        {
            
                // Waits at most one second for the mutex shared by the INI readers and writers.
                // Loading continues after a timeout as well. The release at the end is in a try
                // because ReleaseMutex throws when this thread does not own the mutex.
                Settings._IniReadWriteMutex.WaitOne(1000);

                IniFile myIni = new IniFile(this.Path + "\\Data\\setting.ini");
                // Database and COM values are stored exactly as read, with no parsing or trimming.
                this.MariaDBPw = myIni.IniReadValue("MariaSQL", "password");
                this.MariaDBUser = myIni.IniReadValue("MariaSQL", "user");
                this.DBServerName = myIni.IniReadValue("MariaSQL", "ServerName");
                // IniFile trims the section name, so "MariaSQL " is the same section as above.
                this.DBName = myIni.IniReadValue("MariaSQL ", "database");
                this.DBPort = myIni.IniReadValue("MariaSQL ", "port");
                this.ComPortNameCuttingMachine = myIni.IniReadValue("Com", "CuttingMachine");
                this.ComPortNameCrimpingMachine = myIni.IniReadValue("Com", "CrimpingMachine");

                this.KabelLaenge = myIni.IniReadValue("Filter", "WireLength");
                this.KabelFarbe = myIni.IniReadValue("Filter", "WireColor");
                this.Buendel = myIni.IniReadValue("Filter", "Buendel");
                this.Projects = myIni.IniReadValue("Filter", "Projects");

                this.Language = myIni.IniReadValue("Language", "value");
                this.ImagePath = myIni.IniReadValue("Path", "ImagePath");
                this.SerienNoHead = myIni.IniReadValue("SerienNo_Head", "Value");

                this.CutfixSerienNummer = myIni.IniReadValue("Cutfix", "CutfixSerienNummer");
                this.CutfixSoftwareVersion = myIni.IniReadValue("Cutfix", "CutfixSoftwareVersion");
                // Convert.ToInt16 throws on empty or non-numeric text and on values outside -32768
                // to 32767, and each catch then stores the fallback; for example, "40000" loads as
                // 0.
                try
                {
                    this.WireCrossSection = Convert.ToInt16(myIni.IniReadValue("Filter", "CableCrossSection"));
                }
                catch
                {
                    this.WireCrossSection = 0;
                }
                try
                {
                    this.WireEndProcessingSource = Convert.ToInt16(myIni.IniReadValue("Filter", "WireEndProcessingSource"));
                }
                catch
                {
                    this.WireEndProcessingSource =0;
                }
                try
                {
                    this.WireEndProcessingTarget = Convert.ToInt16(myIni.IniReadValue("Filter", "WireEndProcessingTarget"));
                }
                catch
                {
                    this.WireEndProcessingTarget = 0;
                }
                
                try
                {
                    // Parsed as Int32, unlike the values around it, so waits above 32767 ms still
                    // load; text that does not parse restores 1000.
                    this.ProcessWaitingTime_MS = Convert.ToInt32(myIni.IniReadValue("Process_behavior", "ProcessWaitingTime_MS"));
                }
                catch
                {
                    this.ProcessWaitingTime_MS = 1000;
                }
                try
                {
                    this.PrePrintMarker = Convert.ToInt16(myIni.IniReadValue("PrePrintingMarker", "Count"));
                }
                catch
                {
                    this.PrePrintMarker = 1;
                }
                try
                {
                    this.LastUser = Convert.ToInt16(myIni.IniReadValue("User", "LastUser"));
                }
                catch
                {
                    this.LastUser = 2;
                }
                try
                {
                    // The match ignores case: "din" gives DIN, "wm" gives WM, and any other text,
                    // including an empty string, gives Other. WM is used only when reading or
                    // upper-casing throws.
                    switch (myIni.IniReadValue("AEH_View", "ColorCode").ToUpper())
                    {
                        case "DIN":
                            this.AEH_Darstellung = AEH_Darstellungen.DIN;
                            break;
                        case "WM":
                            this.AEH_Darstellung = AEH_Darstellungen.WM;
                            break;
                        default:
                            this.AEH_Darstellung = AEH_Darstellungen.Other;
                            break;

                    }
                }
                catch
                {
                    this.AEH_Darstellung = AEH_Darstellungen.WM;
                }
                // Every flag below follows one pattern. First set the default, then overwrite it
                // with (value == 1) only when the text parses as an Int32. So "0" or "2" gives
                // false, while empty or non-numeric text keeps the default, here true.
                this.UsbConnection_Allow = true;
                string sValue = myIni.IniReadValue("USER_SETTINGS", "USBConnection_Allow");
                try
                {
                    this.UsbConnection_Allow = Convert.ToInt32(sValue) == 1;
                }
                catch
                {

                }
                this.EthernetConnection_Allow = true;
                sValue = myIni.IniReadValue("USER_SETTINGS", "EthernetConnection_Allow");
                try
                {
                    this.EthernetConnection_Allow = Convert.ToInt32(sValue) == 1;
                }
                catch
                {

                }

                this.MarkerDirection = true;
                sValue = myIni.IniReadValue("USER_SETTINGS", "MarkerDirection");
                try
                {
                    this.MarkerDirection = Convert.ToInt32(sValue) == 1;
                }
                catch
                {

                }
                this.UsbPort_Allow = true;
                sValue = myIni.IniReadValue("USER_SETTINGS", "USBPort_Allow");
                try
                {
                    this.UsbPort_Allow = Convert.ToInt32(sValue) == 1;
                }
                catch
                {

                }
                this.TLS_Allow = true;
                sValue = myIni.IniReadValue("USER_SETTINGS", "TLS_Allow");
                try
                {
                    this.TLS_Allow = Convert.ToInt32(sValue) == 1;
                }
                catch
                {

                }
                // FontMpp, ExternalComand and FeederExtendedCrossSection default to false; the
                // other USER_SETTINGS flags default to true.
                this.FontMpp = false;
                sValue = myIni.IniReadValue("USER_SETTINGS", "FontMPP");
                try
                {
                    this.FontMpp = Convert.ToInt32(sValue) == 1;
                }
                catch
                {

                }
                this.ToolPanel=true;
                sValue = myIni.IniReadValue("USER_SETTINGS", "ToolPanel");
                try
                {
                    this.ToolPanel = Convert.ToInt32(sValue) == 1;
                }
                catch
                {

                }
                this.SicherheitsAbfrageBeimSpeichern = true;
                sValue = myIni.IniReadValue("USER_SETTINGS", "SicherheitsAbfrageBeimSpeichern");
                try
                {
                    this.SicherheitsAbfrageBeimSpeichern = Convert.ToInt32(sValue) == 1;
                }
                catch
                {

                }
                this.ViewTargetPoints = true;
                sValue = myIni.IniReadValue("USER_SETTINGS", "ViewTargetPoints");
                try
                {
                    this.ViewTargetPoints = Convert.ToInt32(sValue) == 1;
                }
                catch
                {

                }
                this.MarkingTextSeprateView = true;
                sValue = myIni.IniReadValue("USER_SETTINGS", "MarkingTextSeprateView");
                try
                {
                    this.MarkingTextSeprateView = Convert.ToInt32(sValue) == 1;
                }
                catch
                {

                }
                // Display positions follow the same pattern: the default is none, then the parsed
                // integer is cast to the enum. "3" gives wire_Buendel, and text that does not
                // parse keeps none.
                this.Versdrahtungsmerkmal_Anzeige_pos1 = WPC.Common.Verdrahtungsmerkmal.none;
                sValue = myIni.IniReadValue("USER_SETTINGS", "Versdrahtungsmerkmal_Anzeige_pos1");
                try
                {
                    this.Versdrahtungsmerkmal_Anzeige_pos1 = (WPC.Common.Verdrahtungsmerkmal)Convert.ToInt32(sValue);
                }
                catch
                {

                }
                this.Versdrahtungsmerkmal_Anzeige_pos2 = WPC.Common.Verdrahtungsmerkmal.none;
                sValue = myIni.IniReadValue("USER_SETTINGS", "Versdrahtungsmerkmal_Anzeige_pos2");
                try
                {
                    this.Versdrahtungsmerkmal_Anzeige_pos2 = (WPC.Common.Verdrahtungsmerkmal)Convert.ToInt32(sValue);
                }
                catch
                {

                }
                this.Versdrahtungsmerkmal_Anzeige_pos3 = WPC.Common.Verdrahtungsmerkmal.none;
                sValue = myIni.IniReadValue("USER_SETTINGS", "Versdrahtungsmerkmal_Anzeige_pos3");
                try
                {
                    this.Versdrahtungsmerkmal_Anzeige_pos3 = (WPC.Common.Verdrahtungsmerkmal)Convert.ToInt32(sValue);
                }
                catch
                {

                }
                this.Versdrahtungsmerkmal_Anzeige_pos4 = WPC.Common.Verdrahtungsmerkmal.none;
                sValue = myIni.IniReadValue("USER_SETTINGS", "Versdrahtungsmerkmal_Anzeige_pos4");
                try
                {
                    this.Versdrahtungsmerkmal_Anzeige_pos4 = (WPC.Common.Verdrahtungsmerkmal)Convert.ToInt32(sValue);
                }
                catch
                {

                }
                this.Versdrahtungsmerkmal_Anzeige_pos5 = WPC.Common.Verdrahtungsmerkmal.none;
                sValue = myIni.IniReadValue("USER_SETTINGS", "Versdrahtungsmerkmal_Anzeige_pos5");
                try
                {
                    this.Versdrahtungsmerkmal_Anzeige_pos5 = (WPC.Common.Verdrahtungsmerkmal)Convert.ToInt32(sValue);
                }
                catch
                {

                }
                // In this enum 4 means wire_Parameter_1, whereas in Verdrahtungsmerkmal it means
                // wire_Beschriftung_Quelle_previous.
                this.MontagehinweisMerkmal_Anzeige = WPC.Common.MontagehinweisMerkmal.none;
                sValue = myIni.IniReadValue("USER_SETTINGS", "MontagehinweisMerkmal_Anzeige");
                try
                {
                    this.MontagehinweisMerkmal_Anzeige = (WPC.Common.MontagehinweisMerkmal)Convert.ToInt32(sValue);
                }
                catch
                {

                }


                // A non-numeric Fontsize keeps 9; a numeric value is taken without any range
                // check.
                this.FontSize = 9;
                sValue = myIni.IniReadValue("Font", "Fontsize");
                try
                {
                    this.FontSize = (Convert.ToInt32(sValue));
                }
                catch
                {

                }
                this.FontName = "Arial";
                this.FontName = myIni.IniReadValue("Font", "Fontname");
                // A Fontname that is empty or only whitespace falls back to Arial.
                if (this.FontName.Trim() == "")
                {
                    this.FontName = "Arial";
                }


            this.ExternalComand = false;
            sValue = myIni.IniReadValue("USER_SETTINGS", "ExternalComand");
            try
            {
                this.ExternalComand = Convert.ToInt32(sValue) == 1;
            }
            catch
            {

            }
            this.FeederExtendedCrossSection = false;
            // The INI key is FeedExtendedCrossSection, not the field name; SaveWPCServerSettings
            // writes the same key.
            sValue = myIni.IniReadValue("USER_SETTINGS", "FeedExtendedCrossSection");
            try
            {
                this.FeederExtendedCrossSection = Convert.ToInt32(sValue) == 1;
            }
            catch
            {

            }
            this.Support_Allow = true;
            sValue = myIni.IniReadValue("USER_SETTINGS", "Remotdesktop_Allow");
            try
            {
                this.Support_Allow = Convert.ToInt32(sValue) == 1;
            }
            catch
            {

            }

            // The printer tool path, printers.xml and the app-data base folder are fixed paths. Of
            // the values set here, only the AEH colour-code header comes from the INI.
            this.PrinterExplorer = "d:\\telsarel\\mprintpro\\ProgramFiles\\bin\\PrinterExplorer.exe";
                this.AEHFarbCodeWM_ZF = myIni.IniReadValue("AEHColoreCodeTxt", "Header");

                this.PrintersXMLFile = "d:\\telsarel\\mprintpro\\ProgramData\\misc\\printers.xml";

                this._app_settings_WPCFile = "d:\\telsarel\\mprintpro\\AppData\\";
                // Any text other than TRUE in any letter case, including an empty value, loads as
                // false and replaces the true initializers.
                this.AutoRun = myIni.IniReadValue("Process_behavior", "AutoRun").ToUpper() == "TRUE";
                this.DeleteJobAfterProcessing = myIni.IniReadValue("Process_behavior", "DeleteJobAfterProcessing").ToUpper() == "TRUE";

            try
            {
                Settings._IniReadWriteMutex.ReleaseMutex();
            }
            catch
            {

            }

        }
        /// <summary>
        /// Writes the settings back in the text forms the constructor parses, with the same mutex
        /// wait and guarded release. It also writes inherited values: the unit, the TCP port and
        /// the print settings. Database credentials, COM ports, image path, serial and Cutfix
        /// values are read by the constructor but not written here.
        /// </summary>
        public void SaveWPCServerSettings()
        {
            Settings._IniReadWriteMutex.WaitOne(1000);

            IniFile myIni = new IniFile(this.Path + "\\Data\\setting.ini");
            myIni.IniWriteValue("Filter", "WireLength", this.KabelLaenge);
            myIni.IniWriteValue("Filter", "WireColor", this.KabelFarbe);
            myIni.IniWriteValue("Filter", "Buendel", this.Buendel);
            myIni.IniWriteValue("Filter", "CableCrossSection", WireCrossSection.ToString());
            myIni.IniWriteValue("Filter", "Projects", this.Projects);
            myIni.IniWriteValue("Filter", "WireEndProcessingSource", this.WireEndProcessingSource.ToString());
            myIni.IniWriteValue("Filter", "WireEndProcessingTarget", this.WireEndProcessingTarget.ToString());
            myIni.IniWriteValue("Process_behavior", "ProcessWaitingTime_MS", this.ProcessWaitingTime_MS.ToString());
            myIni.IniWriteValue("PrePrintingMarker", "Count", this.PrePrintMarker.ToString());

            myIni.IniWriteValue("User", "LastUser", this.LastUser.ToString());
            // Writes the enum name: WM, DIN or Other. The constructor upper-cases it, so DIN and
            // WM map back, and OTHER reaches the default branch, which gives Other again.
            myIni.IniWriteValue("AEH_View", "ColorCode", this.AEH_Darstellung.ToString());
            myIni.IniWriteValue("Font", "Fontsize", this.FontSize.ToString());
            myIni.IniWriteValue("Font", "Fontname", this.FontName);
            // Writes 1 for true and 0 for false, matching the constructor's rule that only 1 reads
            // back as true.
            int iValue = 0;
            if (this.UsbConnection_Allow)
            {
                iValue = 1;
            }
            // IniFile trims the section name, so "USER_SETTINGS " is the section the constructor
            // reads.
            myIni.IniWriteValue("USER_SETTINGS ", "USBConnection_Allow", iValue.ToString());
            iValue = 0;
            if (this.EthernetConnection_Allow)
            {
                iValue = 1;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "EthernetConnection_Allow", iValue.ToString());

            iValue = 0;
            if (this.MarkerDirection)
            {
                iValue = 1;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "MarkerDirection", iValue.ToString());

            iValue = 0;
            if (this.UsbPort_Allow)
            {
                iValue = 1;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "USBPort_Allow", iValue.ToString());
            iValue = 0;
            if (this.TLS_Allow)
            {
                iValue = 1;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "TLS_Allow", iValue.ToString());

            iValue = 0;
            if (this.FontMpp)
            {
                iValue = 1;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "FontMPP", iValue.ToString());
            iValue = 0;
            if (this.ToolPanel)
            {
                iValue = 1;
            }

            myIni.IniWriteValue("USER_SETTINGS ", "ToolPanel", iValue.ToString());

            // These three start from 1 and clear it when the flag is false; they still write the
            // same 1/0 values as the flags above.
            iValue =1;
            if (!this.SicherheitsAbfrageBeimSpeichern)
            {
                iValue = 0;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "SicherheitsAbfrageBeimSpeichern", iValue.ToString());

            iValue = 1;
            if (!this.ViewTargetPoints)
            {
                iValue = 0;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "ViewTargetPoints", iValue.ToString());

            iValue = 1;
            if (!this.MarkingTextSeprateView)
            {
                iValue = 0;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "MarkingTextSeprateView", iValue.ToString());
            // Display positions are written as their integer values, which the constructor casts
            // straight back to the enums.
            myIni.IniWriteValue("USER_SETTINGS ", "Versdrahtungsmerkmal_Anzeige_pos1", ((int)this.Versdrahtungsmerkmal_Anzeige_pos1).ToString());
            myIni.IniWriteValue("USER_SETTINGS ", "Versdrahtungsmerkmal_Anzeige_pos2", ((int)this.Versdrahtungsmerkmal_Anzeige_pos2).ToString());
            myIni.IniWriteValue("USER_SETTINGS ", "Versdrahtungsmerkmal_Anzeige_pos3", ((int)this.Versdrahtungsmerkmal_Anzeige_pos3).ToString());
            myIni.IniWriteValue("USER_SETTINGS ", "Versdrahtungsmerkmal_Anzeige_pos4", ((int)this.Versdrahtungsmerkmal_Anzeige_pos4).ToString());
            myIni.IniWriteValue("USER_SETTINGS ", "Versdrahtungsmerkmal_Anzeige_pos5", ((int)this.Versdrahtungsmerkmal_Anzeige_pos5).ToString());
            myIni.IniWriteValue("USER_SETTINGS ", "MontagehinweisMerkmal_Anzeige", ((int)this.MontagehinweisMerkmal_Anzeige).ToString());


            iValue = 0;
            if (this.ExternalComand)
            {
                iValue = 1;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "ExternalComand", iValue.ToString());
            iValue = 0;
            if (this.FeederExtendedCrossSection)
            {
                iValue = 1;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "FeedExtendedCrossSection", iValue.ToString());

            iValue = 0;
            if (this.Support_Allow)
            {
                iValue = 1;
            }
            myIni.IniWriteValue("USER_SETTINGS ", "Remotdesktop_Allow", iValue.ToString());



            // Einheitmm, PortNummer, EndLessMarkerLength and the MarkerDirection values come from
            // Settings; the constructor of this class does not read the Unit, TCPPort or Print
            // sections.
            if (this.Einheitmm)
            {
                myIni.IniWriteValue("Unit", "mm", System.Convert.ToString(1));
            }
            else
            {
                myIni.IniWriteValue("Unit", "mm", System.Convert.ToString(0));

            }
            myIni.IniWriteValue("Language", "value", this.Language);
            myIni.IniWriteValue("TCPPort", "port", this.PortNummer);
            myIni.IniWriteValue("Print", "EndLessLength", this.EndLessMarkerLength.ToString());
            myIni.IniWriteValue("Print", "MarkerDirectionQuelle", this.MarkerDirectionQuelle.ToString());
            myIni.IniWriteValue("Print", "MarkerDirectionZiel", this.MarkerDirectionZiel.ToString());
            myIni.IniWriteValue("Font", "Fontname", this.FontName);
            try
            {
                myIni.IniWriteValue("Font", "Fontsize", this.FontSize.ToString());
            }
            catch
            {

            }
            // Written as TRUE or FALSE, which the constructor compares after upper-casing.
            string sAutoRun = "FALSE";
            if (this.AutoRun)
            {
                sAutoRun = "TRUE";
            }
            myIni.IniWriteValue("Process_behavior", "AutoRun", sAutoRun);

            sAutoRun = "FALSE";
            if (this.DeleteJobAfterProcessing)
            {
                sAutoRun = "TRUE";
            }
            myIni.IniWriteValue("Process_behavior", "DeleteJobAfterProcessing", sAutoRun);

            try
            {
                Settings._IniReadWriteMutex.ReleaseMutex();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns "" for null; otherwise it doubles each backslash and each single quote so the
        /// text fits inside a quoted SQL literal, e.g. a\b'c becomes a\\b''c.
        /// </summary>
        private static string EscapeSqlValue(string sValue)
        {
            if (sValue == null)
                return "";
            return sValue.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Returns only the condition text, without WHERE, and joins active filters with " and ".
        /// With every filter off it returns an empty string. Example: Projects "P1" and KabelFarbe
        /// "rt", with all other filters off, give " (ProjectName = 'P1')  and  Kabelfarbe = 'rt'".
        /// </summary>
        public string GetSQLFilter()
        {
            Settings._IniReadWriteMutex.WaitOne(1000);

            string sSQL = "";

            if (this.KabelLaenge.ToUpper() != "ALL" && this.KabelLaenge.Trim() != "")
            {
                // The first possible filter needs no " and " prefix. It casts the stored length to
                // decimal(12,2) and compares it with the quoted, escaped filter text.
                sSQL = sSQL + " cast(jobs.Kabellaenge as decimal(12,2)) = '" + EscapeSqlValue(this.KabelLaenge) + "'";
            }
            if (this.Projects.ToUpper() != "ALL" && this.Projects.Trim() != "")
            {
                // " and " is added only when an earlier filter has already produced text.
                if (sSQL.Trim() != "")
                    sSQL += " and ";
                // Each '|'-separated value becomes one ProjectName alternative, so "A|B" gives "
                // (ProjectName = 'A' or ProjectName = 'B') ". Split keeps empty parts, so "A|"
                // also adds ProjectName = ''.
                string[] sValues = this.Projects.Split('|');
                int iCount = 0;
                string sOrText = "";
                foreach (string sValue in sValues)
                {
                    if (iCount > 0)
                    {
                        sOrText += " or ";
                    }
                    sOrText += "ProjectName = '" + EscapeSqlValue(sValue) + "'";
                    iCount++;
                }
                sSQL += " (" + sOrText + ") ";
            }

            if (this.Buendel.ToUpper() != "ALL" && this.Buendel.Trim() != "")
            {
                if (sSQL.Trim() != "")
                    sSQL += " and ";
                // Buendel uses the same OR grouping as Projects.
                string[] sValues = this.Buendel.Split('|');
                int iCount = 0;
                string sOrText = "";
                foreach (string sValue in sValues)
                {
                    if (iCount > 0)
                    {
                        sOrText += " or ";
                    }
                    sOrText += "Buendel = '" + EscapeSqlValue(sValue) + "'";
                    iCount++;
                }
                sSQL += " (" + sOrText + ") ";
            }


            if (this.KabelFarbe.ToUpper() != "ALL" && this.KabelFarbe.Trim() != "")
            {
                if (sSQL.Trim() != "")
                    sSQL += " and ";
                sSQL = sSQL + " Kabelfarbe = '" + EscapeSqlValue(this.KabelFarbe) + "'";
            }
            if (this.WireCrossSection > 0)
            {
                if (sSQL.Trim() != "")
                    sSQL += " and ";
                string DB_Value = "";
                // Maps the WireVariants code to the decimal text used in the database: code 4
                // (Wire1_50) gives " Kabelquerschnitt like 1.5". The value goes in without quotes.
                switch (this.WireCrossSection)
                {
                    case (int)WPC.Common.WireVariants.Wire0_08:
                        DB_Value = "0.08";
                        break;
                    case (int)WPC.Common.WireVariants.Wire0_14:
                        DB_Value = "0.14";
                        break;
                    case (int)WPC.Common.WireVariants.Wire0_25:
                        DB_Value = "0.25";
                        break;
                    case (int)WPC.Common.WireVariants.Wire0_34:
                        DB_Value = "0.34";
                        break;
                    case (int)WPC.Common.WireVariants.Wire0_50:
                        DB_Value = "0.5";
                        break;
                    case (int)WPC.Common.WireVariants.Wire0_75:
                        DB_Value = "0.75";
                        break;
                    case (int)WPC.Common.WireVariants.Wire1_00:
                        DB_Value = "1";
                        break;
                    case (int)WPC.Common.WireVariants.Wire1_50:
                        DB_Value = "1.5";
                        break;
                    case (int)WPC.Common.WireVariants.Wire2_50:
                        DB_Value = "2.5";
                        break;
                    case (int)WPC.Common.WireVariants.Wire4_00:
                        DB_Value = "4";
                        break;
                    case (int)WPC.Common.WireVariants.Wire6_00:
                        DB_Value = "6";
                        break;
                    case (int)WPC.Common.WireVariants.Wire10_00:
                        DB_Value = "10";
                        break;
                    case (int)WPC.Common.WireVariants.Wire16_0:
                        DB_Value = "16";
                        break;
                    case (int)WPC.Common.WireVariants.Wire25_0:
                        DB_Value = "25";
                        break;
                    case (int)WPC.Common.WireVariants.Wire35_0:
                        DB_Value = "35";
                        break;
                    case (int)WPC.Common.WireVariants.Wire50_0:
                        DB_Value = "50";
                        break;
                }
                sSQL = sSQL + " Kabelquerschnitt like " + DB_Value;
            }
            if (this.WireEndProcessingSource > 0)
            {
                if (sSQL.Trim() != "")
                    sSQL += " and ";
                // Subtracts 1 to turn the stored 1-based choice into the Id, so
                // WireEndProcessingSource 1 gives Id 0.
                sSQL = sSQL + " LeiterendbearbeitungQuelle_Id = " + (this.WireEndProcessingSource - 1).ToString();
            }
            if (this.WireEndProcessingTarget > 0)
            {
                if (sSQL.Trim() != "")
                    sSQL += " and ";
                sSQL = sSQL + " LeiterendbearbeitungZiel_Id = " + (this.WireEndProcessingTarget - 1).ToString();
            }
            try
            {
                Settings._IniReadWriteMutex.ReleaseMutex();
            }
            catch
            {

            }
            return sSQL;
        }
        /// <summary>
        /// Stores startIP in the inherited DHCPStartIP and writes it, with the channel number, to
        /// the DHCP section; it always returns true.
        /// </summary>
        public bool SetDHCPSettings(int iChannel, string startIP)
        {
            this.DHCPStartIP = startIP;
            IniFile myIni = new IniFile(this.Path + "\\Data\\setting.ini");
            myIni.IniWriteValue("DHCP", "DHCPStartIP", startIP);
            myIni.IniWriteValue("DHCP", "USBChannel", iChannel.ToString());
            return true;
        }
    }
}
