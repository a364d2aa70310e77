/*
 * Implements the batch edits of the main form's grid: building an XML import string from the rows,
 * Ctrl+C/Ctrl+V, select all, undo/redo, and ribbon buttons that apply one chosen value to the
 * selected rows. The value-setting handlers follow one order: require a selected row, show a
 * dialog, and only on OK show the progress panel. They then write the value into a fixed column of
 * each selected row whose cell is not null, push one undo step, and hide the panel in a finally
 * block. Column indices are fixed numbers shared across these handlers, so moving a grid column
 * changes which data each handler writes.
 */
using VELVORO;
using System;
using System.IO.Compression;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Timers;
using WPC;
using WPC.Common;
using WI.UndoDataGridView;

namespace WPC
{
    public partial class WPCMainFrm : Form
    {
        // XML erstellen
        private string CreateXMLAsString()
        {

            // The header opens multiprint_import and import as one continuous string without
            // newlines; the spaces between tags are only padding. Variants are appended inside
            // import, and the closing tags are added after the loop.
            string result = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
                               "    <multiprint_import creator=\"WPC-TOOL\" version=\"1.5\" >" +
                                   "        <import lines=\"2\" collect=\"1\">";



            // Each row yields at most one variant; a row whose material number is blank after
            // trimming adds nothing to the result.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                string marking = "";
                string marking2 = "";
                string markid = "";

                // das Material in der Tabelle enthält Müll am Ende, dann nur relevanten String übernehmen.
                if (row.Cells[20].Value != null)
                {
                    // Column 20 holds the material number; values longer than 10 characters keep
                    // their first 10, so "1234567890AB" becomes "1234567890", while shorter values
                    // pass unchanged.
                    markid = row.Cells[20].Value.ToString();
                    if (markid.Length > 10)
                    {
                        markid = markid.Substring(0, 10);
                    }
                }

                // Decides per material number whether each text marker is preceded by an extra
                // Project marker with blank content. The lookup runs before the blank check below,
                // so it also runs for rows that write nothing.
                bool needMarker = Settings.MarkerTypVariantsList.HasProjectField(markid);

                // Columns 11 and 19 supply the two marker texts; a null cell leaves its text
                // empty, and an empty or whitespace-only text skips that marker block.
                if (row.Cells[11].Value != null) { marking = row.Cells[11].Value.ToString(); }
                if (row.Cells[19].Value != null) { marking2 = row.Cells[19].Value.ToString(); }

                if (markid.Trim() != "")
                {
                    // One variant with one project per row; depending on the two texts and
                    // needMarker, the project holds zero to four marker elements.
                    result += "          <variant materialno=\"" + markid + "\" name=\"\" default=\"0\">" +
                                  "              <projectlist>" +
                                       "                 <project> ";

                    if (marking.Trim() != "")
                    {

                        if (needMarker)
                        {
                            // Blank Project marker written ahead of the text marker when
                            // HasProjectField was true for this material number.
                            result += "       <marker>" +
                                                  "             <element name = \"Project\" type = \"0\" >" +
                                                  "                  <property type = \"content\" content_type = \"text\" ><![CDATA[ ]]></property>" +
                                                  "                  <property type = \"orientation\" > 0 </property>" +
                                                  "                  <property type = \"font\" color = \"#00000000\" strikeout = \"false\" facename = \"Arial\" height = \"9\" bold = \"false\" italic = \"false\" underline = \"false\" />" +
                                                  "             </element>" +
                                                  "        </marker> ";
                        }

                        // Marker carrying the column 11 text inside CDATA, with the same
                        // orientation and font settings as the Project marker.
                        result += "                    <marker> ";
                        result += "                      <element name=\"Marker\" type=\"0\">" +
                                          "                             <property type=\"content\" content_type=\"text\"><![CDATA[" + marking + "]]></property>" +
                                          "                             <property type=\"orientation\"> 0 </property>" +
                                          "                             <property type=\"font\" color=\"#00000000\" strikeout=\"false\" facename=\"Arial\" height=\"9\" bold=\"false\" italic=\"false\" underline=\"false\" />" +
                                          "                        </element>" +
                                          "                     </marker> ";
                    }


                    // The second text is handled independently of the first, so a row with only
                    // column 19 filled still gets one marker, plus a Project marker when
                    // needMarker is true.
                    if (marking2.Trim() != "")
                    {
                        if (needMarker)
                        {
                            result += "       <marker>" +
                                                  "             <element name = \"Project\" type = \"0\" >" +
                                                  "                  <property type = \"content\" content_type = \"text\" ><![CDATA[ ]]></property>" +
                                                  "                  <property type = \"orientation\" > 0 </property>" +
                                                  "                  <property type = \"font\" color = \"#00000000\" strikeout = \"false\" facename = \"Arial\" height = \"9\" bold = \"false\" italic = \"false\" underline = \"false\" />" +
                                                  "             </element>" +
                                                  "        </marker > ";
                        }
                        result += "                    <marker> ";
                        result += "                       <element name=\"Marker\" type=\"0\">" +
                                          "                           <property type=\"content\" content_type=\"text\"><![CDATA[" + marking2 + "]]></property>" +
                                          "                           <property type=\"orientation\"> 0 </property>" +
                                          "                           <property type=\"font\" color=\"#00000000\" strikeout=\"false\" facename=\"Arial\" height=\"9\" bold=\"false\" italic=\"false\" underline=\"false\"/>" +
                                          "                        </element>" +
                                          "                     </marker> ";
                    }

                    // Closes project, projectlist and variant for the row even when neither text
                    // was present, so a material number with no texts yields an empty project.
                    result += "                 </project>" +
                                       "              </projectlist>" +
                                       "           </variant> ";
                }


            }

