/*
 * Client wrapper that sends text, XML and queue requests over a WIClient and turns server replies
 * into window messages. Incoming messages go through Client_GetServerMessage. Job queues and other
 * text are posted straight to the window, while "Ready" replies are put in a list. ConectionTest
 * sends a test text and starts a one-second timer. The timer checks that list until "Ready"
 * arrives or more than twenty ticks pass, and then reports success or failure. The inner client
 * starts as an SSL client and can be swapped for a plain one by NonTLS.
 */
using WI.Client;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using WPC.Properties;

namespace WPC
{
    /// <summary>
    /// List of received strings shared by the server callback and the timer thread. Because Add and
    /// RemoveAt hide the base methods with new, calls through a List&lt;string&gt; reference skip
    /// the lock.
    /// </summary>
    public class MessageQeueList : List<string>
    {
        /// <summary>
        /// Bereich sicher gegen gleichzeitigen Aufruf aus mehreren Threads versperren
        /// </summary>
        private Mutex _mutex_WI_MessageQeueList = new Mutex(false, "mutex_WI_MessageQeueList");

        /// <summary>
        /// Bereich sicher gegen gleichzeitigen Aufruf aus mehreren Threads versperren
        /// </summary>
        public new void Add(string sMsg)
        {
            // The named mutex is a system-wide object, so every instance and process using this
            // name waits on the same lock.
            _mutex_WI_MessageQeueList.WaitOne();
            base.Add(sMsg);
            _mutex_WI_MessageQeueList.ReleaseMutex();
        }

        /// <summary>
        /// Bereich sicher gegen gleichzeitigen Aufruf aus mehreren Threads versperren
        /// </summary>
        public new void RemoveAt(int iPos)
        {
            _mutex_WI_MessageQeueList.WaitOne();
            base.RemoveAt(iPos);
            _mutex_WI_MessageQeueList.ReleaseMutex();
        }
    }

    public class WPCWIClient
    {
        /// <summary>
        /// Message IDs posted to the main window by the WI_SERVER_* methods.
        /// </summary>
        private const int WM_WPC_TCPCLIENT_CONNECTIONTEST_OK = 33769;
        private const int WM_WPC_TCPCLIENT_CONNECTIONTEST_FAILD = 33770;
        private const int WM_WPC_TCPCLIENT_DATA_RECEIVED = 33771;
        private const int WM_WPC_TCPCLIENT_JOBQUEUE_RECEIVED = 33772;

        /// <summary>
        /// Macht aus der dll eine Klasse in der wir dann die Methode (in diesem Fall SendMessageString) zur verfügung haben.
        /// </summary>
        /// <param name="hwnd">Windowshandle (Kopfzeile des Programms)</param>
        /// <param name="wMsg">Message ID</param>
        /// <param name="wParam">Should be zero</param>
        /// <param name="lParam">Should be a string</param>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, string lParam);

        /// <summary>
        /// This overload marshals the TCPMessage structure by reference. SendMessage blocks the
        /// calling thread until the window has handled the message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, ref WI.Client.TCPMessage lParam);

        public IntPtr WNDHandle
        {
            set { _wiClient.WNDHandle = value; }
            get { return _wiClient.WNDHandle; }
        }

        /// <summary>
        /// Starts as the SSL client. NonTLS replaces it, and the Connected and WNDHandle properties
        /// always read the current instance.
        /// </summary>
        private WIClient _wiClient = new WISSLClient();
        public bool Connected { get { return _wiClient.Connected; } }
        private MessageQeueList _messageQueue = new MessageQeueList();

        System.Timers.Timer _timer;
        int _timerErrorCounter;
        /// <summary>
        /// Prefix that marks a job queue reply. It is cut off before the rest is passed on.
        /// </summary>
        private string _jobQueue = "JobQueue;";
        
        public WPCWIClient()
        {
            // Event für die Nachrichten vom Server setzen
            _wiClient.OnGetServerMessagefkt = Client_GetServerMessage;
           
            // One-second interval. Elapsed fires on a thread pool thread, not the UI thread.
            _timer = new System.Timers.Timer(1000.0);
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(
               ConectionTestTimerFkt);
        }

        /// <summary>
        /// Eine Verbindung mit dem Server öffnen
        /// </summary>
        public bool Connect(string ipAddress, int iPort)
        {
            return _wiClient.Connect(ipAddress, iPort);
        }

        /// <summary>
        /// Die Verbindung zum Server schliessen
        /// </summary>
        public void Disconnect()
        {
            _wiClient.Disconnect();
        }

        /// <summary>
        /// Nachrichten vom Server auswerten
        /// </summary>
        public void Client_GetServerMessage(int cID, string sMsg)
        {
            // Substring removes as many characters as the prefix is long, so it assumes the prefix
            // is at the start. "JobQueue;A;B" is passed on as "A;B". "Ready" is only stored for
            // the timer to find.
            if(sMsg.Contains(_jobQueue))
            {
                WI_SERVER_JobQueue(sMsg.Substring(_jobQueue.Length));
            }
            else if (sMsg == "Ready")
                _messageQueue.Add(sMsg);
            else
                WI_SERVER_GETMessageTXT(sMsg);
        }

