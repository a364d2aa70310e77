/*
 * Keeps a modal list of WPC systems, with each one stored as a plain string in the list box:
 * network entries as "name;ip;port" and USB entries as "USB n". Adding and editing both go through
 * FormWPCDevice.ShowDeviceDialog and write the joined string back into the list. Deleting asks for
 * confirmation first. The standard button moves the selected entry to the top, because
 * sStdIpAdress and sStdPort read only the first item. The USB scan probes the configured USB
 * server addresses over TCP; if none answer, it refreshes the network configuration once and
 * probes again. After ShowDeviceListDialog returns, callers read the result through the public
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using WPC.Common;
using WPC.Properties;


namespace WPC
{
    public partial class FormDiviceList : Form
    {
        /// <summary>
        /// Opens the list dialog modally and hands it to the caller, who reads the chosen entries
        /// through its public properties and disposes it.
        /// </summary>
        public static DialogResult ShowDeviceListDialog(SettingsWPFTool _settings, out FormDiviceList dlg)
        {
            // The out value is set before the dialog is shown, so the caller gets the form
            // whatever the result is. Only btnOk carries OK, so closing the window any other way
            // gives Cancel.
            dlg = new FormDiviceList(_settings);

            return dlg.ShowDialog();
        }

        /// <summary>
        /// Shared settings that are handed to every device dialog and read by the USB scan for its
        /// address list and port. The field stays null if the constructor gets null.
        /// </summary>
        private SettingsWPFTool _settings = null;

        public FormDiviceList(SettingsWPFTool _settings)
        {
            InitializeComponent();

            if (_settings != null) { this._settings = _settings; }

            //ToolTips für die Buttons initialisieren
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 100;

            toolTip.SetToolTip(btnAddDevice, Resources.WPS_System_hinzufügen);
            toolTip.SetToolTip(btnUSB, Resources.USB_WPC_System_hinzufügen);
            toolTip.SetToolTip(btnDel, Resources.WPS_System_löschen);
            toolTip.SetToolTip(btnStandard, Resources.als_Standard_festlegen);
            toolTip.SetToolTip(btnEdit, Resources.Bearbeiten);
        }

        public string sStdIpAdress
        {
            get
            {
                string sIp = "";
                if (this.lstBDevice.Items.Count > 0)
                {
                    string[] spltstr = lstBDevice.Items[0].ToString().Split(';');
                    if (spltstr.Count() == 3)
                    {
                        string sCaption = spltstr[0];
                        string ipadr = spltstr[1];
                        string sPort = spltstr[2];
                        sIp = ipadr;
                    }
                }
                return sIp;
            }
        }

        /// <summary>
        /// Copies every item into a new list in display order, so later changes to the list box do
        /// not touch the returned list. The foreach casts each item to string, which holds because
        /// this form only adds strings.
        /// </summary>
        public List<string> wpcSystemList
        {
            get
            {
                List<string> listWpcSys = new List<string>();
                if (this.lstBDevice.Items.Count > 0)
                {
                    foreach (string wpcSys in this.lstBDevice.Items)
                    {
                        listWpcSys.Add(wpcSys);
                    }
                }
                return listWpcSys;
            }
        }

        public string sStdPort
        {
            get
            {
                string sPort = "";
                if (lstBDevice.Items.Count > 0)
                {
                    string[] spltstr = lstBDevice.Items[0].ToString().Split(';');
                    if (spltstr.Count() == 3)
                    {
                        string sCaption = spltstr[0];
                        string ipadr = spltstr[1];
                        sPort = spltstr[2];
                    }
                }
                return sPort;
            }
        }

        /// <summary>
        /// The dialog closes with OK through the DialogResult set on the button in the designer;
        /// nothing else happens here.
        /// </summary>
        private void BtnOk_Click(object sender, EventArgs e)
        {
        }

        private void BtnAddDevice_Click(object sender, EventArgs e)
        {
            string sIpAdress = "";
            string sPort = "";
            string sDiviceUserName = "";
            // All three values start empty, so ShowDeviceDialog keeps its own defaults (the port
            // from settings) and hands back what was typed. The fields are joined in name,
            // address, port order, which is the layout the standard properties and BtnEdit_Click
            // split again. A ';' inside the name produces more than three parts, and those readers
            // then skip the entry.
            DialogResult dRet = FormWPCDevice.ShowDeviceDialog(ref sIpAdress, ref sPort,ref sDiviceUserName, this._settings);
            if(dRet==DialogResult.OK)
            {
                this.lstBDevice.Items.Add(sDiviceUserName + ";" + sIpAdress + ";" + sPort);
            }
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            // Nothing happens without a selection (SelectedIndex -1), and the entry is removed
            // only after a Yes.
            if (this.lstBDevice.SelectedIndex >= 0)
            {
                DialogResult dRet = MessageBox.Show(this, Resources.Möchten_Sie_wirklich_das_WPC_S, "WPC-Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dRet == DialogResult.Yes)
                {
                    lstBDevice.Items.RemoveAt(this.lstBDevice.SelectedIndex);
                }
            }
        }

        private void FormDiviceList_Load(object sender, EventArgs e)
        {

        }

        private void BtnStandard_Click(object sender, EventArgs e)
        {
            if (this.lstBDevice.SelectedIndex >= 0)
            {
                // Moves the selected entry to index 0 by removing it and inserting it at the top,
                // which shifts the entries above it down by one. For example, selecting C in A, B,
                // C gives C, A, B, and C is then the entry the standard properties read.
                int iStartIndex = this.lstBDevice.SelectedIndex;
                string sDiviceNameIPAdr = lstBDevice.Items[iStartIndex].ToString();

                lstBDevice.Items.RemoveAt(iStartIndex);
                lstBDevice.Items.Insert(0, sDiviceNameIPAdr);

            }

        }

        private void BtnEdit_Click(object sender, EventArgs e)
        {
            if (this.lstBDevice.SelectedIndex >= 0)
            {
                int iStartIndex = this.lstBDevice.SelectedIndex;
                // Only entries with exactly three ';' parts are edited. USB entries have one part,
                // so a click or a double-click on them does nothing.
                string sDiviceNameIPAdrPort = lstBDevice.Items[iStartIndex].ToString();
                //wenn eins vorgewählt ist dann alle Daten weiterreichen und dann bearbeiten
                string[] spltstr = sDiviceNameIPAdrPort.Split(';');
                if (spltstr.Count() == 3)
                {
                    string sDiviceUserName = spltstr[0];
                    string sIpAdress = spltstr[1];
                    string sPort = spltstr[2];
                    //führende Nullen in der Ip-Adresse muss für die Maskierung auch geschrieben sein
                    string[] sIpLay = sIpAdress.Split('.');
                    string sIpAdressTMP = "";
                    int iLayCount = 0;
                    if (sIpLay.Count() == 4)
                    {
                        foreach (string item in sIpLay)
                        {
                            iLayCount++;
                            int iLen = item.Length;
                            int iDifFillZeros = 3 - iLen;
                            string sFillZero = "";
                            for (int i = 0; i < iDifFillZeros; i++)
                            {
                                sFillZero += "0";
                            }
                            sFillZero += item;
                            sIpAdressTMP += sFillZero;
                            if (iLayCount < 4)
                            {
                                sIpAdressTMP += ".";
                            }
                        }
                    }
                    sIpAdress = sIpAdressTMP;
                    //=================================

                    DialogResult dRet = FormWPCDevice.ShowDeviceDialog(ref sIpAdress, ref sPort, ref sDiviceUserName, this._settings);
                    // Only OK rewrites the entry. The new string replaces the old one at its
                    // original position iStartIndex, so its place in the list, including the
                    // default slot 0, is kept.
                    if (dRet == DialogResult.OK)
                    {
                        string sDiviceNewname = sDiviceUserName + ";" + sIpAdress + ";" + sPort;
                        this.lstBDevice.Items.RemoveAt(lstBDevice.SelectedIndex);
                        this.lstBDevice.Items.Insert(iStartIndex, sDiviceNewname);
                    }
                }


            }

        }

        private void ToolTip_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// USB WPC-System hinzufügen 
        /// </summary>

        private void BtnUSB_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes cancels the whole scan.
            DialogResult dRet = MessageBox.Show(this, Resources.Möchten_nach_per_USB_angebunde, "WPC-Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dRet != DialogResult.Yes)
                return;

            try
            {
                // The wait cursor is reset in finally, also when a probe or Convert.ToInt32 on a
                // non-numeric PortNummer throws. The exception still leaves this handler.
                this.Cursor = Cursors.WaitCursor;

                // The label number is the 1-based position of the address in USBServer_IPs, not
                // the count of hits. With three addresses where only the second answers, the list
                // gets "USB 2".
                int counter = 1;
                string[] sIPs = _settings.USBServer_IPs;
                int iFoundCount = 0;

                foreach (string sIP in sIPs)
                {
                    if (QuickConnectionTest(sIP, Convert.ToInt32(_settings.PortNummer)))
                    {
                        iFoundCount++;
                        lstBDevice.Items.Add(string.Format("USB {0}", counter));
                    }
                    counter++;
                }
                //winn keins gefunden wurde kann es aber vorhanden sein! beim Systemstart also windows aus den schlaf holen nur ein mal beim ersten geht meistens was schief.
                if (iFoundCount == 0)
                {
                    //ipconfig /release
                    foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                    {
                        // Only the first adapter whose description contains "usb" (in any case) is
                        // released. Quotes are removed from its name because the name is wrapped
                        // in quotes for ipconfig.
                        if (networkInterface.Description.ToLower().Contains("usb"))
                        {
                            //adapter gefunden
                            ProcessStartInfo startInfo2 = new ProcessStartInfo("ipconfig");
                            startInfo2.Arguments = "/release \"" + networkInterface.Name.Replace("\"", "") + "\"";
                            startInfo2.WindowStyle = ProcessWindowStyle.Hidden;
                            // WaitForExit blocks the UI thread until ipconfig ends, so the release
                            // finishes before the renew starts.
                            using (Process process = Process.Start(startInfo2))
                                process.WaitForExit();
                            break;
                        }
                    }
                    //ipconfig /renew
                    ProcessStartInfo startInfo = new ProcessStartInfo("ipconfig");
                    // A renew without an adapter name applies to all adapters. It runs even when
                    // no USB adapter was found and released.
                    startInfo.Arguments = "/renew";
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    using (Process process = Process.Start(startInfo))
                        process.WaitForExit();
                    // Blocks the UI thread for a fixed 5 seconds; the second probe runs only after
                    // this pause.
                    Thread.Sleep(5000);

                    // The counters restart so that labels and the final check reflect only the
                    // second pass. The first pass found nothing, so it has added no entries.
                    counter = 1;
                    iFoundCount = 0;

                    foreach (string sIP in sIPs)
                    {
                        if (QuickConnectionTest(sIP, Convert.ToInt32(_settings.PortNummer)))
                        {
                            iFoundCount++;
                            lstBDevice.Items.Add(string.Format("USB {0}", counter));
                        }
                        counter++;
                    }


                }

                // This message shows only when both passes found nothing, because a hit in the
                // first pass skips the retry.
                if (iFoundCount == 0)
                {
                    MessageBox.Show(this, Resources.Es_wurden_leider_keine_Geräte_, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Quicktest sehr schnell einfach Tcp test mit Test string
        /// </summary>

        private bool QuickConnectionTest(string ip, int port)
        {
            // Creates a new connection object for each probe. Success is the return value of
            // Conection2Server with IntPtr.Zero as the handle argument, and a successful
            // connection is closed again at once.
            TCPConection2Server tcpConection2Server = new TCPConection2Server();
            bool bConnectionOk = tcpConection2Server.Conection2Server(IntPtr.Zero, ip, port);
            if (bConnectionOk)
            {
                tcpConection2Server.Disconnect2Server();
                return true;
            }
            return false;
        }

    }
}