            // The closing tags are added once after all rows, and the caller receives the whole
            // document as a single string.
            result += "       </import>" +
                                   "     </multiprint_import> ";
            return result;
        }





        // Strg-c, Strg-v registierem 
        void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {

            // Ctrl+C and Ctrl+V go to the copy and paste helpers; the returns keep the two checks
            // exclusive, and other keys are left unhandled here.
            if (e.KeyCode == Keys.C && e.Control)
            {
                CopySelectedRows();
                return;

            }

            if (e.KeyCode == Keys.V && e.Control)
            {
                PasteSelectedRows();
                return;

            }
        }
        // Strg-A
        private void BtnSelectAll_Click(object sender, EventArgs e)
        {
            // Selects according to the grid's selection mode; the batch handlers below only act on
            // SelectedRows.
            dataGridView.SelectAll();
        }



        // PDF-Datei suchen
        private void BtnPdfFile_Click(object sender, EventArgs e)
        {
            if (openFileDialogPdfFile.ShowDialog() == DialogResult.OK)
            {
                // Only the chosen path is put into the text box; the file is not opened here.
                txtBPdfFile.Text = openFileDialogPdfFile.FileName;
            }
        }

        private void BtnUndo_Click(object sender, EventArgs e)
        {
            // Steps back through the grid's undo history; the batch handlers below call
            // Add2UndoBuffer once after each completed edit.
            dataGridView.Undo();
        }

        private void BtnRedo_Click(object sender, EventArgs e)
        {
            dataGridView.Redo();
        }


        // Farben und Status
        private void RbbColor_Click(object sender, EventArgs e)
        {
            // Nothing happens unless at least one whole row is selected; selected cells alone do
            // not count.
            if (dataGridView.SelectedRows.Count > 0)
            {

                // Any earlier dialog instance is disposed before a new one is created, so each
                // click starts with a fresh dialog.
                _formColorChooserdlg?.Dispose();
                _formColorChooserdlg = new FormColorChooser();

                if (_formColorChooserdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ShowPanel();

                    // Maximum is the total row count while the loop only walks the selection, so
                    // with 10 of 40 rows selected the bar stops at 10 of 40; Value never exceeds
                    // Maximum because the selection is a subset.
                    progressBar1.Maximum = dataGridView.RowCount;
                    try
                    {
                        int rowNumber = 0;
                        foreach (DataGridViewRow row in dataGridView.SelectedRows)
                        {
                            rowNumber++;

                            // Column 9 is overwritten only when it already has a value; null cells
                            // stay null. An exception while writing is swallowed and the loop
                            // moves on.
                            if (row.Cells[9].Value != null)
                            {
                                try
                                {
                                    if (_formColorChooserdlg.Auswahl != null)
                                    {
                                        row.Cells[9].Value = _formColorChooserdlg.Auswahl;
                                    }

                                }
                                catch 
                                {
                                    //ignored
                                }
                            }
                            progressBar1.Value = rowNumber;
                        }

                        // The whole batch becomes a single undo step, recorded only if the loop
                        // finishes; the finally still hides the panel if an exception escapes.
                        dataGridView.Add2UndoBuffer();
                    }
                    finally { pnlProcessView.Visible = false; }
                }

            }
        }