        public void ConectionTest()
        {
            // The counter is reset before the timer starts so that an earlier failed test does not
            // shorten the wait.
            _timerErrorCounter = 0;
            _timer.Enabled = true;
            _timer.Start();
            SendText("Connection Test<%RDY%>");  
        }

        private void ConectionTestTimerFkt(Object sender, System.Timers.ElapsedEventArgs e)
        {
            // Turning the timer off for the length of the handler stops ticks from overlapping. It
            // is turned on again only when no result has been reported yet.
            _timer.Enabled = false;
            _timerErrorCounter++;
            if (_messageQueue.Count > 0)
            {
                for (int i = 0; i < _messageQueue.Count;i++)
                {
                    // The first "Ready" found is reported and removed, and the handler returns
                    // without turning the timer back on.
                    if (_messageQueue[i] == "Ready")
                    {
                        WI_SERVER_ConnectionOK(_messageQueue[i]);
                        _messageQueue.RemoveAt(i);
                        _timerErrorCounter = 0;
                        return;
                    }
                }
            }
            // The counter is raised once per tick, so failure is reported on the 21st tick, about
            // 21 seconds after the test started.
            if (_timerErrorCounter > 20)
            {
                _timerErrorCounter = 0;
                WI_SERVER_ConnectionError();
                return;
            }
            _timer.Enabled = true;
        }

        /// <summary>
        /// Texnachricht senden
        /// </summary>
        private bool SendText(string Text)
        {
            try
            {
                // Any exception gives false. The value returned by SendCmdTextMD5 is not checked
                // here.
                _wiClient.SendCmdTextMD5(-1, Commands.String, Text);
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Xml-Dokument senden
        /// </summary>
        /// <param name="doc">Xml-Einträge</param>
        /// <returns>True wenn das versenden geklappt hat</returns>
        public bool SendXmlDocumentdocAsText(XmlDocument doc, Commands cmd = Commands.WPCProjectStream)
        {
            try
            {
                // Writes the document into a string through an XmlWriter, and the flush makes sure
                // all output is in the StringWriter before it is read.
                StringWriter sw = new StringWriter();
                XmlWriter writer = XmlWriter.Create(sw);
                doc.WriteTo(writer);
                writer.Flush();

                string result = sw.GetStringBuilder().ToString();
                // Any command other than WPCProjectStream is sent as
                // CustomCrossSectionEndTreatment. A return value of -1 or less counts as a
                // failure.
                if(cmd == Commands.WPCProjectStream)
                    return _wiClient.SendCmdTextMD5(-1, Commands.WPCProjectStream, result) > -1;
                return _wiClient.SendCmdTextMD5(-1, Commands.CustomCrossSectionEndTreatment, result) > -1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Anfrage nach JobReihenfolge senden
        /// </summary>
        public bool SendQueueRequest()
        {
            try
            {
                return _wiClient.SendCmdTextMD5(-1, Commands.GetQueue, "") > -1;
            }
            catch
            {
                return false;
            }
        }

        public void NonTLS()
        {
            // The old client is kept only to copy its window handle, which must be set after the
            // swap because the WNDHandle setter writes to the new _wiClient. The message callback
            // is set again for the same reason.
            WIClient wiClient = _wiClient;
            _wiClient = new WIClient();
            WNDHandle = wiClient.WNDHandle;
            _wiClient.OnGetServerMessagefkt = Client_GetServerMessage;
        }

        private bool SendWPCFile(string FileName)
        {
            try
            {
                byte[] data = File.ReadAllBytes(FileName);
                // Reads the whole file into memory and sends it as a binary Image command. Any
                // read or send error gives false.
                return _wiClient.SendCmdBinaryMD5(-1, Commands.Image, data) > -1;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Text Empfangen
        /// </summary>
        private void WI_SERVER_GETMessageTXT(string sMsg)
        {
            TCPMessage tcpMessage = new TCPMessage();
            tcpMessage.MsgTxt = sMsg;

            // Hands the received text to the window as a TCPMessage. The call returns once the
            // window has processed it.
            SendMessage(WNDHandle, WM_WPC_TCPCLIENT_DATA_RECEIVED, 0, ref tcpMessage);
        }

        private void WI_SERVER_ConnectionOK(string sMsg)
        {
            TCPMessage tcpMessage = new TCPMessage();
            tcpMessage.MsgTxt = sMsg;
            SendMessage(WNDHandle, WM_WPC_TCPCLIENT_CONNECTIONTEST_OK, 0, ref tcpMessage);
        }

        private void WI_SERVER_ConnectionError()
        {
            TCPMessage tcpMessage = new TCPMessage();
            tcpMessage.MsgTxt = "";
            SendMessage(WNDHandle, WM_WPC_TCPCLIENT_CONNECTIONTEST_FAILD, 0, ref tcpMessage);
        }

        private void WI_SERVER_JobQueue(string sMsg)
        {
            TCPMessage tcpMessage = new TCPMessage();
            tcpMessage.MsgTxt = sMsg;

            SendMessage(WNDHandle, WM_WPC_TCPCLIENT_JOBQUEUE_RECEIVED, 0, ref tcpMessage);
        }
    }
}
