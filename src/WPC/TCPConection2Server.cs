/*
 * Opens the TCP link to the server and hands sending jobs to one shared WPCWIClient.
 * Conection2Server normalises the dotted address, drops any open connection, creates the client on
 * first use, stores the window handle and tries an encrypted connect before falling back to a
 * plain one. The send and test methods call Conection2Server first, then do the network work on a
 * new background thread. Each returns true once that thread has started, not when the server has
 * answered. Results come back to the window whose handle was passed in.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace WPC
{
    public class TCPConection2Server
    {
        /// <summary>
        /// Created lazily by Conection2Server and kept for later calls, so methods that skip the
        /// connect step need an earlier successful connect.
        /// </summary>
        private WPCWIClient _wpcClient;

        /// <summary>
        /// Eine Verbindung mit dem Server öffnen
        /// </summary>
        public bool Conection2Server(IntPtr WNDHandle, string IPAdresse, int iPort)
        {
            string sIPAdresse = "";

            string[] sIpAdr = IPAdresse.Split('.');
            int iCount = 0;
            if (sIpAdr.Count() == 4)
            {
                foreach(string s in sIpAdr)
                {
                    iCount++;
                    string sIP = "." + s;
                    if (sIP == ".000" || sIP == ".00" || sIP == ".0")
                        sIP = ".0";
                    else
                    {
                        sIP = sIP.Replace(".00", ".");
                        sIP = sIP.Replace(".0", ".");
                    }
                    if(iCount == 1)
                        sIP = sIP.Substring(1);
                    sIPAdresse += sIP;
                }
            }

            // Closes any open connection first, so every call starts a fresh connection, even to
            // the same address.
            Disconnect2Server();
            if (_wpcClient == null)
                _wpcClient = new WPCWIClient();
            _wpcClient.WNDHandle = WNDHandle;
            if (!_wpcClient.Connected)
            {
                // The first attempt uses the client's current transport. If it fails, NonTLS swaps
                // in a plain client for this retry and for all later calls on this instance.
                if (_wpcClient.Connect(sIPAdresse, iPort) == false)
                {
                    _wpcClient.NonTLS();
                    if (_wpcClient.Connect(sIPAdresse, iPort) == false)
                    {
                        return false;
                    }
                }
                // Waits half a second after a successful connect before Connected is read and
                // returned.
                Thread.Sleep(500);
            }
            return _wpcClient.Connected;
        }

        /// <summary>
        /// Verbindung zum WPC-Client testen
        /// </summary>
        /// <param name="WNDHandle">Handle zum Haupt-Fenster</param>
        public bool ConnectionTest2WPC(IntPtr WNDHandle, string IPAdresse, int iPort)
        {
            bool ret = Conection2Server(WNDHandle, IPAdresse, iPort);
            if (ret)
            { 
                if (_wpcClient.Connected)
                {
                    // The connection test runs on its own thread. Its outcome is reported later as
                    // a window message, not through ret.
                    Thread thread = new Thread(delegate ()
                    {
                        _wpcClient.ConectionTest();
                    });
                    thread.Start();
                    ret = true;
                }
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Übergabe der Treatment-Daten die gesendet werden sollen.
        /// </summary>
        /// <param name="WNDHandle">Handle zum Haupt-Fenster</param>
        /// <param name="doc">Daten die Gesendet werden sollen</param>
        public bool SendCustomEndTreatment2WPC(IntPtr WNDHandle, string IPAdresse, int iPort, XmlDocument doc)
        {
            bool ret = Conection2Server(WNDHandle, IPAdresse, iPort);
            if (ret)
            {
                if (_wpcClient.Connected)
                {
            
                    Thread thread = new Thread(delegate ()
                    {
                            // The send result is thrown away, so the caller only learns whether
                            // the connection was opened.
                            _wpcClient.SendXmlDocumentdocAsText(doc, WI.Client.Commands.CustomCrossSectionEndTreatment);
                    });
                    thread.Start();
                    ret = true;
                }
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Übergabe der Projekt-Daten die gesendet werden sollen.
        /// </summary>
        /// <param name="WNDHandle">Handle zum Haupt-Fenster</param>
        /// <param name="doc">Daten die Gesendet werden sollen</param>
        public bool SendProject2WPC(IntPtr WNDHandle, string IPAdresse, int iPort, XmlDocument doc)
        {
            bool ret = Conection2Server(WNDHandle, IPAdresse, iPort);
            if (ret)
            {
                if (_wpcClient.Connected)
                {
                    Thread thread = new Thread(delegate ()
                    {
                        _wpcClient.SendXmlDocumentdocAsText(doc, WI.Client.Commands.WPCProjectStream);
                    });
                    thread.Start();
                    ret = true;
                }
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Daten mit dem WPC-Client austauschen
        /// </summary>
        public bool SendQueueRequest()
        {
            bool ret = false;
            // Does not connect on its own and reads _wpcClient without a null check, so a connect
            // method must have run on this instance first.
            if (_wpcClient.Connected)
            {
                Thread thread = new Thread(delegate ()
                {
                    _wpcClient.SendQueueRequest();
                });
                thread.Start();
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Die Verbindung zum Server schliessen
        /// </summary>
        public void Disconnect2Server()
        {
            if (_wpcClient != null)
            {
                if (_wpcClient.Connected)
                {
                    _wpcClient.Disconnect();
                }
            }
        }
    }
}