        // Leitungsquerschnitt
        private void RbbMMavg_Click(object sender, EventArgs e)
        {
            #region Leiterquerschnitte aus englischer Version

            // These entries fill the dialog's choice list; their text format is what the parsing
            // below relies on.
            List<string> list = new List<string>();

            list.Add("0,50 mm² (AWG20)");
            list.Add("0,75 mm² (AWG18)");
            list.Add("1,00 mm² (AWG17)");
            list.Add("1,50 mm² (AWG16)");
            list.Add("2,50 mm² (AWG14)");
            list.Add("0.08");
            list.Add("0,14 mm² (AWG26)**");
            list.Add("0,25 mm² (AWG24)**");
            list.Add("0,34 mm² (AWG22)**");
            list.Add("4,00 mm² (AWG12)**");
            list.Add("6,00 mm² (AWG10)**");
            list.Add("10,00 mm² (AWG8)**");
            list.Add("16,00 mm² (AWG6)**");
            list.Add("25,00 mm² (AWG4)**");
            list.Add("35,00 mm² (AWG2)**");
            list.Add("50,00 mm² (AWG1)**");

            #endregion

            if (dataGridView.SelectedRows.Count > 0)
            {

                // A new dialog is created on each click and replaces the instance previously held
                // in the field.
                _formComboboxdlg = new FormCombobox(Properties.Resources.Leiterquerschnitt_anpassen, list);

                if (_formComboboxdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ShowPanel();

                    progressBar1.Maximum = dataGridView.RowCount;
                    try
                    {
                        int rowNumber = 0;
                        foreach (DataGridViewRow row in dataGridView.SelectedRows)
                        {
                            rowNumber++;

                            // Column 8 receives the cross-section and column 28 the AWG text, but
                            // only for rows whose column 8 already holds a value.
                            if (row.Cells[8].Value != null)
                            {
                                try
                                {
                                    if (_formComboboxdlg.Auswahl != null)
                                    {
                                        // This keeps the text before the first blank, with a point
                                        // as the wire dialog stores it. "0,50 mm² (AWG20)" gives
                                        // "0.50" and the bare entry "0.08" gives "0.08".
                                        string result = _formComboboxdlg.Auswahl.Split(' ')[0].Replace(',', '.');

                                        // awg stays empty for an entry without "AWG", such as
                                        // "0.08", so that choice clears column 28.
                                        string awg = "";

                                        if (_formComboboxdlg.Auswahl.Contains("AWG"))
                                        {
                                            // Takes the text between the first '(' and the first
                                            // ')': "0,50 mm² (AWG20)" gives "AWG20", and "0,14 mm²
                                            // (AWG26)**" gives "AWG26" because the asterisks
                                            // follow the ')'.
                                            awg = _formComboboxdlg.Auswahl.Substring(_formComboboxdlg.Auswahl.IndexOf('(') + 1, _formComboboxdlg.Auswahl.IndexOf(')') - _formComboboxdlg.Auswahl.IndexOf('(') - 1);
                                        }

                                        // Both cells are written as strings together, so
                                        // cross-section and AWG stay in step for each edited row.
                                        row.Cells[8].Value = result;
                                        row.Cells[28].Value = awg;
                                    }

                                }
                                catch
                                {
                                    //ignored
                                }
                            }
                            progressBar1.Value = rowNumber;
                        }

                        dataGridView.Add2UndoBuffer();
                    }
                    finally { pnlProcessView.Visible = false; }


                }


            }

        }

