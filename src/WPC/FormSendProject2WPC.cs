/*
 * Dialog that sends an XML document to a chosen WPC system, either as a project or as a custom end
 * treatment, depending on the flag given to the constructor. The combo box lists the entries of
 * formDiviceList.wpcSystemList. On Send, an entry containing "USB" takes its IP from USBServer_IPs
 * by number and its port from PortNummer. Any other entry is read as "name;ip;port", with the IP
 * padded to three digits per octet. Both static Show methods open the dialog modally and dispose
 * it afterwards.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Linq;
using WPC.Common;

namespace WPC
{

    public partial class FormSendProject2WPC : Form
    {
        private XmlDocument _docProject = null;
        private Settings _setting = null;
        /// <summary>
        /// The parameter _setting hides the field of the same name, which is why the assignment
        /// uses this.
        /// </summary>
        public FormSendProject2WPC(FormDiviceList formDiviceList, XmlDocument doc, Settings _setting, bool prj = true)
        {
            this._setting = _setting;
            InitializeComponent();
            cmbWPCSysteme.Items.Clear();
            _docProject = doc;
            _project = prj;

            foreach (string sValue in formDiviceList.wpcSystemList)
            {
                cmbWPCSysteme.Items.Add(sValue);
            }
            if (cmbWPCSysteme.Items.Count > 0)
            {
                cmbWPCSysteme.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// When true, Send calls SendProject2WPC; when false, it calls SendCustomEndTreatment2WPC.
        /// Only the constructor sets it.
        /// </summary>
        private bool _project = true;
        public static DialogResult Show_DlgSendProject2WPC(FormDiviceList formDiviceList, XmlDocument doc, Settings _setting)
        {
            using (FormSendProject2WPC dlg = new FormSendProject2WPC(formDiviceList, doc, _setting))
            {
                dlg.ShowDialog();
                return dlg.DialogResult;
            }
        }

        public static DialogResult Show_DlgSendCustomEndTreatment2WPC(FormDiviceList formDiviceList, XmlDocument doc, Settings _setting)
        {
            using (FormSendProject2WPC dlg = new FormSendProject2WPC(formDiviceList, doc, _setting, false))
            {
                dlg.ShowDialog();
                return dlg.DialogResult;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// btnSend carries DialogResult.OK, so the modal dialog closes with OK once this handler
        /// returns, whatever the outcome of the send.
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                if ((cmbWPCSysteme.Items.Count > 0) && (cmbWPCSysteme.SelectedIndex >= 0))
                {
                    int iIndex = cmbWPCSysteme.SelectedIndex;
                    string sValue = cmbWPCSysteme.Items[iIndex].ToString();
                    string sIp = "";
                    string sPort = "";

                    // ToUpper makes the match case-insensitive. Checks run in order, so an entry
                    // such as "USB 10" contains "USB 1" and takes index 0. A USB entry without 1,
                    // 2 or 3 keeps an empty sIp.
                    if (sValue.ToUpper().Contains("USB"))
                    {
                        sPort = _setting.PortNummer;

                        if (sValue.ToUpper().Contains("USB 1"))
                        {
                            sIp = _setting.USBServer_IPs[0];
                        }
                        else if (sValue.ToUpper().Contains("USB 2"))
                        {
                            sIp = _setting.USBServer_IPs[1];
                        }
                        else if (sValue.ToUpper().Contains("USB 3"))
                        {
                            sIp = _setting.USBServer_IPs[2];
                        }
                    }
                    else
                    {
                        // Network entries are "name;ip;port"; with any other count sIp and sPort
                        // stay empty and the send below reports no connection.
                        string[] sVals = sValue.Split(';');
                        if (sVals.Count() == 3)
                        {
                            string sname = sVals[0];
                            sIp = sVals[1];
                            sPort = sVals[2];
                            // prüfen o IP gültig ist im Falle 192.168.10.1
                            //     3-stellig mit 0 auffüllen 192.168.010.001
                            string[] sipbytes = sIp.Split('.');
                            string sTmp = "";
                            int iCount = 0;
                            if (sipbytes.Count() == 4)
                            {
                                foreach (string sByte in sipbytes)
                                {
                                    iCount++;
                                    int iLength = sByte.Length;
                                    int iMax = 3 - iLength;
                                    string sTmp2 = "";
                                    for (int i = 0; i < iMax; i++)
                                    {
                                        sTmp2 += "0";
                                    }
                                    sTmp2 += sByte;

                                    sTmp += sTmp2;
                                    if (iCount < 4)
                                    {
                                        sTmp += ".";
                                    }

                                }
                            }
                            sIp = sTmp;



                        }
                    }



                    // A new connection object is made for every send; nothing is kept between
                    // clicks.
                    TCPConection2Server tcpConection2Server = new TCPConection2Server();
                    // A non-numeric or empty port counts as a failed connection.
                    int iPort;
                    if (_project)
                    {
                        // Because || stops early, an unparsable port skips the send and goes
                        // straight to the error. The return still runs the finally block.
                        if (!int.TryParse(sPort, out iPort) || !tcpConection2Server.SendProject2WPC(this.Handle, sIp, iPort, _docProject))
                        {
                            MessageBox.Show(Properties.Resources.Die_Verbindung_kann_nicht_herg, Properties.Resources.WPC, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        MessageBox.Show(Properties.Resources.Die_Übertragung_war_erfolgreic, "WPC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (!int.TryParse(sPort, out iPort) || !tcpConection2Server.SendCustomEndTreatment2WPC(this.Handle, sIp, iPort, _docProject))
                        {
                            MessageBox.Show(Properties.Resources.Die_Verbindung_kann_nicht_herg, Properties.Resources.WPC, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        MessageBox.Show(Properties.Resources.Die_Übertragung_war_erfolgreic, "WPC", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Wired to Load in the designer; it does nothing.
        /// </summary>
        private void FormSendProject2WPC_Load(object sender, EventArgs e)
        {

        }
    }
}
