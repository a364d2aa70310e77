/*
 * Extends the base settings with values for a UI tool read from the same setting.ini: the grid
 * column order, a logo file name and a default marker type per wire cross-section. The base
 * constructor runs first and loads the base values and value.xml; this constructor then reopens
 * the INI under the shared static mutex and rereads the DHCP keys into fields that hide the base
 * ones. SaveSettings writes the default types, print tool path, unit and column order back under
 * that mutex. SlotValue substitutes fallback text for empty wire values.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace WPC.Common
{
    public class SettingsWPFTool : Settings
    {
        
        /// <summary>
        /// These three hide the base fields of the same names: code holding the object as Settings
        /// sees the base copies, and assigning one copy leaves the other unchanged.
        /// </summary>
        public bool  DHCPOn;
        public string DHCPStartIP;
        public string DHCPMacFilter;
        /// <summary>
        /// One [DefaultWire] key per cross-section, named like Typ_0_50; SaveSettings writes each
        /// back under the same key.
        /// </summary>
        public string DefaultMarkerTyp0_50Wire;
        public string DefaultMarkerTyp0_75Wire;
        public string DefaultMarkerTyp1_00Wire;
        public string DefaultMarkerTyp1_50Wire;
        public string DefaultMarkerTyp2_50Wire;
        public string DefaultMarkerTyp0_08Wire;
        public string DefaultMarkerTyp0_14Wire; 
        public string DefaultMarkerTyp0_25Wire;
        public string DefaultMarkerTyp0_34Wire;
        public string DefaultMarkerTyp4_00Wire;
        public string DefaultMarkerTyp6_00Wire; 
        public string DefaultMarkerTyp10_00Wire;
        public string DefaultMarkerTyp16_00Wire;
        public string DefaultMarkerTyp25_00Wire;
        public string DefaultMarkerTyp35_00Wire;
        public string DefaultMarkerTyp50_00Wire;
        /// <summary>
        /// Entry i holds the value of key col(i+1), and SaveSettings writes them back in that
        /// order.
        /// </summary>
        public List<int> DataGridViewDisplayIndex = new List<int>();

        /// <summary>
        /// Replaced in the constructor by the [Logo] value, so this text stands only until then.
        /// </summary>
        private string _sLogoFileName = "logoWI.png";
         

        /// <summary>
        /// DataViewColCount is how many colN keys are tried; with the default path "." the INI is
        /// found relative to the working directory.
        /// </summary>
        public SettingsWPFTool( int DataViewColCount, string _sPath = ".") : base( _sPath)
        {

            // After 1000 ms the read goes ahead without the lock, and finally releases only a lock
            // it took.
            bool bLocked = Settings._IniReadWriteMutex.WaitOne(1000);

            IniFile INI = new IniFile(Path + "\\Data\\setting.ini");

            // IniFile trims the key, so the trailing space does not matter.
            _sLogoFileName = INI.IniReadValue("Logo", "logoFileName ");

            DataGridViewDisplayIndex.Clear();
            // A grid column value that is missing or not a number stops the loop, and
            // DataGridViewDisplayIndex keeps only the columns read before it; the DHCP and
            // default-type fields are read all the same.
            try
            {
                // Example: with DataViewColCount 5, col1=2, col2=0 and col3 missing, the list
                // becomes [2, 0] and col4 and col5 are not read.
                for (int ii = 1; ii <= DataViewColCount; ii++)
                {
                    string _sColIndex = INI.IniReadValue("DataGridViewDisplayIndex",
                       "col" + ii.ToString());
                    int iColIndex;
                    if (!int.TryParse(_sColIndex, out iColIndex))
                        break;
                    DataGridViewDisplayIndex.Add(iColIndex);
                }

                // If a read from here on throws, the empty catch swallows it and the fields not
                // yet assigned keep false or null.
                this.DHCPOn = INI.IniReadValue("DHCP", "DHCPOn") == "1";

                this.DHCPStartIP = INI.IniReadValue("DHCP", "DHCPStartIP");

                this.DHCPMacFilter = INI.IniReadValue("DHCP", "DHCPMacFilter");

                this.DefaultMarkerTyp0_08Wire = INI.IniReadValue("DefaultWire", "Typ_0_08");


                this.DefaultMarkerTyp0_14Wire = INI.IniReadValue("DefaultWire", "Typ_0_14");

                this.DefaultMarkerTyp0_25Wire = INI.IniReadValue("DefaultWire", "Typ_0_25");


                this.DefaultMarkerTyp0_34Wire = INI.IniReadValue("DefaultWire", "Typ_0_34");


                this.DefaultMarkerTyp0_50Wire = INI.IniReadValue("DefaultWire", "Typ_0_50");


                this.DefaultMarkerTyp0_75Wire = INI.IniReadValue("DefaultWire", "Typ_0_75");


                this.DefaultMarkerTyp1_00Wire = INI.IniReadValue("DefaultWire", "Typ_1_00");

                this.DefaultMarkerTyp1_50Wire = INI.IniReadValue("DefaultWire", "Typ_1_50");

                this.DefaultMarkerTyp2_50Wire = INI.IniReadValue("DefaultWire", "Typ_2_50");



                this.DefaultMarkerTyp4_00Wire = INI.IniReadValue("DefaultWire", "Typ_4_00");

                this.DefaultMarkerTyp6_00Wire = INI.IniReadValue("DefaultWire", "Typ_6_00");

                this.DefaultMarkerTyp10_00Wire = INI.IniReadValue("DefaultWire", "Typ_10_00");


                this.DefaultMarkerTyp16_00Wire = INI.IniReadValue("DefaultWire", "Typ_16_00");


                this.DefaultMarkerTyp25_00Wire = INI.IniReadValue("DefaultWire", "Typ_25_00");


                this.DefaultMarkerTyp35_00Wire = INI.IniReadValue("DefaultWire", "Typ_35_00");


                this.DefaultMarkerTyp50_00Wire = INI.IniReadValue("DefaultWire", "Typ_50_00");

            }
            catch
            {

            }
            finally {
                if (bLocked)
                    Settings._IniReadWriteMutex.ReleaseMutex();
            }
            

        }

        /// <summary>
        /// Writes only the default types, print tool path, unit and column order; DHCP values,
        /// colors, USB addresses and the logo name are not saved here.
        /// </summary>
        public void SaveSettings()
        {

            // The result of the wait is ignored, so after 1000 ms the writes go ahead whether or
            // not this thread holds the lock.
            Settings._IniReadWriteMutex.WaitOne(1000);

            IniFile INI = new IniFile(Path + "\\Data\\setting.ini");

            INI.IniWriteValue("DefaultWire", "Typ_0_08", this.DefaultMarkerTyp0_08Wire);




            INI.IniWriteValue("DefaultWire", "Typ_0_14", this.DefaultMarkerTyp0_14Wire);

            INI.IniWriteValue("DefaultWire", "Typ_0_25", this.DefaultMarkerTyp0_25Wire);


            INI.IniWriteValue("DefaultWire", "Typ_0_34", this.DefaultMarkerTyp0_34Wire);


            INI.IniWriteValue("DefaultWire", "Typ_0_50", this.DefaultMarkerTyp0_50Wire);


            INI.IniWriteValue("DefaultWire", "Typ_0_75", this.DefaultMarkerTyp0_75Wire);


            INI.IniWriteValue("DefaultWire", "Typ_1_00", this.DefaultMarkerTyp1_00Wire);

            INI.IniWriteValue("DefaultWire", "Typ_1_50", this.DefaultMarkerTyp1_50Wire);

            INI.IniWriteValue("DefaultWire", "Typ_2_50", this.DefaultMarkerTyp2_50Wire);

            INI.IniWriteValue("DefaultWire", "Typ_4_00", this.DefaultMarkerTyp4_00Wire);


            INI.IniWriteValue("DefaultWire", "Typ_6_00", this.DefaultMarkerTyp6_00Wire);

            INI.IniWriteValue("DefaultWire", "Typ_10_00", this.DefaultMarkerTyp10_00Wire);


            INI.IniWriteValue("DefaultWire", "Typ_16_00", this.DefaultMarkerTyp16_00Wire);


            INI.IniWriteValue("DefaultWire", "Typ_25_00", this.DefaultMarkerTyp25_00Wire);


            INI.IniWriteValue("DefaultWire", "Typ_35_00", this.DefaultMarkerTyp35_00Wire);


            INI.IniWriteValue("DefaultWire", "Typ_50_00", this.DefaultMarkerTyp50_00Wire);


            INI.IniWriteValue("Print", "MPrintPro", this.PrintToolPath);


            // Stored as "1" for millimetres and "0" otherwise, matching the base constructor,
            // which reads "1" or an empty value as millimetres.
            int iUnitmm = 1;
            if (!Einheitmm)
            {
                iUnitmm = 0;
            }
            INI.IniWriteValue("Unit", "mm", Convert.ToString(iUnitmm));


            // Only col1 to colCount are written; a list of 2 writes col1 and col2, and this loop
            // writes no col3 or later key.
            for (int ii = 0; ii < this.DataGridViewDisplayIndex.Count; ii++)
            {
                INI.IniWriteValue("DataGridViewDisplayIndex",
                 "col" + (ii + 1).ToString(), this.DataGridViewDisplayIndex[ii].ToString());
            }

            // ReleaseMutex throws ApplicationException when the thread does not own the mutex, as
            // after a timed-out wait; the empty catch absorbs that.
            try
            {
                Settings._IniReadWriteMutex.ReleaseMutex();
            }
            catch { }


        }
        /// <summary>
        /// Full path of the logo under the data folder below the base path, with the platform's
        /// separator (Bitmap hands the name to the native image library unmapped).
        /// </summary>
        public string logoFileName
        {
            get
            {
                // Example: Path "." and logo.png give ".\Data\logo.png" on Windows and
                // "./Data/logo.png" where the separator is '/'.
                return (Path + "\\Data\\" + _sLogoFileName).Replace('\\', System.IO.Path.DirectorySeparatorChar);
            }
        }

       
    }


    /// <summary>
    /// Both getters replace only an exact empty string, giving "none" for the cross-section and
    /// "BK" for the color; a default SlotValue, whose fields start null, returns null from both.
    /// </summary>
    public struct SlotValue
    {
        private string _wireColorValue;
        public string sWireCrosssection
        {
            get
            {
                if (_wireCrosssectionValue == "")
                {
                    return "none";
                }
                else
                {
                    return _wireCrosssectionValue;
                }

            }
            set
            {
                _wireCrosssectionValue = value;
            }
        }
        public string sWireColor
        {
            get
            {
                if (_wireColorValue == "")
                {
                    return "BK";
                }
                else
                {
                    return _wireColorValue;
                }

            }
            set
            {
                _wireColorValue = value;
            }
        }

        private string _wireCrosssectionValue;

    }

}
