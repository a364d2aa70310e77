/*
 * Reads a semicolon-separated wire list file and turns each line into a row of the main grid.
 * Lengths are converted to millimetres, cross-sections are rounded to two decimals, marker types
 * come from Settings, label text is built from the labelling dialog's pattern, and end-treatment
 * defaults are looked up by cross-section and category. The rows are added in one batch at the
 * end. The rest of the class handles the grid: moving rows, dragging headers to reorder columns,
 * showing or hiding columns from the labelling dialog's check boxes, sorting, and saving the
 * column order on close. Dialog settings are persisted by SaveWndFrom objects built from lists of
 * control names, so the Init methods must fill those lists before LoadSettingInfos runs. The
 * transfer button checks the project name, the PDF path and the grid contents before it builds an
 * XML document and hands it to the send dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

using System.Drawing.Printing;

using WPCServer.WPC.Common;

using WI.UndoDataGridView;


namespace WPC
{
    public partial class WPCMainFrm : System.Windows.Forms.Form
    {
        #region De-/Initialize

        /// <summary>
        /// Importieren einer einzelnen Datei
        /// </summary>
        /// <param name="sAderFileName"></param>
        private void ImportEplanFile(string sAderFileName, bool deleteFileAfterImport)
        {
            // The finally block hides pnlProcessView however the import ends. An exception thrown
            // while a line is parsed still propagates to the caller, but only after the panel is
            // hidden.
            try
            {
                // When the file does not exist, the only effect is the message box in the else
                // branch, and the grid is left unchanged.
                if (File.Exists(sAderFileName))
                {
                    // lies die Einträge
                    string[] adern = File.ReadAllLines(sAderFileName, Encoding.Default);
                    // All lines are split up front, so each field is addressed by position: fields
                    // 1 to 21 are read per line, and 22 to 32 are optional.
                    string[][] splittadern = new string[adern.Length][];

                    for (int i = 0; i < adern.Length; i++)
                    {
                        splittadern[i] = adern[i].Split(';');
                    }
                    // New rows are gathered here and added with a single AddRange after the loop.
                    // If a line throws part way through, none of the rows from this file reach the
                    // grid.
                    List<DataGridViewRow> addNewRows = new List<DataGridViewRow>();

                    // The bar's Value is set to the loop index, so its highest value is Length − 1
                    // and it never quite reaches Maximum.
                    progressBar1.Maximum = adern.Length;

                    for (int i = 0; i < adern.Length; i++)
                    {
                        progressBar1.Value = i;

                        // Only the first line supplies the project name, taken from field 19. If
                        // that line is too short, the caught exception leaves the name empty.
                        if (i == 0)
                        {
                            // Übernahme des Projektnamen
                            string sProjectName = "";
                            try
                            {
                                sProjectName = splittadern[i][19];
                            }
                            catch
                            {
                            }
                            // Single quotes become double quotes before the name is shown, so A'B
                            // is displayed as A"B.
                            txtBProjectName.Text = sProjectName.Replace("\'", "\"");
                        }

                        // All per-line values are reset here on every iteration. The treatment and
                        // contact-size fields are never filled from the file, so they reach the
                        // grid empty. Both category values start at "1".
                        string sSrc = "";
                        string sSrcName = "";
                        string sSrcLocation = "";
                        string sSrcPlace = "";
                        string sSrcFunc = "";
                        string sSrcPort = "";
                        string sDest = "";
                        string sDestName = "";
                        string sDestLocation = "";
                        string sDestPlace = "";
                        string sDestFunc = "";
                        string sDestPort = "";
                        string sCrossSection = "";
                        string sSrcTerminal = "";
                        string sMarkerTyp = "";
                        string sSrcM = "";
                        string sDestM = "";
                        string sSrcCategory = "1";
                        string sDestCategory = "1";
                        string sSrcPotential = "";
                        string sDestPotential = "";
                        string sSrcLength = "";
                        string sWireCount = "0";
                        string sSrcCC = "";
                        string sDestCC = "";
                        string sSrcTreatment = "";
                        string sSrcContactSizeAndMeasuringMethod = "";
                        string sSrcContactSizeAndMeasuringMethodNr = "";
                        string sSrcContactSizeAndMeasuringMethodText = "";
                        string sSrcContactSizeAndMeasuringMethodWiretype = "";
                        string sDestContactSizeAndMeasuringMethod = "";
                        string sDestContactSizeAndMeasuringMethodNr = "";
                        string sDestContactSizeAndMeasuringMethodText = "";
                        string sDestContactSizeAndMeasuringMethodWiretype = "";
                        string sFurtherConnectionInfoEnd = "";
                        string sAdditionalInfo1 = "";
                        string sAdditionalInfo2 = "";
                        // Funktionale Zuordnung
                        sSrcFunc = splittadern[i][1];
                        // Source fields 1 to 6 and destination fields 11 to 16 mirror each other
                        // (function, name, location, place, BMK, port). These fields and fields 7,
                        // 8, 10, 17, 18 and 19 are read without a guard. A line with fewer than 20
                        // fields therefore throws IndexOutOfRangeException and ends the whole
                        // import.
                        sDestFunc = splittadern[i][11];

                        // Bezeichnung der Anlage
                        sSrcName = splittadern[i][2];
                        sDestName = splittadern[i][12];
                        // Funktions- bzw  Standort-Kenzeichen-2
                        sSrcLocation = splittadern[i][3];
                        sDestLocation = splittadern[i][13];
                        // Aufstellungsort
                        sSrcPlace = splittadern[i][4];
                        sDestPlace = splittadern[i][14];
                        // BMK
                        sSrc = splittadern[i][5];
                        // The BMK values from fields 5 and 15 go to cells 4 and 16, and they also
                        // feed the BMK element of the label pattern below.
                        sDest = splittadern[i][15];
                        // Port
                        sSrcPort = splittadern[i][6];
                        sDestPort = splittadern[i][16];
                        // Fields 20 and 21 are the source and destination end-treatment numbers. If the
                        // line is too short or the field is blank, each defaults to "1".
                        if (splittadern[i].Count() > 20)
                            sSrcCategory = splittadern[i][20];
                        if (splittadern[i].Count() > 21)
                            sDestCategory = splittadern[i][21];

                        // Only blank or whitespace values are replaced. A padded value such as " 2
                        // " is kept, and it still parses later because int.Parse accepts
                        // surrounding whitespace.
                        if (sSrcCategory.Trim() == "") sSrcCategory = "1";
                        if (sDestCategory.Trim() == "") sDestCategory = "1";

                        // Länge der Adern
                        string tlength = splittadern[i][7];// Länge
                        // The multiplier converts each unit to millimetres and is only used inside
                        // the branch that sets it.
                        int multiplier = 1;
                        // "cm", "dm" and "km" must be tested before "m", because all contain "m"
                        // and would otherwise be read as metres. IndexOf > 0 needs at least one
                        // character before the unit, so "m5" matches nothing. A value with no
                        // recognised unit leaves sSrcLength empty. Example: "12 cm" becomes "12",
                        // times 10, giving "120".
                        if (tlength.IndexOf("mm") > 0)
                        {
                            multiplier = 1;
                            sSrcLength = tlength.Replace("mm", "");
                            sSrcLength = sSrcLength.Trim();
                        }
                        else if (tlength.IndexOf("cm") > 0)
                        {
                            multiplier = 10;
                            sSrcLength = tlength.Replace("cm", "");
                            sSrcLength = (Glob.ToDouble(sSrcLength.Trim()) * multiplier).ToString();
                        }
                        else if (tlength.IndexOf("dm") > 0)
                        {
                            multiplier = 100;
                            sSrcLength = tlength.Replace("dm", "");
                            sSrcLength = (Glob.ToDouble(sSrcLength.Trim()) * multiplier).ToString();
                        }
                        else if (tlength.IndexOf("km") > 0)
                        {
                            // One kilometre is 1,000,000 millimetres, so "2 km" gives 2 ×
                            // 1,000,000 = "2000000".
                            multiplier = 1000000;
                            sSrcLength = tlength.Replace("km", "");
                            sSrcLength = (Glob.ToDouble(sSrcLength.Trim()) * multiplier).ToString();
                        }
                        else if (tlength.IndexOf("m") > 0)
                        {
                            // Replace("m", "") removes every m in the text, not just the unit.
                            // This branch is reached only when none of the longer units matched.
                            // Example: "2 m" becomes "2", and 2 × 1000 = "2000".
                            multiplier = 1000;
                            sSrcLength = tlength.Replace("m", "");
                            sSrcLength = (Glob.ToDouble(sSrcLength.Trim()) * multiplier).ToString();
                        }
                        // Each imported line counts as one wire.
                        sWireCount = "1";

                        // Wird nicht exportiert in Eplan
                        sSrcCC = "";
                        // Both end CC values are always empty for imported rows.
                        sDestCC = "";

                        #region Bestimme den Querschnitt der Ader
                        // The cross-section comes from field 18 and is rewritten below into a
                        // fixed two-decimal form.
                        sCrossSection = splittadern[i][18];

                        try
                        {
                            // Ersteinmal auf 2 Kommastellen gerundet
                            double d = double.Parse(sCrossSection.Replace(",", "."), CultureInfo.InvariantCulture);
                            // Commas are accepted as decimal separators, and F2 with the invariant
                            // culture always gives two decimals and a dot: "1,5" becomes "1.50"
                            // and "4" becomes "4.00". The marker chain below then matches by
                            // substring, in order. "6.0" is tested with StartsWith because "16.00"
                            // also contains "6.0"; with StartsWith, "16.00" falls through to the
                            // 16.0 entry instead. A value that fits no entry, such as "120.00",
                            // leaves the marker type empty.
                            sCrossSection = String.Format(CultureInfo.InvariantCulture, "{0:F2}", d);
                        }
                        catch
                        {
                            // The placeholder text is not empty, so the row is still created. It
                            // matches none of the marker substrings, so the marker type becomes
                            // empty, and the same text is passed on to Mm2Awg and to the treatment
                            // lookup.
                            sCrossSection = "Eplan format error";
                        }


                        // Jetzt bestimmen wir die Preissildchen aufgrund des Adernquerschnittes
                        if (sCrossSection.Contains("2.5")) sMarkerTyp = Settings.DefaultMarkerTyp2_50Wire;
                        else if (sCrossSection.Contains("1.5")) sMarkerTyp = Settings.DefaultMarkerTyp1_50Wire;
                        else if (sCrossSection.Contains("1.0")) sMarkerTyp = Settings.DefaultMarkerTyp1_00Wire;
                        else if (sCrossSection.Contains("0.75")) sMarkerTyp = Settings.DefaultMarkerTyp0_75Wire;
                        else if (sCrossSection.Contains("0.5")) sMarkerTyp = Settings.DefaultMarkerTyp0_50Wire;
                        else if (sCrossSection.Contains("0.08")) sMarkerTyp = Settings.DefaultMarkerTyp0_08Wire;
                        else if (sCrossSection.Contains("0.14")) sMarkerTyp = Settings.DefaultMarkerTyp0_14Wire;
                        else if (sCrossSection.Contains("0.25")) sMarkerTyp = Settings.DefaultMarkerTyp0_25Wire;
                        else if (sCrossSection.Contains("0.34")) sMarkerTyp = Settings.DefaultMarkerTyp0_34Wire;

                        else if (sCrossSection.Contains("4.0")) sMarkerTyp = Settings.DefaultMarkerTyp4_00Wire;
                        else if (sCrossSection.StartsWith("6.0")) sMarkerTyp = Settings.DefaultMarkerTyp6_00Wire;
                        else if (sCrossSection.Contains("10.0")) sMarkerTyp = Settings.DefaultMarkerTyp10_00Wire;
                        else if (sCrossSection.Contains("16.0")) sMarkerTyp = Settings.DefaultMarkerTyp16_00Wire;
                        else if (sCrossSection.Contains("25.0")) sMarkerTyp = Settings.DefaultMarkerTyp25_00Wire;
                        else if (sCrossSection.Contains("35.0")) sMarkerTyp = Settings.DefaultMarkerTyp35_00Wire;
                        else if (sCrossSection.Contains("50.0")) sMarkerTyp = Settings.DefaultMarkerTyp50_00Wire;


                        else sMarkerTyp = "";

                        #endregion

                        // (0)Zielklemme, Zielstecker, Kernummer, Seite 
                        string sDestTerminal = splittadern[i][8];
                        // Potenzial
                        string sPotential = splittadern[i][17];
                        // Projektname
                        string sProject = splittadern[i][19];
                        // Quelle und Ziel=Klemme
                        sSrcTerminal = splittadern[i][10];

                        // Aufgeschlüsselte Information der Werkzeuge
                        // DeviceType: Gerätetyp
                        try { sSrcContactSizeAndMeasuringMethodNr = splittadern[i][22]; }
                        catch { }
                        // ConnectionStart: Anschlussstelle
                        try { sSrcContactSizeAndMeasuringMethodText = splittadern[i][23]; }
                        catch { }
                        // ConnectionTypeSerial: Serielle Schnittstelle (Typ/Betriebsart)
                        try { sSrcContactSizeAndMeasuringMethodWiretype = splittadern[i][24]; }
                        catch { }
                        // Function: Funktion
                        try { 
                            // Fields 22 to 32 are optional. Each read sits in its own try block,
                            // so a line that ends early leaves the remaining values empty instead
                            // of stopping the import. Field 25 goes to sSrcPotential, which is
                            // written to cell 37, separate from the potential in cell 18.
                            sSrcPotential = splittadern[i][25]; 
                        }
                        catch { }
                        // FurtherConnectionInformationStart: Weitere Angaben zum Anschluß
                        try { sDestContactSizeAndMeasuringMethodNr = splittadern[i][26]; }
                        catch { }
                        // ConnectionEndB: Anschlussstelle B
                        try { sDestContactSizeAndMeasuringMethodText = splittadern[i][27]; }
                        catch { }
                        // ConnectionTypeSerialB: Serielle Schnittstelle (Typ/Betriebsart)B
                        try { sDestContactSizeAndMeasuringMethodWiretype = splittadern[i][28]; }
                        catch { }
                        // FunctionB: FunktionB
                        try { sDestPotential = splittadern[i][29]; }
                        catch { }
                        // FurtherConnectionInformationEndB: Weitere Angaben zum Anschluß
                        try { sFurtherConnectionInfoEnd = splittadern[i][30]; } catch { }
                        // Fields 31 and 32 end up in cells 43 and 44.
                        try { sAdditionalInfo1 = splittadern[i][31]; } catch { }
                        try { sAdditionalInfo2 = splittadern[i][32]; } catch { }

                        //=============================================================
                        // Jetzt wird die Beschriftung generiert
                        List<BeschriftungsElement>          beschriftungsMuster = _formBeschriftungdlg.beschriftungsMusterEplan;
                        // Both labels are rebuilt for every line by walking the dialog's pattern
                        // list in order. Example: the pattern [separator "-", BMK,
                        // UntergeordnetesBMK] with source BMK "K1" and port "13" gives "-K1-13".
                        // The current separator is also placed before the first piece, so a label
                        // can start with it.
                        sSrcM = "";
                        sDestM = "";

                        // The separator starts empty and stays in force for every later element
                        // until another separator element replaces it.
                        string sTrennzeichen = "";
                        foreach (BeschriftungsElement tElement in beschriftungsMuster)
                        {
                            // Element types that no case here handles add nothing to either label.
                            switch (tElement.Typ)
                            {
                                case FormBeschriftung.BeschrifungsTyp.Trennzeichen:
                                    {
                                        sTrennzeichen = tElement.Value;
                                        break;
                                    }
                                case FormBeschriftung.BeschrifungsTyp.UntergeordnetesBMK:
                                    {
                                        // A piece is appended, together with its separator, only
                                        // when it is non-empty, so a missing value does not leave
                                        // a doubled separator.
                                        if (!string.IsNullOrEmpty(sSrcPort))
                                            sSrcM += sTrennzeichen + sSrcPort;

                                        if (!string.IsNullOrEmpty(sDestPort))
                                            sDestM += sTrennzeichen + sDestPort;
                                        break;
                                    }
                                case FormBeschriftung.BeschrifungsTyp.Potenzial:
                                    {
                                        // The potential from field 17 is a single value for the
                                        // line, so both labels receive the same text.
                                        if (!string.IsNullOrEmpty(sPotential))
                                            sSrcM += sTrennzeichen + sPotential;

                                        if (!string.IsNullOrEmpty(sPotential))
                                            sDestM += sTrennzeichen + sPotential;
                                        break;
                                    }
                                case FormBeschriftung.BeschrifungsTyp.NameDesZielanschlusses:
                                    {
                                        // For this element the source label gets the destination
                                        // terminal from field 8, while the destination label gets
                                        // the potential instead.
                                        if (!string.IsNullOrEmpty(sDestTerminal))
                                            sSrcM += sTrennzeichen + sDestTerminal;

                                        if (!string.IsNullOrEmpty(sPotential))
                                            sDestM += sTrennzeichen + sPotential;
                                        break;
                                    }
                                case FormBeschriftung.BeschrifungsTyp.FunktionaleZuordnung:
                                    {
                                        if (!string.IsNullOrEmpty(sSrcFunc))
                                            sSrcM += sTrennzeichen + sSrcFunc;

                                        if (!string.IsNullOrEmpty(sDestFunc))
                                            sDestM += sTrennzeichen + sDestFunc;
                                        break;
                                    }
                                case FormBeschriftung.BeschrifungsTyp.Einbauort:
                                    {
                                        if (!string.IsNullOrEmpty(sSrcPlace))
                                            sSrcM += sTrennzeichen + sSrcPlace;

                                        if (!string.IsNullOrEmpty(sDestPlace))
                                            sDestM += sTrennzeichen + sDestPlace;
                                        break;
                                    }
                                case FormBeschriftung.BeschrifungsTyp.Anlage:
                                    {
                                        // Anlage uses the name fields 2 and 12, Aufstellungsort
                                        // uses the location fields 3 and 13, and Einbauort uses
                                        // the place fields 4 and 14.
                                        if (!string.IsNullOrEmpty(sSrcName))
                                            sSrcM += sTrennzeichen + sSrcName;

                                        if (!string.IsNullOrEmpty(sDestName))
                                            sDestM += sTrennzeichen + sDestName;
                                        break;
                                    }
                                case FormBeschriftung.BeschrifungsTyp.Aufstellungsort:
                                    {
                                        if (!string.IsNullOrEmpty(sSrcLocation))
                                            sSrcM += sTrennzeichen + sSrcLocation;

                                        if (!string.IsNullOrEmpty(sDestLocation))
                                            sDestM += sTrennzeichen + sDestLocation;
                                        break;
                                    }
                                case FormBeschriftung.BeschrifungsTyp.BMK:
                                    {
                                        if (!string.IsNullOrEmpty(sSrc))
                                            sSrcM += sTrennzeichen + sSrc;

                                        if (!string.IsNullOrEmpty(sDest))
                                            sDestM += sTrennzeichen + sDest;
                                        break;
                                    }
                            }
                        }

                        // ==================================================================
                        if (sCrossSection.Trim() != "")
                        {
                            // CreateCells builds the cells from the grid's own columns, so the
                            // fixed indices below (up to 48) depend on the grid's column order and
                            // require at least 49 columns.
                            DataGridViewRow tdataGridRow = new DataGridViewRow();
                            tdataGridRow.CreateCells(this.dataGridView);

                            // Source values fill cells 0 to 5, and the matching destination values
                            // fill cells 12 to 17.
                            tdataGridRow.Cells[0].Value = sSrcFunc;
                            tdataGridRow.Cells[12].Value = sDestFunc;

                            tdataGridRow.Cells[1].Value = sSrcName; 
                            tdataGridRow.Cells[13].Value = sDestName;

                            tdataGridRow.Cells[2].Value = sSrcLocation; 
                            tdataGridRow.Cells[14].Value = sDestLocation;

                            tdataGridRow.Cells[3].Value = sSrcPlace; 
                            tdataGridRow.Cells[15].Value = sDestPlace;

                            tdataGridRow.Cells[4].Value = sSrc; 
                            tdataGridRow.Cells[16].Value = sDest;

                            tdataGridRow.Cells[5].Value = sSrcPort; 
                            tdataGridRow.Cells[17].Value = sDestPort;

                            tdataGridRow.Cells[6].Value = 
                                sSrcLength;
                            // Cell 29 holds the inch form of the same millimetre text. When the
                            // length had no recognised unit, an empty string is passed.
                            tdataGridRow.Cells[29].Value =
                                Glob.Mm2Zoll(sSrcLength);

                            tdataGridRow.Cells[7].Value = sWireCount;

                            tdataGridRow.Cells[8].Value = sCrossSection;
                            // Cell 28 holds the AWG form derived from the two-decimal
                            // cross-section text.
                            tdataGridRow.Cells[28].Value = 
                                Glob.Mm2Awg(sCrossSection);
                            // Field 10 goes to cell 9, and the destination terminal from field 8
                            // goes to cell 10 below.
                            tdataGridRow.Cells[9].Value = sSrcTerminal;

                            tdataGridRow.Cells[20].Value = 
                                sMarkerTyp;
                            // Cell 22 is overwritten at the end of the row with the count of
                            // labelled ends.
                            tdataGridRow.Cells[21].Value = sSrcCC;
                            tdataGridRow.Cells[22].Value = sDestCC;
                            // Cell 23 starts empty, which lets the treatment defaults below fill
                            // it in.
                            tdataGridRow.Cells[23].Value = sSrcTreatment;


                            // The categories go to cell 24 (source) and cell 25 (destination).
                            // Cell 26 is set here but later overwritten with "0".
                            tdataGridRow.Cells[24].Value = sSrcCategory;
                            tdataGridRow.Cells[26].Value = sSrcContactSizeAndMeasuringMethod;
                            tdataGridRow.Cells[27].Value = sDestContactSizeAndMeasuringMethod;
                            tdataGridRow.Cells[10].Value = sDestTerminal;
                            tdataGridRow.Cells[18].Value = sPotential;
                            tdataGridRow.Cells[25].Value = sDestCategory;

                            // The optional tool fields 22 to 32 fill cells 34 to 44 in field
                            // order.
                            tdataGridRow.Cells[34].Value = sSrcContactSizeAndMeasuringMethodNr;
                            tdataGridRow.Cells[35].Value = sSrcContactSizeAndMeasuringMethodText;
                            tdataGridRow.Cells[36].Value = sSrcContactSizeAndMeasuringMethodWiretype;
                            tdataGridRow.Cells[37].Value = sSrcPotential;

                            tdataGridRow.Cells[38].Value = sDestContactSizeAndMeasuringMethodNr;
                            tdataGridRow.Cells[39].Value = sDestContactSizeAndMeasuringMethodText;
                            tdataGridRow.Cells[40].Value = sDestContactSizeAndMeasuringMethodWiretype;
                            tdataGridRow.Cells[41].Value = sDestPotential;

                            tdataGridRow.Cells[42].Value = sFurtherConnectionInfoEnd;
                            tdataGridRow.Cells[43].Value = sAdditionalInfo1;
                            tdataGridRow.Cells[44].Value = sAdditionalInfo2;

                            // prüfen ob Quelle und / oder Ziel gelesen wird
                            int iAnz = 0;
                            // The dialog's Quelle and Ziel flags decide which labels are written.
                            // iAnz counts how many ends got a label, from 0 to 2, and is stored in
                            // cell 22 at the end.
                            if (_formBeschriftungdlg.Quelle)
                            {
                                tdataGridRow.Cells[11].Value = sSrcM;
                                iAnz++;
                            }
                            if (_formBeschriftungdlg.Ziel)
                            {
                                tdataGridRow.Cells[19].Value = sDestM;
                                iAnz++;
                            }

                            // int.Parse throws on an end-treatment value that is not a whole number. Fields
                            // 20 and 21 must hold digits or be blank, and blanks become "1" above.
                            // Enum.GetName returns null for a number not defined in eCategories,
                            // and that null then reaches the switch below, where it falls through
                            // to the default case.
                            string qCat = Enum.GetName(typeof(FormEdit.eCategories), int.Parse(sSrcCategory));
                            // Category numbers are turned into enum names, which both select the
                            // treatment list and drive the switches below. A number that fails
                            // int.Parse throws and stops the import.
                            string zCat = Enum.GetName(typeof(FormEdit.eCategories), int.Parse(sDestCategory));
                            // Treatment candidates for each end are looked up by the formatted
                            // cross-section together with the category name.
                            List<XElement> tSrctreatmentsList = _wireCrossSectionManager.GetDefaultNodesForTreatment(sCrossSection, qCat);

                            List<XElement> tDesttreatmentsList = _wireCrossSectionManager.GetDefaultNodesForTreatment(sCrossSection, zCat);

                            // Source defaults are the elements marked "0" or "2", and
                            // destination defaults are the ones marked "1" or "2". A "2"
                            // therefore applies to both ends. An end without such an element
                            // gets no defaults.
                            XElement tSrcWiretreatmentsDefault = tSrctreatmentsList.FirstOrDefault(element =>
                            element.Attribute("default")?.Value == "0" || element.Attribute("default")?.Value == "2");
                            // Prüft ob wir ein Wert bestimmt haben 
                            if (tSrcWiretreatmentsDefault != null)
                            {

                                // Check if the value is null or empty, set default value if needed
                                switch (qCat)
                                {
                                    // For category "none", the source cells 23, 27 and 47 get "0"
                                    // if they are still empty. Every default in this block fills
                                    // only empty cells, so a value written earlier is never
                                    // replaced.
                                    case "none":
                                        if (string.IsNullOrEmpty(tdataGridRow.Cells[23].Value?.ToString()))
                                        {
                                            tdataGridRow.Cells[23].Value = "0";
                                        }
                                        if (string.IsNullOrEmpty(tdataGridRow.Cells[27].Value?.ToString()))
                                        {
                                            tdataGridRow.Cells[27].Value = "0";
                                        }
                                        if (string.IsNullOrEmpty(tdataGridRow.Cells[47].Value?.ToString()))
                                        {
                                            tdataGridRow.Cells[47].Value = "0";
                                        }
                                        break;
                                    // Stripping writes the default element's text into cell 23
                                    // with all spaces removed, so " 8.5 " becomes "8.5", and sets
                                    // cells 27 and 47 to "0" if they are empty.
                                    case "Stripping":
                                        if (string.IsNullOrEmpty(tdataGridRow.Cells[23].Value?.ToString()))
                                        {
                                            tdataGridRow.Cells[23].Value = tSrcWiretreatmentsDefault.Value.Replace(" ", "");
                                        }
                                        if (string.IsNullOrEmpty(tdataGridRow.Cells[27].Value?.ToString()))
                                        {
                                            tdataGridRow.Cells[27].Value = "0";
                                        }
                                        if (string.IsNullOrEmpty(tdataGridRow.Cells[47].Value?.ToString()))
                                        {
                                            tdataGridRow.Cells[47].Value = "0";
                                        }
                                        break;
                                    // Any other category is handled by the name of the chosen
                                    // element. A name containing "Dimensions" fills cell 47; any
                                    // other name fills cell 23 with its text unchanged.
                                    default:
                                        switch (tSrcWiretreatmentsDefault.Name.ToString())
                                        {
                                            case string t when t.Contains("Dimensions"):
                                                if (string.IsNullOrEmpty(tdataGridRow.Cells[47].Value?.ToString()))
                                                {
                                                    tdataGridRow.Cells[47].Value = tSrcWiretreatmentsDefault.Value.Replace(" ", "");
                                                }
                                                if (string.IsNullOrEmpty(tdataGridRow.Cells[27].Value?.ToString()))
                                                {
                                                    tdataGridRow.Cells[27].Value = "0";
                                                }
                                                break;
                                            default:
                                                if (string.IsNullOrEmpty(tdataGridRow.Cells[23].Value?.ToString()))
                                                {
                                                    tdataGridRow.Cells[23].Value = tSrcWiretreatmentsDefault.Value;
                                                }
                                                if (string.IsNullOrEmpty(tdataGridRow.Cells[47].Value?.ToString()))
                                                {
                                                    tdataGridRow.Cells[47].Value = "0";
                                                }
                                                break;
                                        }
                                        // Was is das eine Abisolierlänge oder aber ein mm Wert szenario
                                        var sParentName = tSrcWiretreatmentsDefault.Parent?.Name?.ToString().Replace(" ", "");
                                        // The parent element must carry a "value" attribute; if it
                                        // does not, this line throws and ends the import. Whether
                                        // the parent's value lands in cell 23 or cell 27 depends
                                        // on whether the parent's name contains "Abisolierlaenge",
                                        // and it is written only if that cell is still empty.
                                        // Trace: for a "Dimensions" element, cell 27 is already
                                        // "0", so the parent value can only land in cell 23. For
                                        // any other element, cell 23 is already filled, so the
                                        // parent value can only land in cell 27.
                                        var sParentValue = tSrcWiretreatmentsDefault.Parent.Attribute("value").Value.Replace(" ", "");
                                        if (sParentName.Contains("Abisolierlaenge"))
                                        {
                                            if (string.IsNullOrEmpty(tdataGridRow.Cells[23].Value?.ToString()))
                                            {
                                                tdataGridRow.Cells[23].Value = sParentValue;
                                            }
                                        }
                                        else
                                        {
                                            if (string.IsNullOrEmpty(tdataGridRow.Cells[27].Value?.ToString()))
                                            {
                                                tdataGridRow.Cells[27].Value = sParentValue;
                                            }
                                        }
                                        break;
                                }
                            }

                                // The destination end follows the same steps as the source end,
                                // with cell 45 in place of 23, cell 46 in place of 27 and cell 48
                                // in place of 47. Its defaults come from elements marked "1" or
                                // "2".
                                XElement tDestWiretreatmentsDefault = tDesttreatmentsList.FirstOrDefault(element =>
                                element.Attribute("default")?.Value == "1" || element.Attribute("default")?.Value == "2");
                                // Prüft ob wir einen Destinatioswert haben
                                if (tDestWiretreatmentsDefault != null)
                                {

                                    // Check if the value is null or empty, set default value if needed
                                    switch (zCat)
                                    {
                                        case "none":
                                            if (string.IsNullOrEmpty(tdataGridRow.Cells[45].Value?.ToString()))
                                            {
                                                tdataGridRow.Cells[45].Value = "0";
                                            }
                                            if (string.IsNullOrEmpty(tdataGridRow.Cells[46].Value?.ToString()))
                                            {
                                                tdataGridRow.Cells[46].Value = "0";
                                            }
                                            if (string.IsNullOrEmpty(tdataGridRow.Cells[48].Value?.ToString()))
                                            {
                                                tdataGridRow.Cells[48].Value = "0";
                                            }
                                            break;
                                        case "Stripping":
                                            if (string.IsNullOrEmpty(tdataGridRow.Cells[45].Value?.ToString()))
                                            {
                                                tdataGridRow.Cells[45].Value = tDestWiretreatmentsDefault.Value.Replace(" ", "");
                                            }
                                            if (string.IsNullOrEmpty(tdataGridRow.Cells[46].Value?.ToString()))
                                            {
                                                tdataGridRow.Cells[46].Value = "0";
                                            }
                                            if (string.IsNullOrEmpty(tdataGridRow.Cells[48].Value?.ToString()))
                                            {
                                                tdataGridRow.Cells[48].Value = "0";
                                            }

                                            break;
                                        default:
                                            switch (tDestWiretreatmentsDefault.Name.ToString())
                                            {
                                                case string t when t.Contains("Dimensions"):
                                                    if (string.IsNullOrEmpty(tdataGridRow.Cells[48].Value?.ToString()))
                                                    {
                                                        tdataGridRow.Cells[48].Value = tDestWiretreatmentsDefault.Value.Replace(" ", "");
                                                    }
                                                    if (string.IsNullOrEmpty(tdataGridRow.Cells[46].Value?.ToString()))
                                                    {
                                                        tdataGridRow.Cells[46].Value = "0";
                                                    }
                                                    break;
                                                default:
                                                    if (string.IsNullOrEmpty(tdataGridRow.Cells[45].Value?.ToString()))
                                                    {
                                                        tdataGridRow.Cells[45].Value = tDestWiretreatmentsDefault.Value;
                                                    }
                                                    if (string.IsNullOrEmpty(tdataGridRow.Cells[48].Value?.ToString()))
                                                    {
                                                        tdataGridRow.Cells[48].Value = "0";
                                                    }
                                                    break;
                                            }
                                            // Was is das eine Abisolierlänge oder aber ein mm Wert szenario
                                            var sParentNameDest = tDestWiretreatmentsDefault.Parent?.Name?.ToString().Replace(" ", "");
                                            // As on the source side, a missing "value" attribute
                                            // on the parent throws here. The parent's value goes
                                            // to cell 45 or cell 46 depending on the
                                            // "Abisolierlaenge" name test, and only into a cell
                                            // that is still empty.
                                            var sParentValueDest = tDestWiretreatmentsDefault.Parent.Attribute("value").Value.Replace(" ", "");
                                            if (sParentNameDest.Contains("Abisolierlaenge"))
                                            {
                                                if (string.IsNullOrEmpty(tdataGridRow.Cells[45].Value?.ToString()))
                                                {
                                                    tdataGridRow.Cells[45].Value = sParentValueDest;
                                                }
                                            }
                                            else
                                            {
                                                if (string.IsNullOrEmpty(tdataGridRow.Cells[46].Value?.ToString()))
                                                {
                                                    tdataGridRow.Cells[46].Value = sParentValueDest;
                                                }
                                            }
                                            break;
                                    }
                                }

                            // This runs after the treatment code, so cell 26 always ends up "0"
                            // for imported rows.
                            tdataGridRow.Cells[26].Value = "0";
                            // The number of labelled ends replaces the empty CC value written to
                            // cell 22 earlier.
                            tdataGridRow.Cells[22].Value = iAnz.ToString();
                            addNewRows.Add(tdataGridRow);
                            // The project is marked as changed only once a row has actually been
                            // built, so a file that yields no rows leaves the flag as it was.
                            _bProjectChanged = true;
                        }
                    }
                    // All rows from the file reach the grid in this single AddRange call.
                    dataGridView.Rows.AddRange(addNewRows.ToArray());
                    // The file is deleted only once every line was parsed, so a line that stops
                    // the import leaves the file in place.
                    if (deleteFileAfterImport)
                        File.Delete(sAderFileName);
                }
                else
                {
                    // Ansonsten wurde keine Datei ausgelesen bzw. kein Eplan Projekt gestartet
                    MessageBox.Show(this, Properties.Resources.Eplan_Exportdatei_nicht_gefund + " " +
                        sAderFileName,
                        ToolName);
                }
            }
            finally
            {
                // Hiding the panel sits in finally, so it happens on success, when the file is
                // missing, and when an exception is thrown.
                pnlProcessView.Visible = false;
            }
        }


        /// <summary>
        /// Both move buttons start disabled and are enabled only where a neighbouring row exists,
        /// and BtnUpDown_Click relies on that. Nothing is enabled on the trailing new row.
        /// </summary>
        private void DataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Buttons disable
            btnUp.Enabled = false;
            btnDown.Enabled = false;

            if (!dataGridView.CurrentRow.IsNewRow)
            {
                if (dataGridView.CurrentRow.Index > 0 && dataGridView.Rows.Count > 1)
                    if (dataGridView.CurrentRow.Index < dataGridView.Rows.Count)
                        btnUp.Enabled = true;

                // Count − 2 leaves out both the trailing new row and the last data row. Example:
                // with 3 data rows and a new row, Count is 4, so only rows 0 and 1 can move down.
                if (dataGridView.CurrentRow.Index < dataGridView.Rows.Count - 2)
                    btnDown.Enabled = true;
            }
        }

        /// <summary>
        /// Moves the current row one place up or down, depending on which button sent the event, by
        /// removing it and inserting it at the new index. Example: moving up from index 2 inserts
        /// the row at index 1.
        /// </summary>
        private void BtnUpDown_Click(object sender, EventArgs e)
        {
            int curindex = dataGridView.CurrentRow.Index;
            int newindex = curindex;
            if (sender == btnDown)
                newindex++;
            else
                newindex--;

            DataGridViewRow row = dataGridView.Rows[curindex];
            dataGridView.Rows.Remove(row);
            dataGridView.Rows.Insert(newindex, row);            

            // The first visible column is found by collection index, not by display order. If no
            // column is visible, xindex stays −1 and the cell lookup below throws.
            int xindex=-1;
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                if (col.Visible)
                {
                    xindex = col.Index;
                    break;
                }
            }
            dataGridView.CurrentCell = dataGridView.Rows[newindex].Cells[xindex];
            // The moved row becomes the current and selected row, so the next CellEnter
            // recalculates which buttons are enabled from its new position.
            dataGridView.Rows[newindex].Selected = true;
        }

        ///Settings
        /// Initialisiert die Informationen an dem Formular FormBeschriftung
        private void InitBeschriftungsInfo()
        {
            // These are the names of the labelling dialog's controls whose state SaveWndFrom
            // stores and restores. The list must be filled before LoadSettingInfos builds the
            // persister.
            _defStorObjectsList_FormBeschriftung.Add("lstBAusgewaehlteMerkmale");
            _defStorObjectsList_FormBeschriftung.Add("lstBAusgewaehlteMerkmaleE3");
            _defStorObjectsList_FormBeschriftung.Add("txtBTrennzeichen");
            _defStorObjectsList_FormBeschriftung.Add("txtBTrennzeichenE3");
            _defStorObjectsList_FormBeschriftung.Add("ckbQuelle");
            _defStorObjectsList_FormBeschriftung.Add("ckbZiel");
            _defStorObjectsList_FormBeschriftung.Add("lstBSortierReihenFolgeAusgewaehlt");
            _defStorObjectsList_FormBeschriftung.Add("rdbZiel");
            _defStorObjectsList_FormBeschriftung.Add("rdbQuelle");

            // Einblenden DataGridView Angaben
            int index = 1;
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                // One check box name is added per grid column, numbered from 1, so column 0 pairs
                // with checkBoxSichtView1. The count matches the number of columns present when
                // this runs.
                _defStorObjectsList_FormBeschriftung.Add("checkBoxSichtView" + index.ToString());
                index++;
            }

        }

        ///Settings
        private void InitDeviceListInfo()
        {
            // Only the device list box of the device dialog is persisted.
            _defStorObjectsList_FormDeviceList.Add("lstBDevice");
        }

        /// <summary>
        ///Settings
        /// Liest von Datei die Infos für die Informationen ein
        /// </summary>
        private void LoadSettingInfos()
        {
            // Each persister is built from a dialog and its list of control names, then reads its
            // file. The name lists must be filled by the Init methods before this runs.
            _saveWndFromSettings = new WndFormPersistenz.SaveWndFrom(_formBeschriftungdlg, _defStorObjectsList_FormBeschriftung);
            _saveWndFromSettings.ReadFromFile(_sMarkerSettingFileName);

            _saveWndFromDeviceList = new WndFormPersistenz.SaveWndFrom(_formDeviceListdlg, _defStorObjectsList_FormDeviceList);
            _saveWndFromDeviceList.ReadFromFile(_sDeviceListFileName);

            // Column visibility is reapplied after loading, so the grid matches the check boxes
            // that were just restored.
            AdjustViewVerdrahtungsListe();
        }

        /// <summary>
        /// Anpassung der Sichtbarkeit der Colums
        /// </summary>
        private void AdjustViewVerdrahtungsListe()
        {

            // Einblenden DataGridView Angaben
            for (int z = 0; z < dataGridView.Columns.Count; z++)
            {
                // CheckBoxView is indexed by column position and must have at least as many
                // entries as the grid has columns.
                dataGridView.Columns[z].Visible = _formBeschriftungdlg.CheckBoxView[z].Checked;
            }
            this.Refresh();
        }
        #endregion
        #region GUI Event Code
        private void RbbBeschriftung_Click(object sender, EventArgs e)
        {
            // The stored settings are reloaded before the dialog opens.
            LoadSettingInfos();
            DialogResult tRet = _formBeschriftungdlg.ShowDialog();
            // A fresh persister is built from the dialog after it closes. Settings are saved and
            // column visibility is reapplied only when the user confirms with OK.
            _saveWndFromSettings = new WndFormPersistenz.SaveWndFrom(_formBeschriftungdlg, _defStorObjectsList_FormBeschriftung);
            if (tRet == DialogResult.OK)
            {
                // Wird in die XML DateiI geschrieben 
                _saveWndFromSettings.SaveTo(_sMarkerSettingFileName);

                AdjustViewVerdrahtungsListe();
            }
        }

        /// <summary>
        /// Change the reihenfolge
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAutoSort_Click(object sender, EventArgs e)
        {
            // Die sortierung machen wir selber
            if (_order == SortOrder.None || _order == SortOrder.Descending)
            {
                // Each click flips the sort order, starting with ascending from the initial None
                // state. The comparison is done by RowComparer, which receives the form and the
                // labelling dialog.
                this.dataGridView.Sort(new RowComparer(this, SortOrder.Ascending, _formBeschriftungdlg));
                _order = SortOrder.Ascending;
            }
            else
            {
                this.dataGridView.Sort(new RowComparer(this, SortOrder.Descending, _formBeschriftungdlg));
                _order = SortOrder.Descending;
            }
        }

        private void DataGridView_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
        }

        private void RbbInfo_Click(object sender, EventArgs e)
        {
            // The version text is shown with the tool name as the caption.
            MessageBox.Show(VersionNr, ToolName);
        }

        private void RbbConnection_Click(object sender, EventArgs e)
        {
        }

        private void Panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        // Device list 
        private void RbbWPCDevices_Click(object sender, EventArgs e)
        {
            // Same pattern as the labelling dialog: reload from file, show the dialog, and save
            // only on OK.
            LoadSettingInfos();
            DialogResult tRes = _formDeviceListdlg.ShowDialog();
            _saveWndFromDeviceList = new WndFormPersistenz.SaveWndFrom(_formDeviceListdlg, _defStorObjectsList_FormDeviceList);
            if (tRes == DialogResult.OK)
            {
                // Wird in die XML DateiI geschrieben 
                _saveWndFromDeviceList.SaveTo(_sDeviceListFileName);
                this.Refresh();
            }
        }

        /// <summary>
        /// Übertrage das Projekt an den WPC
        /// </summary>
        private void RbbUebertragen_Click(object sender, EventArgs e)
        {

            // Überprüft ob der Projektname geändert worden ist
            if (txtBProjectName.Text.Trim() == "")
            {
                // An empty or whitespace-only project name stops the transfer. The name box is
                // marked red and gets focus.
                MessageBox.Show(Properties.Resources.Bitte_geben_Sie_einen_Projektn,
                    "WPC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtBProjectName.BackColor = Color.Red;
                txtBProjectName.Focus();
                return;
            }
            else
            {
                // Prüft ob die PDF existiert
                if (txtBPdfFile.Text.Trim() != "" && !System.IO.File.Exists(txtBPdfFile.Text.Trim()))
                {
                    // The PDF path is optional; it is checked only when filled in, and a path that
                    // does not exist stops the transfer.
                    MessageBox.Show(Properties.Resources.Die_zugewiesene_PDFDatei_kann_,
                        "WPC", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtBPdfFile.BackColor = Color.Red;
                    txtBPdfFile.Focus();
                    return;
                }
            }

            // 1. Check alle Spalten
            string sErrorTxt = "";
            // CheckList sets the two warning flags and the error text. A false return shows that
            // error and stops the transfer.
            bool bSelbevioCrimp = false;
            bool bNoWireLength = false;
            if (CheckList(ref bSelbevioCrimp, ref bNoWireLength, ref sErrorTxt))
            {
                // Each warning can be declined with No, which cancels the transfer before any XML
                // is built.
                if (bSelbevioCrimp && MessageBox.Show(Properties.Resources.Das_Projekt_enthält_mindestens1,
                    "WPC", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }
                if (bNoWireLength && MessageBox.Show(Properties.Resources.Das_Projekt_enthält_mindestens2,
                    "WPC", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    return;
                }

                // 2. XML erstellen
                if (dataGridView.RowCount > 1)
                {
                    // RowCount above 1 means there is at least one row besides the trailing new
                    // row. The project is serialised to XML and passed, together with the device
                    // list dialog and Settings, to the send dialog.
                    XmlDocument doc = SaveProject2XmlDocument();

                    FormSendProject2WPC.Show_DlgSendProject2WPC(_formDeviceListdlg, doc, Settings);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.Es_sind_keine_Daten_für_die_Üb,
                        "WPC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show(sErrorTxt, "WPC", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Change the existing view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button1_Click(object sender, EventArgs e)
        {
            // Toggles the label column (cell 11) between the first display position and display
            // position 11.
            if (dataGridView.Columns[11].DisplayIndex != 0)
                dataGridView.Columns[11].DisplayIndex = 0;
            else
                dataGridView.Columns[11].DisplayIndex = 11;
        }

        /// <summary>
        /// Für das drag & Drop der Columns in der DataGridView
        /// </summary>
        private void DragDataGrid_MouseDown(object sender, MouseEventArgs e)
        {
            // A left click on a header records the column index to drag; −1 means no drag is in
            // progress.
            if (e.Button == MouseButtons.Left)
            {
                var hit = (sender as DataGridView).HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    this.Cursor = Cursors.Hand;
                    _clickedDragColIndex = hit.ColumnIndex;
                }
            }
        }

        private void DragDataGrid_MouseMove(object sender, MouseEventArgs e)
        {
            // Check if left mouse button is pressed
            if (e.Button == MouseButtons.Left && _clickedDragColIndex >= 0)
            {
                // While the left button is held during a drag, the cursor shows Hand over a
                // different header and No anywhere else. Moving without the button ends the drag
                // and resets the index to −1.
                var hit = (sender as DataGridView).HitTest(e.X, e.Y);
                int hitIndex = hit.ColumnIndex;
                // Check if column header is hit and different from the initial clicked column
                if (hit.Type == DataGridViewHitTestType.ColumnHeader && _clickedDragColIndex != hitIndex)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.No;
                }
            }
            else
            {
                this.Cursor = Cursors.Default;
                _clickedDragColIndex = -1;
            }
        }

        private void DragDataGrid_MouseUp(object sender, MouseEventArgs e)
        {
            // Check if left mouse button is released
            if (e.Button == MouseButtons.Left)
            {
                var hit = (sender as DataGridView).HitTest(e.X, e.Y);
                // Check if mouse is released on column header and dragging was initiated
                if (_clickedDragColIndex >= 0 && hit.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    this.Cursor = Cursors.Hand;
                    int hitIndex = hit.ColumnIndex;
                    // Set the display index of the dragged column to the hit column's display index
                    dataGridView.SetDisplayIndex(dataGridView.Columns[_clickedDragColIndex], dataGridView.Columns[hitIndex].DisplayIndex);
                }
            }
        }

        /// <summary>
        /// On close, each column's display index is stored in column-index order. The list is
        /// cleared first so its length always equals the column count, and then the settings are
        /// saved.
        /// </summary>
        private void WPCMainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Register the view options for the columns in the datagrid 
            Settings.DataGridViewDisplayIndex.Clear();
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                Settings.DataGridViewDisplayIndex.Add(dataGridView.Columns[i].DisplayIndex);
            }

            Settings.SaveSettings();
        }
        #endregion
    }
}
