/*
 * Shows a modal dialog that names the CAE file handed to the tool and turns the user's answer into
 * a WPCBehaviorAfterImport value. Only DialogResult.OK maps to ImportIntoWPCTool. The close
 * button, Escape through CancelButton and the window's close box all yield CloseWPCTool. Enter
 * triggers the import through AcceptButton. The prompt and captions come from the localized
 * resources, so they follow the UI culture set at start.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WPC
{
    /// <summary>
    /// A CAE program starts the tool with "EPLAN file" or "E3 file". This dialog names the file
    /// and lets the user take it into the tool or close the tool.
    /// </summary>
    public static class CAEImport
    {
        public enum CAETyp
        {
            Eplan,
            E3
        }

        public enum WPCBehaviorAfterImport
        {
            ImportIntoWPCTool,
            CloseWPCTool
        }

        public static WPCBehaviorAfterImport StartCAEImportDlg(string file, CAETyp typ)
        {
            using (Form dlg = new Form())
            {
                // Only the title depends on the CAE type, and any value other than Eplan shows E3.
                dlg.Text = (typ == CAETyp.Eplan ? "EPLAN" : "E3") + " Import";
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterScreen;
                dlg.MinimizeBox = false;
                dlg.MaximizeBox = false;
                dlg.ClientSize = new Size(460, 110);

                Label lblFile = new Label();
                // The file path goes on its own line under the prompt.
                lblFile.Text = Properties.Resources.Datei_in_das_Wire_Processing_C + "\n" + file;
                lblFile.Location = new Point(12, 12);
                lblFile.Size = new Size(436, 48);
                dlg.Controls.Add(lblFile);

                Button btnImport = new Button();
                btnImport.Name = "btnImport";
                btnImport.Text = Properties.Resources.Übernehmen;
                btnImport.DialogResult = DialogResult.OK;
                // The buttons line up at the right: 232 + 105 = 337, then a 6 px gap, then 343 +
                // 105 = 448, which leaves 12 px to the 460 px client width.
                btnImport.Location = new Point(232, 72);
                btnImport.Size = new Size(105, 26);
                dlg.Controls.Add(btnImport);

                Button btnClose = new Button();
                btnClose.Name = "btnClose";
                btnClose.Text = Properties.Resources.Tool_schließen;
                btnClose.DialogResult = DialogResult.Cancel;
                btnClose.Location = new Point(343, 72);
                btnClose.Size = new Size(105, 26);
                dlg.Controls.Add(btnClose);

                dlg.AcceptButton = btnImport;
                dlg.CancelButton = btnClose;

                if (dlg.ShowDialog() == DialogResult.OK)
                    return WPCBehaviorAfterImport.ImportIntoWPCTool;
                return WPCBehaviorAfterImport.CloseWPCTool;
            }
        }
    }
}
