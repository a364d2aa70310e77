/*
 * Applies the kept UI language before the main form is created, so its resource strings load in
 * that culture, and runs the form only if it was not disposed during construction.
 */
using System;
using System.Windows.Forms;

namespace WPC
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new MultiLang.SelectLanguage().LoadSettingsAndShow(false);
            var mainFrm = new WPCMainFrm();
            if (!mainFrm.IsDisposed)
                Application.Run(mainFrm);
        }
    }
}