        // Stückzahlen
        private void RbbQuantity_Click(object sender, EventArgs e)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                List<string> values = new List<string>();
                // Offers the quantities 1 to 100 as strings; the chosen text, such as "5", is
                // stored in column 7 as a string, not a number.
                for (int i = 1; i <= 100; i++)
                {
                    values.Add(i.ToString());
                }
                using FormCombobox formComboboxdlg = new FormCombobox(Properties.Resources.Anzahl_anpassen, values);

                if (formComboboxdlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ShowPanel();

                    progressBar1.Maximum = dataGridView.RowCount;
                    try
                    {
                        int rowNumber = 0;
                        foreach (DataGridViewRow row in dataGridView.SelectedRows)
                        {
                            rowNumber++;

                            // Column 7 is changed only for rows that already have a quantity; null
                            // cells are skipped.
                            if (row.Cells[7].Value != null)
                            {
                                try
                                {
                                    if (formComboboxdlg.Auswahl != null)
                                    {
                                        row.Cells[7].Value = formComboboxdlg.Auswahl;
                                    }

                                }
                                catch 
                                {
                                    //ignored
                                }
                            }
                            progressBar1.Value = rowNumber;
                        }

                        dataGridView.Add2UndoBuffer();
                    }
                    finally { pnlProcessView.Visible = false; }

                }

            }

        }



        private void RbbCrimpLength_Click(object sender, EventArgs e)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                // A new crimp-length dialog is created on each click and replaces the instance
                // previously held in the field.
                _formCrimplengthChooser = new FormCrimplengthChooser();

                if (_formCrimplengthChooser.ShowDialog() == DialogResult.OK)
                {
                    ShowPanel();

                    progressBar1.Maximum = dataGridView.RowCount;
                    try
                    {
                        int rowNumber = 0;
                        foreach (DataGridViewRow row in dataGridView.SelectedRows)
                        {
                            rowNumber++;

                            if (row.Cells[27].Value != null)
                            {

                                // The same Auswahl value goes to column 27 when EndAuswahlSource
                                // is checked and to column 46 when EndAuswahlTarget is checked.
                                // With both checked, each row gets it at both ends; with neither,
                                // no cell changes but an undo step is still recorded.
                                if (_formCrimplengthChooser.EndAuswahlSource.Checked)
                                {
                                    try
                                    {
                                        if (_formCrimplengthChooser.Auswahl != null)
                                        {
                                            row.Cells[27].Value = _formCrimplengthChooser.Auswahl;
                                        }

                                    }
                                    catch 
                                    {
                                        //ignored
                                    }
                                }
                            }

                            // The target end is checked independently of the source end, and each
                            // cell must already be non-null to be written.
                            if (row.Cells[46].Value != null)
                            {
                                if (_formCrimplengthChooser.EndAuswahlTarget.Checked)
                                {
                                    try
                                    {
                                        if (_formCrimplengthChooser.Auswahl != null)
                                        {
                                            row.Cells[46].Value = _formCrimplengthChooser.Auswahl;
                                        }

                                    }
                                    catch 
                                    {
                                        //ignored
                                    }

                                }
                            }

                            progressBar1.Value = rowNumber;

                        }

                        dataGridView.Add2UndoBuffer();
                    }
                    finally { pnlProcessView.Visible = false; }
                }

            }

        }

        private void RbbEndTreatment_Click(object sender, EventArgs e)
        {
            using FormEndTreatmentEditor formEndTreatmentEditor = new FormEndTreatmentEditor(_formDeviceListdlg, Settings);
            // Places the editor at the main form's top-left corner instead of the default
            // position.
            formEndTreatmentEditor.StartPosition = FormStartPosition.Manual;
            formEndTreatmentEditor.Location = this.Location;
            // The dialog result is not read, and unlike the other handlers no progress panel or
            // undo step is used here.
            formEndTreatmentEditor.ShowDialog();

        }
        /// <summary>
        /// Bereinige alle benutzen Ressourcen.
        /// </summary>
        /// <param name="disposing">Gibt true zurück, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer-created components only when called from Dispose(), then lets
            // the Form base class release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }
}
