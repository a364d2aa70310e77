/*
 * Reads the kept UI language from the shared INI file and then does one of two things: it applies
 * the language to the current thread, or it lets the user pick a new one in a small modal dialog
 * built in code. The combo box items are filled in the same order as Cultures, so a selected index
 * maps straight back to a culture name. OK writes that name back to the file. The dialog path does
 * not change the running thread's culture, so the choice is applied by the next
 * LoadSettingsAndShow(false).
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using WPC.Common;

namespace MultiLang
{
    /// <summary>
    /// Keeps the language chosen by the user in Setting.ini (section Language, key Culture).
    /// LoadSettingsAndShow(false) applies the kept choice as the UI culture (at the start, before
    /// the main window is built); LoadSettingsAndShow(true) lets the user choose and keeps it.
    /// </summary>
    public class SelectLanguage
    {
        /// <summary>
        /// The index order here is the combo box item order, so adding a culture here also adds its
        /// combo entry.
        /// </summary>
        private static readonly string[] Cultures = { "de-DE", "en-US" };
        private readonly IniFile _ini = new IniFile(Environment.GetEnvironmentVariable("public") + "\\WPC\\Data\\setting.ini");

        public void LoadSettingsAndShow(bool bShow)
        {
            string sCulture = _ini.IniReadValue("Language", "Culture");
            if (bShow)
            {
                using (Form dlg = new Form())
                {
                    dlg.Text = "Sprache / Language";
                    dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                    dlg.StartPosition = FormStartPosition.CenterScreen;
                    dlg.MinimizeBox = false;
                    dlg.MaximizeBox = false;
                    dlg.ClientSize = new Size(260, 50);

                    ComboBox cmbLanguage = new ComboBox();
                    cmbLanguage.Name = "cmbLanguage";
                    cmbLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
                    cmbLanguage.Location = new Point(12, 14);
                    cmbLanguage.Size = new Size(150, 22);
                    foreach (string sName in Cultures)
                        cmbLanguage.Items.Add(new CultureInfo(sName).NativeName);
                    // An empty or unknown kept value gives IndexOf -1, which Math.Max lifts to 0,
                    // so "de-DE" is preselected; a kept "en-US" gives 1.
                    cmbLanguage.SelectedIndex = Math.Max(0, Array.IndexOf(Cultures, sCulture));
                    dlg.Controls.Add(cmbLanguage);

                    Button btnOK = new Button();
                    btnOK.Name = "btnOK";
                    btnOK.Text = "OK";
                    btnOK.DialogResult = DialogResult.OK;
                    btnOK.Location = new Point(172, 12);
                    btnOK.Size = new Size(75, 26);
                    dlg.Controls.Add(btnOK);
                    dlg.AcceptButton = btnOK;

                    // Closing the dialog any other way returns here and leaves the file untouched.
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;
                    sCulture = Cultures[cmbLanguage.SelectedIndex];
                    _ini.IniWriteValue("Language", "Culture", sCulture);
                }
            }
            else if (sCulture != "")
            {
                // This runs only without the dialog. An empty value from a missing file, section
                // or key keeps the system UI culture.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(sCulture);
            }
        }
    }
}
