/*
 * Imports wire lists into dataGridView from semicolon-separated CSV files and from E3-WPC files,
 * applies batch edits to the selected rows, and hands the grid to an external print tool. Both
 * imports read the whole file as UTF-8, split each line on ';', normalise some columns, and fill
 * blank processing columns with the first suitable default node that _wireCrossSectionManager
 * returns for the wire gauge and each end's category. The batch edits follow one pattern: call
 * ShowPanel, step progressBar1 once per selected row, change cells, call
 * dataGridView.Add2UndoBuffer, and hide pnlProcessView in a finally block. openFileDialogWPC is
 * shared by both imports, so each import sets its own filter before it opens the dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using WI.UndoDataGridView;
using VELVORO;
using System.Xml.Xsl;
using WPCServer.WPC.Common;
using WPC.Common;


namespace WPC
{
   public partial class WPCMainFrm : Form
   {
      #region Init Wpc

      /// <summary>
      /// Resets the box's background to white on every edit, so any other colour set on it lasts
      /// only until the next keystroke or programmatic change.
      /// </summary>
      private void TxtBProjectName_TextChanged(object sender, EventArgs e)
      {
         (sender as TextBox).BackColor = Color.White;
      }

      /// <summary>
      /// Applies the same white reset to the PDF file box.
      /// </summary>
      private void TxtBPdfFile_TextChanged(object sender, EventArgs e)
      {
         (sender as TextBox).BackColor = Color.White;
      }

      #endregion

      #region Event CSV

      /// <summary>
      /// Adds one grid row per line of the chosen CSV file. It does not skip a header, so every
      /// line, including the first, is treated as data. Columns left blank by the file are filled
      /// with defaults for the conductor-end treatment of each end.
      /// </summary>
      private void RbbReadCSVFile_Click(object sender, EventArgs e)
      {
         // The dialog is also used by the E3 import with a different filter, so the filter is set
         // again here each time.
         openFileDialogWPC.Filter = "CSV files (*.csv)|*.csv";

         if (DialogResult.OK == openFileDialogWPC.ShowDialog())
         {
            try
            {
               // Any exception in the loop below ends the whole import at the outer catch. Rows
               // that were already added stay in the grid.
               string[] csv = System.IO.File.ReadAllLines(openFileDialogWPC.FileName,Encoding.UTF8);

               foreach (var row in csv)
               {
                  // The fixed 100 slots allow fixed column indices to be used below. Fields the
                  // line does not supply stay null, and a line with more than 100 fields makes
                  // CopyTo throw, which ends the import.
                  string[] spalten = new string[100];
                  row.Split(';').CopyTo(spalten, 0);
                  // Keeps only the whole-number part of column 6. For example, "1250,7" becomes
                  // "1250.7" and then "1250". A value that starts with the separator, such as
                  // ".5", is left as it is because the check needs an index above zero.
                  spalten[6] = spalten[6].Replace(',', '.');
                  if (spalten[6].IndexOf('.') > 0)
                     spalten[6] = spalten[6].Substring(0, spalten[6].IndexOf('.'));

                  try
                  {
                     // Normalises column 8 to two decimals with a dot. For example, "1.5" becomes
                     // "1,5", parses as 1.5 under de-DE, formats as "1.50" or "1,50", and ends as
                     // "1.50". A null or unparsable field lands in the catch.
                     double dTest = Convert.ToDouble(spalten[8].Replace(".", ","), CultureInfo.GetCultureInfo("de-DE"));
                     spalten[8] = string.Format("{0:F2}", dTest);
                     spalten[8] = spalten[8].Replace(',', '.');
                  }
                  catch
                  {
                     // The error text stays in column 8 and is passed on as the gauge in the node
                     // lookups below.
                     spalten[8] = "CSV format error";
                  }

                  if (Settings.Einheitmm == false)
                  {
                     try
                     {
                        double dN = Glob.ToDouble(spalten[6]);
                        spalten[29] = spalten[6];
                        spalten[6] = Glob.Zoll2mm(dN.ToString());
                     }
                     catch { }

                  }
                  // Columns 22 and 26 get "0" only when they are null or empty. A field of spaces
                  // is kept.
                  if (string.IsNullOrEmpty(spalten[22]))
                     spalten[22] = "0";

                  if (string.IsNullOrEmpty(spalten[26]))
                     spalten[26] = "0";

                  // Int32.Parse throws on a non-numeric or missing category field, which ends the
                  // import. A number that is not defined in FormEdit.eCategories gives null from
                  // Enum.GetName, and a null category falls to the default branch of the switches
                  // below.
                  var qCat = Enum.GetName(typeof(FormEdit.eCategories), Int32.Parse(spalten[(int)Merkmale.VLeiterEndBearbeitung_Quelle]));
                  var zCat = Enum.GetName(typeof(FormEdit.eCategories), Int32.Parse(spalten[(int)Merkmale.VLeiterEndBearbeitung_Ziel]));

                  // Both ends use the same normalised gauge. Only the category differs, so the two
                  // lists can contain different nodes.
                  var processingStepsLeft = _wireCrossSectionManager.GetDefaultNodesForTreatment(spalten[8], qCat);
                  var processingStepsRight = _wireCrossSectionManager.GetDefaultNodesForTreatment(spalten[8], zCat);

                  // The left end takes the first node whose default attribute is "0" or "2",
                  // and the right end below takes "1" or "2", so a "2" node serves both ends.
                  XElement matchingElementLeft = processingStepsLeft.FirstOrDefault(element => element.Attribute("default")?.Value == "0" || element.Attribute("default")?.Value == "2");


                  // The CSV path skips an end with no default node for it entirely, even for
                  // "none". The E3 import still zero-fills "none" ends.
                  if (matchingElementLeft != null)
                  {

                     // Every branch writes a cell only when it is null or whitespace, so values
                     // from the file are never overwritten.
                     switch (qCat)
                     {
                        // An end with category "none" only zero-fills VAbisolierLaenge and columns
                        // 27 and 47. It never reads the node's value.
                        case "none":
                           if (string.IsNullOrWhiteSpace(spalten[(int)Merkmale.VAbisolierLaenge]))
                              spalten[(int)Merkmale.VAbisolierLaenge] = "0";
                           if (string.IsNullOrWhiteSpace(spalten[27]))
                              spalten[27] = "0";

                           if (string.IsNullOrWhiteSpace(spalten[47]))
                              spalten[47] = "0";

                           break;
                        // For "Stripping", the node's text with its spaces removed becomes
                        // VAbisolierLaenge. Columns 27 and 47 fall back to "0".
                        case "Stripping":
                           if (string.IsNullOrWhiteSpace(spalten[(int)Merkmale.VAbisolierLaenge]))
                              spalten[(int)Merkmale.VAbisolierLaenge] = matchingElementLeft.Value.Replace(" ", "");
                           if (string.IsNullOrWhiteSpace(spalten[27]))
                              spalten[27] = "0";

                           if (string.IsNullOrWhiteSpace(spalten[47]))
                              spalten[47] = "0";
                           
                           break;
                        default:
                           // A node whose element name contains "Dimensions" supplies column 47
                           // from its text. Any other node supplies VAbisolierLaenge.
                           if (matchingElementLeft.Name.ToString().Contains("Dimensions"))
                           {
                              if (string.IsNullOrWhiteSpace(spalten[47]))
                                 spalten[47] = matchingElementLeft.Value.Replace(" ", "");

                              if (string.IsNullOrWhiteSpace(spalten[27]))
                                 spalten[27] = "0";
                           }
                           else
                           {
                              if (string.IsNullOrWhiteSpace(spalten[(int)Merkmale.VAbisolierLaenge]))
                                 spalten[(int)Merkmale.VAbisolierLaenge] = matchingElementLeft.Value;

                              if (string.IsNullOrWhiteSpace(spalten[47]))
                                 spalten[47] = "0";
                           }

                           // The parent's space-free "value" attribute goes to VAbisolierLaenge
                           // when the parent's name contains "Abisolierlaenge", and to column 27
                           // otherwise. In the Dimensions case column 27 already holds at least
                           // "0" at this point, so only the Abisolierlaenge path can still write.
                           var sParentName = matchingElementLeft.Parent?.Name?.ToString().Replace(" ", "");
                           var sParentValue = matchingElementLeft.Parent.Attribute("value").Value.Replace(" ", "");



                           if (sParentName.Contains("Abisolierlaenge"))
                           {
                              if (string.IsNullOrWhiteSpace(spalten[(int)Merkmale.VAbisolierLaenge]))
                                 spalten[(int)Merkmale.VAbisolierLaenge] = sParentValue;
                           }
                           else
                           {
                              if (string.IsNullOrWhiteSpace(spalten[27]))
                                 spalten[27] = sParentValue;

                           }

                           break;
                     }

                  }

                  // The right end mirrors the left end with other columns. Column 45 takes the
                  // role of VAbisolierLaenge, column 46 that of column 27, and column 48 that of
                  // column 47.
                  var matchingElementRight = processingStepsRight.FirstOrDefault(element => element.Attribute("default")?.Value == "1" || element.Attribute("default")?.Value == "2");
                  if (matchingElementRight != null)
                  {

                     switch (zCat)
                     {
                        case "none":
                           if (string.IsNullOrWhiteSpace(spalten[45]))
                              spalten[45] = "0";

                           if (string.IsNullOrWhiteSpace(spalten[46]))
                              spalten[46] = "0";

                           if (string.IsNullOrWhiteSpace(spalten[48]))
                              spalten[48] = "0";

                           break;
                        case "Stripping":
                           if (string.IsNullOrWhiteSpace(spalten[45]))
                              spalten[45] = matchingElementRight.Value.Replace(" ", "");

                           if (string.IsNullOrWhiteSpace(spalten[46]))
                              spalten[46] = "0";

                           if (string.IsNullOrWhiteSpace(spalten[48]))
                              spalten[48] = "0";

                           break;
                        default:
                           if (matchingElementRight.Name.ToString().Contains("Dimensions"))
                           {
                              if (string.IsNullOrWhiteSpace(spalten[48]))
                                 spalten[48] = matchingElementRight.Value.Replace(" ", "");

                              if (string.IsNullOrWhiteSpace(spalten[46]))
                                 spalten[46] = "0";
                           }
                           else
                           {
                              if (string.IsNullOrWhiteSpace(spalten[45]))
                                 spalten[45] = matchingElementRight.Value;

                              if (string.IsNullOrWhiteSpace(spalten[48]))
                                 spalten[48] = "0";
                           }

                           var sParentName = matchingElementRight.Parent?.Name?.ToString().Replace(" ", "");
                           var sParentValue = matchingElementRight.Parent.Attribute("value").Value.Replace(" ", "");

                           if (sParentName.Contains("Abisolierlaenge"))
                           {
                              if (string.IsNullOrWhiteSpace(spalten[45]))
                                 spalten[45] = sParentValue;
                           }
                           else
                           {
                              if (string.IsNullOrWhiteSpace(spalten[46]))
                                 spalten[46] = sParentValue;
                           }

                           break;
                     }
                  }

                  // The whole 100-slot array is passed as the row's cell values, so column
                  // positions follow the array indices.
                  dataGridView.Rows.Add(spalten);
               }

            }

            catch (Exception es)
            {
               // The message appears once, and the remaining lines of the file are not read.
               MessageBox.Show(es.Message);
            }
         }
      }
      #endregion

      #region Event Input Dlg Event
      /// <summary>
      /// Opens the job list dialog with the form's device list dialog.
      /// </summary>
      private void RbbShowProcessList_Click(object sender, EventArgs e)
      {
         FormJobList.Show_DlgJobList(_formDeviceListdlg);
      }

      private void TxtBProjectName_KeyPress(object sender, KeyPressEventArgs e)
      {
         // Quote characters cannot reach the project name from the keyboard, because each one is
         // replaced with an acute accent before the box receives it.
         if (e.KeyChar == '\'' || e.KeyChar == '"')
         {
            e.KeyChar = '´';
         }
      }

      /// <summary>
      /// Lets control keys such as Backspace pass, along with digits and letters, including
      /// non-ASCII letters. Marking the event Handled suppresses every other character.
      /// </summary>
      private void KeyPressIntAndCharOnly(object sender, KeyPressEventArgs e)
      {
         // Check for a control character.
         if (!char.IsControl(e.KeyChar))
         {
            // Check for a digit.
            if (char.IsDigit(e.KeyChar))
            {
               e.Handled = false;
            }
            // Check for a letter
            else if (char.IsLetter(e.KeyChar))
            {
               e.Handled = false;
               
            }
            else
            {
               // If it isn't a control character, a digit, or a letter, do not allow it.
               e.Handled = true;
            }
         }

      }

      private void TxtBProjectName_KeyUp(object sender, KeyEventArgs e)
      {

      }
      #endregion

      #region Event Dialoge
      private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
      {

      }
      #endregion

      #region Event E3-WPC

      /// <summary>
      /// Uses the shared dialog with the E3-WPC filter and hands the chosen path to ImportE3.
      /// </summary>
      private void RbbReadE3WPCFile_Click(object sender, EventArgs e)
      {
         openFileDialogWPC.Filter = "E3-WPC files (*.E3WPC)|*.e3wpc";

         if (DialogResult.OK == openFileDialogWPC.ShowDialog())
         {
           ImportE3(openFileDialogWPC.FileName);
         }
      }

      /// <summary>
      /// Imports an E3-WPC file. The first line sets the project name, and each later line becomes
      /// one grid row. For each row the method builds source and destination labels from the label
      /// pattern, picks a marker type from the gauge, and fills blank treatment columns from the
      /// default nodes.
      /// </summary>
      private void ImportE3(string sFileName)
      {
         try
         {
            List<string> lst = new List<string>();
            String sMarker = "";
            
            // ShowPanel is paired with hiding pnlProcessView in the finally block, so the panel is
            // hidden even when the import fails.
            ShowPanel();


            int iRow = 0;
            

            string[] csv = System.IO.File.ReadAllLines(sFileName, Encoding.UTF8);

            if (csv != null)
            {
               // The bar's value is set before the counter is incremented, so it runs from 0 to
               // one less than the line count and never exceeds Maximum.
               progressBar1.Maximum = csv.Count();
               foreach (var row in csv)
               {
                  
                  progressBar1.Value = iRow;
                  iRow += 1;


                  lst.Clear();

                  string[] spalten = row.Split(';');
                  // Only the first field of the first line is used. Each character that is not a
                  // letter or digit becomes a space, so "Plant-7/A" becomes "Plant 7 A".
                  if (iRow == 1)
                  {
                     String sProjectName = "";
                     foreach (Char c in spalten[0])
                     {
                        if (Char.IsDigit(c) || Char.IsLetter(c))
                           sProjectName = sProjectName + c.ToString();
                        else
                           sProjectName = sProjectName + " ";
                     }

                     txtBProjectName.Text = sProjectName.Replace("'","\"");
                  }
                  else
                  {
                     // File field 34 is dropped, so every later field moves down by one in lst.
                     // For example, file field 35 becomes lst[34].
                     for (int i = 0; i < spalten.Count(); i++)
                     {
                        if (i != 34)
                        {
                           if (i >= 23)
                              if (spalten[(i - 1)].Trim() == "")
                                 spalten[(i - 1)] = "0";

                           lst.Add(spalten[i]);
                        }
                     }

                     // Truncates the value to its whole-number part in the same way as the CSV
                     // import.
                     lst[6] = lst[6].Replace(',', '.');
                     if (lst[6].IndexOf('.') > 0)
                        lst[6] = lst[6].Substring(0, lst[6].IndexOf('.'));

                     // This assignment runs before the padding below, so a data line must yield at
                     // least 29 entries here. Otherwise the exception ends the import.
                     lst[28] = Glob.Mm2Awg(lst[8]);
                     try
                     {
                        // The parsed value is discarded. The call only decides whether lst[29] is
                        // set: a non-numeric length, or a list too short for that index, leaves
                        // lst[29] unchanged.
                        Glob.ToDouble(lst[6]);
                        lst[29] = Glob.Mm2Zoll(lst[6]);
                     }
                     catch
                     {
                     }

                     String sSrcM = "";
                     String sDestM = "";
                     String sTrennzeichen = "";

                     // Pads lst with empty strings up to the number of Merkmale values, so every
                     // enum-based index below exists. A longer list is left as it is.
                     for (int l = (Enum.GetValues(typeof(Merkmale)).Length) - lst.Count; l > 0; l--)
                     {
                        lst.Add("");
                     }


                     // Builds both labels in pattern order. Each non-empty part is prefixed with
                     // the current separator. With the pattern [Trennzeichen "-", BMK, Einbauort],
                     // lst[4]="K1" and lst[3]="X2`, the source label is "-K1-X2"; with [BMK,
                     // Trennzeichen "-", Einbauort] it is "K1-X2".
                     foreach (BeschriftungsElementE3 tElement in _formBeschriftungdlg.beschriftungsMusterE3)
                     {
                        switch (tElement.Typ)
                        {
                           // A separator element changes only the prefix of the parts that follow
                           // it. Parts already appended keep their earlier separator, which starts
                           // as empty.
                           case FormBeschriftung.BeschrifungsTypE3.Trennzeichen:

                              sTrennzeichen = tElement.Value;
                              break;

                           case FormBeschriftung.BeschrifungsTypE3.InternesBMK:
                              
                              if(!String.IsNullOrEmpty(lst[32]))
                                 sSrcM = sSrcM + sTrennzeichen + lst[32];
                              if (!String.IsNullOrEmpty(lst[33]))
                                 sDestM = sDestM + sTrennzeichen + lst[33];
                              break;

                           // Both labels take the same column here, so source and destination get
                           // the same text.
                           case FormBeschriftung.BeschrifungsTypE3.Potenzial:
                              if (!String.IsNullOrEmpty(lst[31]))
                                 sSrcM = sSrcM + sTrennzeichen + lst[31];
                              if (!String.IsNullOrEmpty(lst[31]))
                                 sDestM = sDestM + sTrennzeichen + lst[31];
                              break;

                           case FormBeschriftung.BeschrifungsTypE3.NameDesZielanschlusses:
                              if (!String.IsNullOrEmpty(lst[10]))
                                 sSrcM = sSrcM + sTrennzeichen + lst[10];
                              if (!String.IsNullOrEmpty(lst[18]))
                                 sDestM = sDestM + sTrennzeichen + lst[18];
                              break;

                           case FormBeschriftung.BeschrifungsTypE3.Einbauort:
                              if (!String.IsNullOrEmpty(lst[3]))
                                 sSrcM = sSrcM + sTrennzeichen + lst[3];
                              if (!String.IsNullOrEmpty(lst[15]))
                                 sDestM = sDestM + sTrennzeichen + lst[15];
                              break;

                           case FormBeschriftung.BeschrifungsTypE3.Anlage:
                              if (!String.IsNullOrEmpty(lst[1]))
                                 sSrcM = sSrcM + sTrennzeichen + lst[1];
                              if (!String.IsNullOrEmpty(lst[13]))
                                 sDestM = sDestM + sTrennzeichen + lst[13];
                              break;

                           case FormBeschriftung.BeschrifungsTypE3.BMK:
                              if (!String.IsNullOrEmpty(lst[4]))
                                 sSrcM = sSrcM + sTrennzeichen + lst[4];
                              if (!String.IsNullOrEmpty(lst[16]))
                                 sDestM = sDestM + sTrennzeichen + lst[16];
                              break;

                        }
                     }


                     // These are substring tests in a fixed order, and the first hit wins, so
                     // moving a branch can change which marker a value gets. A plain "1" is
                     // compared whole and 6 mm² is tested with StartsWith, so that 0.14, 10.0 and
                     // 16.0 reach their own branches. No hit leaves the marker empty.
                     if (lst[8].Contains("2.5"))
                        sMarker = Settings.DefaultMarkerTyp2_50Wire;
                     else if (lst[8].Contains("1.5"))
                        sMarker = Settings.DefaultMarkerTyp1_50Wire;
                     else if (lst[8].Contains("1.0") || lst[8] == "1")
                        sMarker = Settings.DefaultMarkerTyp1_00Wire;
                     else if (lst[8].Contains("0.75"))
                        sMarker = Settings.DefaultMarkerTyp0_75Wire;
                     else if (lst[8].Contains("0.5"))
                        sMarker = Settings.DefaultMarkerTyp0_50Wire;
                     else if (lst[8].Contains("0.08"))
                        sMarker = Settings.DefaultMarkerTyp0_08Wire;
                     else if (lst[8].Contains("0.14"))
                        sMarker = Settings.DefaultMarkerTyp0_14Wire;
                     else if (lst[8].Contains("0.25"))
                        sMarker = Settings.DefaultMarkerTyp0_25Wire;
                     else if (lst[8].Contains("0.34"))
                        sMarker = Settings.DefaultMarkerTyp0_34Wire;
                     else if (lst[8].Contains("4.0"))
                        sMarker = Settings.DefaultMarkerTyp4_00Wire;
                     else if (lst[8].StartsWith("6.0"))
                        sMarker = Settings.DefaultMarkerTyp6_00Wire;
                     else if (lst[8].Contains("10.0"))
                        sMarker = Settings.DefaultMarkerTyp10_00Wire;
                     else if (lst[8].Contains("16.0"))
                        sMarker = Settings.DefaultMarkerTyp16_00Wire;
                     else if (lst[8].Contains("25.0"))
                        sMarker = Settings.DefaultMarkerTyp25_00Wire;
                     else if (lst[8].Contains("35.0"))
                        sMarker = Settings.DefaultMarkerTyp35_00Wire;
                     else if (lst[8].Contains("50.0"))
                        sMarker = Settings.DefaultMarkerTyp50_00Wire;
                     else
                        sMarker = "";

                     // The chosen marker, or an empty string when no branch matched, always
                     // replaces whatever the file had in the VMarkerTyp column.
                     lst[(int)Merkmale.VMarkerTyp] = sMarker;


                     // Counts the label ends that are enabled in the label dialog: 0, 1 or 2. An
                     // end that is not enabled keeps its column as read or padded.
                     int iAnz = 0;
                     if (_formBeschriftungdlg.Quelle)
                     {
                        lst[(int)Merkmale.VBeschriftungQ] = sSrcM;
                        iAnz += 1;
                     }

                     if (_formBeschriftungdlg.Ziel)
                     {
                        lst[(int)Merkmale.VBeschriftungZ] = sDestM;
                        iAnz += 1;
                     }

                     // Only an empty field is zeroed here. A field of spaces is kept.
                     if (lst[26] == "")
                        lst[26] = "0";

                     // Unlike the CSV import, the gauge goes to the node lookup exactly as read,
                     // with no two-decimal normalisation.
                     var sWireGauge = lst[8];


                     //Machine Matching...
                     var qCat = Enum.GetName(typeof(FormEdit.eCategories), Int32.Parse(lst[(int)Merkmale.VLeiterEndBearbeitung_Quelle]));
                     var zCat = Enum.GetName(typeof(FormEdit.eCategories), Int32.Parse(lst[(int)Merkmale.VLeiterEndBearbeitung_Ziel]));

                     var processingStepsLeft = _wireCrossSectionManager.GetDefaultNodesForTreatment(sWireGauge, qCat);
                     var processingStepsRight = _wireCrossSectionManager.GetDefaultNodesForTreatment(sWireGauge, zCat);

                     XElement matchingElementLeft = processingStepsLeft.FirstOrDefault(element => element.Attribute("default")?.Value == "0" || element.Attribute("default")?.Value == "2");

                     // Unlike the CSV import, a "none" end is zero-filled even when no default
                     // node was found for it.
                     if (matchingElementLeft != null || qCat == "none")
                     {

                        // The "none" case never reads matchingElementLeft, which is why it can be
                        // entered with a null match. Every other case needs the match to be
                        // non-null. Cells are filled only when null or empty.
                        switch (qCat)
                        {
                           case "none":
                              if (string.IsNullOrEmpty(lst[23]))
                                 lst[23] = "0";

                              if (string.IsNullOrEmpty(lst[27]))
                                 lst[27] = "0";

                              if (string.IsNullOrEmpty(lst[47]))
                                 lst[47] = "0";

                              break;
                           case "Stripping":
                              if (string.IsNullOrEmpty(lst[23]))
                                 lst[23] = matchingElementLeft.Value.Replace(" ", "");

                              if (string.IsNullOrEmpty(lst[27]))
                                 lst[27] = "0";

                              if (string.IsNullOrEmpty(lst[47]))
                                 lst[47] = "0";

                              break;
                           default:
                              // Splits on a "Dimensions" node name in the same way as the CSV
                              // import: such a node fills column 47, and any other node fills
                              // VAbisolierLaenge.
                              if (matchingElementLeft.Name.ToString().Contains("Dimensions"))
                              {
                                 if (string.IsNullOrEmpty(lst[47]))
                                    lst[47] = matchingElementLeft.Value.Replace(" ", "");

                                 if (string.IsNullOrEmpty(lst[27]))
                                    lst[27] = "0";
                              }
                              else
                              {
                                 if (string.IsNullOrEmpty(lst[(int)Merkmale.VAbisolierLaenge]))
                                    lst[(int)Merkmale.VAbisolierLaenge] = matchingElementLeft.Value;

                                 if (string.IsNullOrEmpty(lst[47]))
                                    lst[47] = "0";
                              }

                              // The parent's "value" attribute fills VAbisolierLaenge or column
                              // 27, depending on whether the parent's name contains
                              // "Abisolierlaenge", and only where that cell is still empty.
                              var sParentName = matchingElementLeft.Parent?.Name?.ToString().Replace(" ", "");
                              var sParentValue = matchingElementLeft.Parent.Attribute("value").Value.Replace(" ", "");

                              if (sParentName.Contains("Abisolierlaenge"))
                              {
                                 if (string.IsNullOrEmpty(lst[(int)Merkmale.VAbisolierLaenge]))
                                    lst[(int)Merkmale.VAbisolierLaenge] = sParentValue;
                              }
                              else
                              {
                                 if (string.IsNullOrEmpty(lst[27]))
                                    lst[27] = sParentValue;
                              }

                              break;
                        }
                     }


                     // The right end writes to columns 45, 46 and 48. Like the left end, it is
                     // zero-filled for "none" even without a matching node.
                     var matchingElementRight = processingStepsRight.FirstOrDefault(element => element.Attribute("default")?.Value == "1" || element.Attribute("default")?.Value == "2");
                     if (matchingElementRight != null || zCat == "none")
                     {

                        switch (zCat)
                        {
                           case "none":
                              if (string.IsNullOrEmpty(lst[45]))
                                 lst[45] = "0";

                              if (string.IsNullOrEmpty(lst[46]))
                                 lst[46] = "0";

                              if (string.IsNullOrEmpty(lst[48]))
                                 lst[48] = "0";
                              break;
                           case "Stripping":
                              if (string.IsNullOrEmpty(lst[45]))
                                 lst[45] = matchingElementRight.Value.Replace(" ", "");

                              if (string.IsNullOrEmpty(lst[46]))
                                 lst[46] = "0";

                              if (string.IsNullOrEmpty(lst[48]))
                                 lst[48] = "0";
                              break;
                           default:
                              if (matchingElementRight.Name.ToString().Contains("Dimensions"))
                              {
                                 if (string.IsNullOrEmpty(lst[48]))
                                    lst[48] = matchingElementRight.Value.Replace(" ", "");

                                 if (string.IsNullOrEmpty(lst[46]))
                                    lst[46] = "0";
                              }
                              else
                              {
                                 if (string.IsNullOrEmpty(lst[45]))
                                    lst[45] = matchingElementRight.Value;

                                 if (string.IsNullOrEmpty(lst[48]))
                                    lst[48] = "0";
                              }

                              var sParentName = matchingElementRight.Parent?.Name?.ToString().Replace(" ", "");
                              var sParentValue = matchingElementRight.Parent.Attribute("value").Value.Replace(" ", "");

                              if (sParentName.Contains("Abisolierlaenge"))
                              {
                                 if (string.IsNullOrEmpty(lst[45]))
                                    lst[45] = sParentValue;
                              }
                              else
                              {
                                 if (string.IsNullOrEmpty(lst[46]))
                                    lst[46] = sParentValue;
                              }

                              break;
                        }
                     }

                     // The enabled-label count always overwrites file column 22.
                     lst[22] = iAnz.ToString();
                     // The padded list gives one cell value per Merkmale position.
                     dataGridView.Rows.Add(lst.ToArray());
                  }
               }

            }
         }

         catch (Exception es)
         {
            // Any failure shows its message and stops the import. Rows that were already added
            // stay in the grid.
            MessageBox.Show(es.Message);
         }
         finally
         {
            // Hides the progress panel on both success and failure.
            pnlProcessView.Visible = false;
         }
      }

      #endregion

      #region Event Bearbeiten

      /// <summary>
      /// Asks for a source and destination treatment once, then writes both values to every
      /// selected row that has a VKabelQuerschnitt value.
      /// </summary>
      private void RbbEndbearbeitung_Click(object sender, EventArgs e)
      {

         if (dataGridView.SelectedRows.Count > 0)
         {
            FormConductorEdit dlg = new FormConductorEdit();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
               int iAnz = 0;

               ShowPanel();
               // The counter advances once per selected row, and the selected count never exceeds
               // RowCount, so the value stays within Maximum.
               progressBar1.Maximum = dataGridView.RowCount;
               try
               {

                  foreach (DataGridViewRow dataGridViewRow in dataGridView.SelectedRows)
                  {
                     iAnz += 1;
                     // Rows with a null VKabelQuerschnitt cell are skipped but still advance the
                     // progress bar.
                     if (dataGridViewRow.Cells[(int)Merkmale.VKabelQuerschnitt].Value != null)
                     {
                        dataGridViewRow.Cells[(int)Merkmale.VLeiterEndBearbeitung_Quelle].Value = dlg.Quelle;
                        dataGridViewRow.Cells[(int)Merkmale.VLeiterEndBearbeitung_Ziel].Value = dlg.Ziel;
                     }
                     progressBar1.Value = iAnz;
                  }
                  // Called once, after all selected rows have been changed.
                  dataGridView.Add2UndoBuffer();
               }
               finally
               {
                  pnlProcessView.Visible = false;
               }
            }
         }
         
      }

      /// <summary>
      /// After the user confirms, sets VMarkerTyp on each selected row from the default marker
      /// settings for its VKabelQuerschnitt value.
      /// </summary>
      private void RbbSetStdMarker_Click(object sender, EventArgs e)
      {

         if ((dataGridView.SelectedRows.Count > 0) && (MessageBox.Show(Properties.Resources.Möchten_Sie_die_Beschriftungsm, ToolName,
                                                                                  MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
         {
            ShowPanel();
            progressBar1.Maximum = dataGridView.RowCount;
            try
            {
               int iAnz = 0;
               foreach (DataGridViewRow dataGridViewRow in dataGridView.SelectedRows)
               {
                  iAnz+= 1;
                  if (dataGridViewRow.Cells[(int)Merkmale.VKabelQuerschnitt].Value != null)
                  {
                     // Matches whole strings exactly, unlike the substring tests in the E3 import.
                     // A value that is not a string gives null here, and neither that nor any
                     // unlisted spelling, such as "0.750", matches a case, so VMarkerTyp stays
                     // unchanged.
                     switch (dataGridViewRow.Cells[(int)Merkmale.VKabelQuerschnitt].Value as string)
                     {
                        case "0.08":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp0_08Wire;
                           break;

                        case "0.14":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp0_14Wire;
                           break;

                        case "0.25":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp0_25Wire;
                           break;

                        case "0.34":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp0_34Wire;
                           break;

                        // Each size accepts a fixed set of spellings. For 0.08, 0.14, 0.25, 0.34
                        // and 0.75 only the two-decimal form is listed.
                        case "0.50":
                        case "0.5":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp0_50Wire;
                           break;

                        case "0.75":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp0_75Wire;
                           break;

                        // Whole-number sizes also accept a trailing dot, such as "1.", and a bare
                        // integer, such as "1".
                        case "1.00":
                        case "1.0":
                        case "1.":
                        case "1":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp1_00Wire;
                           break;

                        case "1.50":
                        case "1.5":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp1_50Wire;
                           break;

                        case "2.50":
                        case "2.5":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp2_50Wire;
                           break;

                        case "4.00":
                        case "4.0":
                        case "4.":
                        case "4":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp4_00Wire;
                           break;

                        case "6.00":
                        case "6.0":
                        case "6.":
                        case "6":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp6_00Wire;
                           break;

                        case "10.0":
                        case "10.":
                        case "10":
                        case "10.00":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp10_00Wire;
                           break;

                        case "16.0":
                        case "16.":
                        case "16":
                        case "16.00":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp16_00Wire;
                           break;

                        case "25.0":
                        case "25.":
                        case "25":
                        case "25.00":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp25_00Wire;
                           break;

                        case "35.0":
                        case "35.":
                        case "35":
                        case "35.00":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp35_00Wire;
                           break;

                        case "50.0":
                        case "50.":
                        case "50":
                        case "50.00":
                           dataGridViewRow.Cells[(int)Merkmale.VMarkerTyp].Value = Settings.DefaultMarkerTyp50_00Wire;
                           break;
                     }
                  }

                  progressBar1.Value = iAnz;
               }
               dataGridView.Add2UndoBuffer();
            }
            finally
            {
               pnlProcessView.Visible = false;
            }
         }
      }

      /// <summary>
      /// Lengthens or shortens the selected wires by a percentage or a fixed amount from the
      /// dialog. It works in millimetres (column 6) or in the column 29 unit, depending on
      /// Settings.Einheitmm, and then recomputes the other column.
      /// </summary>
      private void RbbAdjustWireLength_Click(object sender, EventArgs e)
      {
         if (dataGridView.SelectedRows.Count > 0)
         {
            FormWireLength dlg = new FormWireLength(Settings);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
               ShowPanel();
               progressBar1.Maximum = dataGridView.RowCount;
               try
               {
                  int iAnz = 0;
                  foreach (DataGridViewRow dataGridViewRow in dataGridView.SelectedRows)
                  {
                     iAnz += 1;
                     if (dataGridViewRow.Cells[(int)Merkmale.VKabelQuerschnitt].Value != null)
                     {
                        if (Settings.Einheitmm)
                        {
                           try
                           {

                              // In millimetre mode, 1250 with 10 percent gives 1250 + 125 = 1375,
                              // and with a fixed 25 it gives 1275. A negative factor shortens the
                              // wire.
                              double dNen = Glob.ToDouble(dataGridViewRow.Cells[6].Value.ToString());

                              if (dlg.Typ == FormWireLength.RizeTyp.Type_Prosent)
                              {
                                 dNen += dNen * dlg.iFaktor / 100;
                              }
                              else
                              {
                                 dNen += dlg.iFaktor;
                              }

                              // Math.Round defaults to banker's rounding, so 1262.5 becomes 1262
                              // and 1263.5 becomes 1264 before the value is stored as an integer
                              // string.
                              dNen = Math.Round(dNen);

                              dataGridViewRow.Cells[6].Value = Convert.ToInt32(dNen).ToString();
                              // Column 29 is recomputed from the new column 6 value, which keeps
                              // the two columns in step. A parse failure or null cell skips the
                              // row silently.
                              dataGridViewRow.Cells[29].Value = Glob.Mm2Zoll(dataGridViewRow.Cells[6].Value.ToString());
                           }
                           catch { }
                        }
                        else
                        {
                           try
                           {
                              // In the other mode column 29 is adjusted and not rounded, so 49.2
                              // with 10 percent gives 54.12. Column 6 is then recomputed through
                              // Glob.Zoll2mm.
                              double dNen = Glob.ToDouble(dataGridViewRow.Cells[29].Value.ToString());

                              if (dlg.Typ == FormWireLength.RizeTyp.Type_Prosent)
                              {
                                 dNen += dNen * dlg.iFaktor / 100;
                              }
                              else
                              {
                                 dNen += dlg.iFaktor;
                              }

                              dataGridViewRow.Cells[29].Value = dNen.ToString();
                              dataGridViewRow.Cells[6].Value = Glob.Zoll2mm(dNen.ToString());
                           }
                           catch { }
                        }
                     }
                     progressBar1.Value = iAnz;
                  }
                  dataGridView.Add2UndoBuffer();
               }
               finally
               {
                  pnlProcessView.Visible = false;
               }
            }
         }
      }

      #endregion

      #region Datei

      private void RbbNew_DoubleClick(object sender, EventArgs e)
      {
      }

      private void RbbSave_DoubleClick(object sender, EventArgs e)
      {

      }

      #endregion

      #region Export Auftrag

      /// <summary>
      /// Does nothing, and shows no message, unless the configured print tool file exists.
      /// Otherwise it writes the grid's XML to a temporary file and starts the tool with that
      /// file's path.
      /// </summary>
      private void RbbBtnMPPExport_Click(object sender, EventArgs e)
      {
         if (System.IO.File.Exists(Settings.PrintToolPath))
         {

            // The name comes from the current tick count, with the extension .wmex, in the user's
            // temp folder.
            string sPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), DateTime.Now.Ticks.ToString() + ".wmex");
            // File.Delete does not throw when the file is absent. WriteAllText would also replace
            // an existing file.
            System.IO.File.Delete(sPath);

            System.IO.File.WriteAllText(sPath, this.CreateXMLAsString());

            // The path is wrapped in quotes so that a temp folder containing spaces reaches the
            // tool as one argument.
            MPrintProStarten(Settings.PrintToolPath, "\"" + sPath + "\"");
            // Blocks the calling thread for one second after the process starts. The temp file is
            // not deleted here, so it remains for the started tool.
            Thread.Sleep(1000);
         }
      }

      /// <summary>
      /// Starts the given program maximised with the given argument string. The returned Process is
      /// neither kept nor awaited.
      /// </summary>
      public static void MPrintProStarten(string sPrintToolPath, string sArguments)
      {
         ProcessStartInfo prInfo = new ProcessStartInfo(sPrintToolPath, sArguments);
         prInfo.WindowStyle = ProcessWindowStyle.Maximized;

         Process.Start(prInfo);
      }

      #endregion
   }
}
