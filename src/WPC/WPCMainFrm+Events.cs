/*
 * Event handlers and helpers that add grid rows and move row data into the edit dialog. Adding a
 * wire inserts an empty row next to the single selected row, selects it and opens FormEdit on it;
 * only a non-cancelled dialog flags the project as changed. LoadData2Dlg copies a row into a
 * FormEdit by fixed cell positions and can also select the row and scroll to it.
 * GetLeiterEndBearbeitungAsText turns a stored end-treatment id into a localized resource string.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WPC.Common;

namespace WPC
{
    public partial class WPCMainFrm : Form
    {
        private void Rbb_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void Rbb_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Adds a wire only when zero or one rows are selected. Selection is cleared before the
        /// insert and again after the dialog, so exactly the new row ends up selected.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // With several rows selected there is no single insertion point, so the click only
            // clears the selection and adds nothing.
            if (dataGridView.SelectedRows.Count > 1)
            {
                dataGridView.ClearSelection();
                return;
            }

            int nRowIndex = 0;

            // Only one row can be selected here, so the new row goes after it. With 5 rows and row
            // 2 selected, nRowIndex is 3. With the last row (4) selected, 4 + 1 equals Rows.Count,
            // so nRowIndex drops back to 4 and the new row goes before that last row. With nothing
            // selected, the row is inserted at the top.
            if (dataGridView.SelectedRows.Count > 0)
            {
                nRowIndex = dataGridView.SelectedRows[(dataGridView.SelectedRows.Count - 1)].Index + 1;
                if (nRowIndex == dataGridView.Rows.Count)
                    nRowIndex--;
            }


            dataGridView.ClearSelection();
            // The empty row is inserted before the dialog opens, because FormEdit receives the
            // grid row itself.
            dataGridView.Rows.Insert(nRowIndex, 1);
            dataGridView.Rows[nRowIndex].Selected = true;

            FormEdit formEdit = new FormEdit(Settings, dataGridView, dataGridView.Rows[nRowIndex]);

            formEdit.ShowDialog();

            // Any result other than Cancel counts as an edit. It sets _bProjectChanged and
            // restores the selection on the edited row.
            if (formEdit.DialogResult != DialogResult.Cancel)
            {
                dataGridView.ClearSelection();
                _bProjectChanged = true;
                dataGridView.Rows[nRowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Maps the stored id "0", "1" or "2" to its resource text. A null or unknown id falls to
        /// default and gives the same text as "0".
        /// </summary>
        private string GetLeiterEndBearbeitungAsText(string sId)
        {
            string result = "";
            switch (sId)
            {
                case "0":
                    result = WPC.Properties.Resources.keine;
                    break;

                case "1":
                    result = WPC.Properties.Resources.AEH;
                    break;

                case "2":
                    result = WPC.Properties.Resources.Abisolieren;
                    break;

                default:
                    result = WPC.Properties.Resources.keine;
                    break;
            }
            return result;
        }


        /// <summary>
        /// Static, so it can fill any FormEdit from any grid row. Cells are read by position (0 to
        /// 48), which ties this method to the grid's column order. A null CurrentRow leaves the
        /// dialog untouched. The unit flag decides whether the length comes from cell 6 (mm) or
        /// cell 29 (inch).
        /// </summary>
        public static void LoadData2Dlg(FormEdit dlg, DataGridView dataGridView, DataGridViewRow CurrentRow,
             bool bEinheitmm, bool bSelectCurrentRow)
        {
            if (CurrentRow != null)
            {
                // An exception here, such as an index past the row's cell count, ends the copying
                // at that point. Dialog fields set before it keep their values, and nothing
                // reaches the caller.
                try
                {
                    if (CurrentRow.Cells[0].Value != null)
                        dlg.TextBoxFZ = CurrentRow.Cells[0].Value.ToString();

                    if (CurrentRow.Cells[1].Value != null)
                        dlg.TextBoxA = CurrentRow.Cells[1].Value.ToString();

                    if (CurrentRow.Cells[2].Value != null)
                        dlg.TextBoxAO = CurrentRow.Cells[2].Value.ToString();

                    if (CurrentRow.Cells[3].Value != null)
                        dlg.TextBoxEO = CurrentRow.Cells[3].Value.ToString();

                    if (CurrentRow.Cells[4].Value != null)
                        dlg.TextBoxBMK = CurrentRow.Cells[4].Value.ToString();

                    if (CurrentRow.Cells[5].Value != null)
                        dlg.TextBoxUBMK = CurrentRow.Cells[5].Value.ToString();

                    // Only one length field is filled. The other dialog length property is not
                    // touched by this method.
                    if (bEinheitmm)
                    {
                        dlg.TextBoxAsMM = CurrentRow.Cells[6].Value?.ToString();
                    }
                    else
                    {
                        dlg.TextBoxAsZoll = CurrentRow.Cells[29].Value?.ToString();
                    }
                    dlg.TbWireCount = CurrentRow.Cells[7].Value?.ToString();

                    dlg.TbWireCrosssection = CurrentRow.Cells[8].Value?.ToString();


                    dlg.TbWireColor = CurrentRow.Cells[9].Value?.ToString();

                    dlg.TbLabelSource = CurrentRow.Cells[11].Value?.ToString();
                    dlg.TbLabelTarget = CurrentRow.Cells[19].Value?.ToString();


                    dlg.TbMarkerType = CurrentRow.Cells[20].Value?.ToString();
                    dlg.TbTextPosition = CurrentRow.Cells[21]?.Value?.ToString();
                    dlg.TbWireMarkerCount = CurrentRow.Cells[22].Value?.ToString();

                    // Cells 23 to 25, 27 and 45 to 48 are read only when the row is long enough.
                    // Rows with fewer cells leave those dialog fields unchanged and do not throw.
                    if (CurrentRow.Cells.Count > 24 && CurrentRow.Cells[24].Value != null)
                        dlg.TbWireEndSource = CurrentRow.Cells[24].Value.ToString();

                    if (CurrentRow.Cells.Count > 27 && CurrentRow.Cells[27].Value != null)
                        dlg.TbWireCrimpLengthSource = CurrentRow.Cells[27].Value.ToString();

                    if (CurrentRow.Cells.Count > 23 && CurrentRow.Cells[23].Value != null)
                        dlg.TbWireStrippingLengthSource = CurrentRow.Cells[23].Value.ToString();

                    if (CurrentRow.Cells.Count > 47 && CurrentRow.Cells[47].Value != null)
                        dlg.TbDimensionSource = CurrentRow.Cells[47].Value.ToString();

                    dlg.TbFerruleColor = CurrentRow.Cells[26].Value?.ToString();

                    if (CurrentRow.Cells.Count > 25 && CurrentRow.Cells[25].Value != null)
                        dlg.TbWireEndTarget = CurrentRow.Cells[25].Value.ToString();

                    if (CurrentRow.Cells.Count > 46 && CurrentRow.Cells[46].Value != null)
                        dlg.TbWireCrimpLengthTarget = CurrentRow.Cells[46].Value.ToString();

                    if (CurrentRow.Cells.Count > 45 && CurrentRow.Cells[45].Value != null)
                        dlg.TbWireStrippingLengthTarget = CurrentRow.Cells[45].Value.ToString();
                    
                    if (CurrentRow.Cells.Count > 48 && CurrentRow.Cells[48].Value != null)
                        dlg.TbDimensionTarget = CurrentRow.Cells[48].Value.ToString();

                    if (CurrentRow.Cells[34].Value != null)
                        dlg.TbBundle = CurrentRow.Cells[34].Value.ToString();

                    if (CurrentRow.Cells[35].Value != null)
                        dlg.TbParameter1 = CurrentRow.Cells[35].Value.ToString();

                    if (CurrentRow.Cells[36].Value != null)
                        dlg.TbParameter2 = CurrentRow.Cells[36].Value.ToString();

                    if (CurrentRow.Cells[37].Value != null)
                        dlg.TbParameter3 = CurrentRow.Cells[37].Value.ToString();

                    if (CurrentRow.Cells[38].Value != null)
                        dlg.TbParameter4 = CurrentRow.Cells[38].Value.ToString();

                    if (CurrentRow.Cells[39].Value != null)
                        dlg.TbParameter5 = CurrentRow.Cells[39].Value.ToString();

                    if (CurrentRow.Cells[40].Value != null)
                        dlg.TbParameter6 = CurrentRow.Cells[40].Value.ToString();

                    if (CurrentRow.Cells[41].Value != null)
                        dlg.TbParameter7 = CurrentRow.Cells[41].Value.ToString();

                    if (CurrentRow.Cells[42].Value != null)
                        dlg.TbParameter8 = CurrentRow.Cells[42].Value.ToString();

                    if (CurrentRow.Cells[43].Value != null)
                        dlg.TbParameter9 = CurrentRow.Cells[43].Value.ToString();

                    if (CurrentRow.Cells[44].Value != null)
                        dlg.TbParameter10 = CurrentRow.Cells[44].Value.ToString();

                    // Cell 21 is read a second time, so the same value fills both TbTextPosition
                    // and LabelingPos.
                    if (CurrentRow.Cells[21].Value != null)
                        dlg.LabelingPos = CurrentRow.Cells[21].Value.ToString();

                    // Scrolling sets the row as the first displayed row, so the row appears at the
                    // top of the visible area.
                    if (bSelectCurrentRow)
                    {
                        CurrentRow.Selected = true;
                        dataGridView.FirstDisplayedScrollingRowIndex = CurrentRow.Index;
                    }
                }
                catch
                {

                }
            }
        }
    }
}
