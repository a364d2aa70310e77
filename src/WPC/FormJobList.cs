/*
 * Shows the job queue of one selected WPC system in a list view. Choosing a system closes any
 * earlier connection, reads the "name;ip;port" entry, pads the IP to three digits per octet and
 * runs a connection test. If the test passes, a two-second timer starts sending queue requests.
 * Replies arrive as WM_WI_JobQueue window messages. WndProc passes their text to RefreshQueue,
 * which rebuilds the list only when DoRefresh finds the reply differs from the rows shown. One
 * mutex guards the list while it is cleared, compared and rebuilt.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
using System.Threading;

namespace WPC
{
    public partial class FormJobList : Form
    {
        TCPConection2Server _tcpConection2Server = null;
        /// <summary>
        /// Show is modeless and returns at once, so the result is whatever DialogResult the new
        /// form holds at that moment.
        /// </summary>
        public static DialogResult Show_DlgJobList(FormDiviceList formDiviceList)
        {
            FormJobList frm = new FormJobList(formDiviceList);
            frm.Show();
            return frm.DialogResult;
        }

        /// <summary>
        /// RefreshQueue takes this mutex and then calls DoRefresh, which takes it again. A Mutex
        /// can be re-entered by the thread that owns it, and every WaitOne here is paired with a
        /// ReleaseMutex.
        /// </summary>
        Mutex _refreshQueueMutex = new Mutex();

        public FormJobList(FormDiviceList formDiviceList)
        {
            InitializeComponent();
            cmbWPCSysteme.Items.Clear();

            // Setting SelectedIndex to 0 afterwards raises SelectedIndexChanged, so the first
            // listed system is chosen and its connection is tried.
            foreach (string sValue in formDiviceList.wpcSystemList)
            {
                cmbWPCSysteme.Items.Add(sValue);
            }
            if (cmbWPCSysteme.Items.Count > 0)
            {
                cmbWPCSysteme.SelectedIndex = 0;
            }
        }


        private void CmbWPCSysteme_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Liste loeschen;
            _refreshQueueMutex.WaitOne();
            // An empty list makes DoRefresh return true, so the first reply from the new system
            // always rebuilds the rows.
            this.lstVQueue.Items.Clear();
            _refreshQueueMutex.ReleaseMutex();

            try
            {
                // Only one connection is kept: the old one is closed before a new system is tried.
                if (_tcpConection2Server != null)
                {
                    _tcpConection2Server.Disconnect2Server();
                    _tcpConection2Server = null;
                }
                if ((cmbWPCSysteme.Items.Count > 0) && (cmbWPCSysteme.SelectedIndex >= 0))
                {
                    int iIndex = cmbWPCSysteme.SelectedIndex;
                    string sValue = cmbWPCSysteme.Items[iIndex].ToString();
                    // Only entries with exactly three ';'-separated parts are handled. Any other
                    // entry leaves no connection and does not touch the timer.
                    string[] sVals = sValue.Split(';');
                    if (sVals.Count() == 3)
                    {
                        string sIp = sVals[1];
                        string sPort = sVals[2];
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


                        // A non-numeric or empty port counts as a failed connection and leaves no
                        // connection for the request timer.
                        int iPort;
                        _tcpConection2Server = int.TryParse(sPort, out iPort) ? new TCPConection2Server() : null;
                        if (_tcpConection2Server == null || !_tcpConection2Server.ConnectionTest2WPC(this.Handle, sIp, iPort))
                        {
                            MessageBox.Show(Properties.Resources.Die_Verbindung_kann_nicht_herg, "WPC", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Returning here still runs the finally block, which restores the
                            // cursor.
                            return;
                        }
                        else
                        {
                            // Aktivieren des Request-Timers für die Jobqueue
                            timerQueueRequest.Enabled = true;
                        }
                    }
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        /// <summary>
        /// Turning the timer off and on again restarts its 2000 ms interval after each send. The
        /// next request is therefore counted from the end of the previous one.
        /// </summary>
        private void TimerQueueRequest_Tick(object sender, EventArgs e)
        {
            timerQueueRequest.Enabled = false;
            if (_tcpConection2Server != null)
            {
                _tcpConection2Server.SendQueueRequest();
            }

            timerQueueRequest.Enabled = true;
        }


        /// <summary>
        /// The message's lParam is marshalled into a TCPMessage. Its text is handled on the UI
        /// thread, and the message is then passed on to the base handler in every case.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == ConstElem.WM_WI_JobQueue)
            {
                WI.Client.TCPMessage tcpMsg = (WI.Client.TCPMessage)m.GetLParam(typeof(WI.Client.TCPMessage));
                RefreshQueue(tcpMsg.MsgTxt);
            }
            base.WndProc(ref m);
        }


        /// <summary>
        /// Sends one queue request on demand, outside the timer cycle; the reply is handled through
        /// WndProc like any other.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            if (_tcpConection2Server != null)
            {
                _tcpConection2Server.SendQueueRequest();
            }
        }

        /// <summary>
        /// Returns the text of the last child element with the given name, or an empty string if
        /// there is none. For example,
        /// &lt;job&gt;&lt;id&gt;3&lt;/id&gt;&lt;id&gt;4&lt;/id&gt;&lt;/job&gt; gives "4".
        /// </summary>
        private string GetValue(XElement elem, string sElemName)
        {
            string sValue = "";
            var Items = elem.Elements(sElemName);
            foreach (var item in Items)
            {
                sValue = item.Value;
            }
            return (sValue);
        }

        /// <summary>
        /// Builds one row per job, in document order, with the project name first and then colour,
        /// count, length and cross-section, matching the column order. The job id goes into Tag so
        /// that DoRefresh can compare it. For malformed XML, DoRefresh returns true and
        /// XElement.Parse then throws before the Clear, so the old rows remain.
        /// </summary>
        private void RefreshQueue(string sValue)
        {
            _refreshQueueMutex.WaitOne();
            try
            {
                if (DoRefresh(sValue))
                {
                    XElement xmlDoc = XElement.Parse(sValue);
                    this.lstVQueue.Items.Clear();

                    int iId = 1;
                    var projects = xmlDoc.Elements("Project");
                    foreach (var project in projects)
                    {
                        string sProjectName = GetValue(project, "ProjectName");
                        var jobs = project.Elements("job");
                        foreach (var job in jobs)
                        {
                            string sCableColor = GetValue(job, "Kabelfarbe");
                            string sNumberOfWires = GetValue(job, "Anzahl_Kabel");
                            string sWireLength = GetValue(job, "Kabellaenge");
                            string sCableCrossSection = GetValue(job, "Kabelquerschnitt");
                            string sJobId = GetValue(job, "id");

                            ListViewItem item = new ListViewItem(sProjectName);
                            item.Tag = sJobId;
                            item.SubItems.Add(sCableColor);
                            item.SubItems.Add(sNumberOfWires);
                            item.SubItems.Add(sWireLength);
                            item.SubItems.Add(sCableCrossSection);
                            this.lstVQueue.Items.Add(item);

                            iId++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                string sText = ex.ToString();
            }
            finally
            {
                _refreshQueueMutex.ReleaseMutex();
            }
        }


        /// <summary>
        /// Compares the reply with the rows shown, job by job in the same order RefreshQueue uses.
        /// It returns true on the first differing field, when the reply has more jobs than rows,
        /// when it has fewer, when the list is empty, or when parsing fails. Example: three rows
        /// and a reply with the same first two jobs gives iId = 2, which differs from 3, so the
        /// result is true.
        /// </summary>
        private bool DoRefresh(string sValue)
        {
            _refreshQueueMutex.WaitOne();
            bool bDoRefresh = false;
            try
            {
                if (lstVQueue.Items.Count == 0)
                {
                    bDoRefresh = true;
                    return bDoRefresh;
                }

                int iId = 0;
                XElement xmlDoc = XElement.Parse(sValue);
                var projects = xmlDoc.Elements("Project");
                foreach (var project in projects)
                {
                    string sProjectName = GetValue(project, "ProjectName");

                    var jobs = project.Elements("job");
                    foreach (var job in jobs)
                    {
                        string sCableColor = GetValue(job, "Kabelfarbe");
                        string sNumberOfWires = GetValue(job, "Anzahl_Kabel");
                        string sWireLength = GetValue(job, "Kabellaenge");
                        string sCableCrossSection = GetValue(job, "Kabelquerschnitt");
                        string sJobId = GetValue(job, "id");

                        if (iId < lstVQueue.Items.Count)
                        {
                            // The Tag holds the job id set by RefreshQueue and is checked before
                            // the visible columns.
                            if (lstVQueue.Items[iId].Tag.ToString() != sJobId) { bDoRefresh = true; return bDoRefresh; }
                            if (lstVQueue.Items[iId].Text != sProjectName) { bDoRefresh = true; return bDoRefresh; }
                            if (lstVQueue.Items[iId].SubItems[1].Text != sCableColor) { bDoRefresh = true; return bDoRefresh; }
                            if (lstVQueue.Items[iId].SubItems[2].Text != sNumberOfWires) { bDoRefresh = true; return bDoRefresh; }
                            if (lstVQueue.Items[iId].SubItems[3].Text != sWireLength) { bDoRefresh = true; return bDoRefresh; }
                            if (lstVQueue.Items[iId].SubItems[4].Text != sCableCrossSection) { bDoRefresh = true; return bDoRefresh; }
                        }
                        else
                        {
                            bDoRefresh = true; return bDoRefresh;
                        }
                        iId++;
                    }
                }
                // Catches a reply with fewer jobs than the rows shown, which the loop alone cannot
                // detect.
                if (iId != lstVQueue.Items.Count)
                {
                    bDoRefresh = true;
                }
            }
            catch (Exception ex)
            {
                string sText = ex.ToString();
                bDoRefresh = true;
            }
            finally
            {
                _refreshQueueMutex.ReleaseMutex();
            }
            return bDoRefresh;
        }
    }
}
