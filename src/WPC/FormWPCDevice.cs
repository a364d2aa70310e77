/*
 * Edits one WPC system entry (name, IP address and port) in a modal dialog. ShowDeviceDialog
 * copies non-empty inputs into the fields, shows the form, reads all three values back through the
 * properties, disposes the form and returns its DialogResult. ConnectionTest passes the form's
 * window handle to TCPConection2Server. WndProc handles the WM_WI_ConnectionOK and
 * WM_WI_ConnectionError messages, re-enabling the test button or retrying on errors. The
 * connection object is disconnected and dropped when the form closes.
 */
using System;
using System.Windows.Forms;
using WI.Client;
using WPC.Common;
using WPC.Properties;

namespace WPC
{
    public partial class FormWPCDevice : Form
    {
        /// <summary>
        /// Aufruf der Dialogbox
        /// </summary>
        /// <param name="sIpAdress">IP-Adresse</param>
        /// <param name="sPort">Port</param>
        /// <param name="sDiviceUserName">WPC-Devicename</param>
        /// <returns>OK oder Cancel aus der Dialogbox(Form)</returns>
        public static DialogResult ShowDeviceDialog(ref string sIpAdress, ref string sPort, ref string sDiviceUserName, SettingsWPFTool _settings)
        {
            // Empty inputs leave a field as the constructor set it, so a new entry gets the port
            // from settings and an empty name and address.
            FormWPCDevice dlg = new FormWPCDevice(_settings);
            //Defaultwerte einsetzen
            if (sIpAdress != "") { dlg.sIpAdress = sIpAdress; }
            if (sPort != "") { dlg.sPortNumber = sPort; }
            if (sDiviceUserName != "") { dlg.sWPCSystemName = sDiviceUserName; }

            //Dialogbox starten
            dlg.ShowDialog();

            //IP-Adresse aus der Form auslesen
            sIpAdress = dlg.sIpAdress;

            //Port-Adresse auslesen
            sPort = dlg.sPortNumber;

            //Wpc-Devicenamee
            sDiviceUserName = dlg.sWPCSystemName;

            //Rückgabewert zurückliefern
            DialogResult dRes = dlg.DialogResult;

            // The values are read back after ShowDialog whatever the result, so on Cancel the ref
            // arguments also hold what was typed, and callers check the returned result. The
            // properties must be read before this line, while the controls still exist.
            dlg.Dispose();
            dlg = null;

            return dRes;
        }

        /// <summary>
        /// One connection object serves the form's whole lifetime; every test attempt shares it,
        /// and FormWPCDevice_FormClosing releases it.
        /// </summary>
        private TCPConection2Server _tcpConection2Server = new TCPConection2Server();

        public FormWPCDevice(SettingsWPFTool _settings)
        {
            InitializeComponent();

            //ToolTips für die Buttons initialisieren
            toolTip.AutoPopDelay = 5000;
            toolTip.InitialDelay = 500;
            toolTip.ReshowDelay = 100;

            toolTip.SetToolTip(btnConnectionTest, Resources.Verbindung_testen);

            // The port field starts from the settings, and a non-empty sPort from ShowDeviceDialog
            // overwrites it afterwards.
            txtBPort.Text = _settings.PortNummer;
        }

        /// <summary>
        /// IP-Adresse
        /// </summary>
        public string sIpAdress
        {
            get
            {
                return mskTxtBIP.Text.Replace("  ", "").Replace(" ", "").Replace(",", ".");
            }
            set
            {
                mskTxtBIP.Text = value;
            }
        }

        /// <summary>
        /// Port-Nummer
        /// </summary>
        public string sPortNumber
        {
            get
            {
                return txtBPort.Text;
            }
            set
            {
                txtBPort.Text = value;
            }
        }

        /// <summary>
        /// Bezeichnung des WPC
        /// </summary>
        public string sWPCSystemName
        {
            get
            {
                return txtBDeviceName.Text;
            }

            set
            {
                txtBDeviceName.Text = value;
            }

        }

        /// <summary>
        /// Nur Zahlen erlauben
        /// </summary>
        private void TxtBPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through; pasted text is not filtered, so the port can
            // still be non-numeric or empty, and the connection test then reports no connection.
            if ("1234567890\b".IndexOf(e.KeyChar.ToString()) < 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Button OK
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK through the button's DialogResult. The button is also the
            // AcceptButton, so Enter does the same.
            string sIp = sIpAdress;               
        }

        private bool ConnectionTest()
        {
            int iPort;
            // An empty or non-numeric port fails here and counts as a failed test without any
            // network call.
            if (!int.TryParse(txtBPort.Text, out iPort))
                return false;
            // Passes this.Handle to the connection object. When ConnectionTest2WPC returns true,
            // the button stays disabled until WndProc handles a result message.
            return _tcpConection2Server.ConnectionTest2WPC(this.Handle, sIpAdress, iPort);
        }

        private int _testCounter = 0;
        private void BtnConnectionTest_Click(object sender, EventArgs e)
        {
            // Each click starts a fresh retry count for WndProc. If ConnectionTest returns false,
            // one more direct attempt follows and the button is re-enabled here; if it returns
            // true, the button stays disabled and the cursor busy.
            _testCounter=0;
            this.btnConnectionTest.Enabled = false;
            this.Cursor = Cursors.AppStarting;
            if (!ConnectionTest())
            {
                if (!ConnectionTest())
                {
                    MessageBox.Show(this, Resources.Verbindung_kann_nicht_hergeste, "WPC-Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                //Test abbrechen
                this.btnConnectionTest.Enabled = true;
                this.Cursor = Cursors.Default;
            }
            Application.DoEvents();
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case ConstElem.WM_WI_ConnectionOK:
                    TCPMessage tcpMessageOk = (TCPMessage)m.GetLParam(typeof(TCPMessage));
                    //Test ob Verbiundung möglich war
                     MessageBox.Show(this, Resources.Verbindung_ist_hergestellt, "WPC-Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //Menüpunkt wieder Freigeben
                    this.btnConnectionTest.Enabled = true;
                    this.Cursor = Cursors.Default;
                    _testCounter = 0;
                    break;
                case ConstElem.WM_WI_ConnectionError:
                    _testCounter++;
                    // The first and second error messages each start another ConnectionTest, and
                    // the third shows the error and re-enables the button. Because the click
                    // resets the count, each click gets up to three attempts.
                    if (_testCounter >2)
                    {
                        TCPMessage tcpMessageErr = (TCPMessage)m.GetLParam(typeof(TCPMessage));
                        //Test ob Verbiundung möglich war
                        MessageBox.Show(this, Resources.Verbindung_kann_nicht_hergeste, "WPC-Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        //Menüpunkt wieder Freigeben
                        this.btnConnectionTest.Enabled = true;
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        this.ConnectionTest();
                    }
                    break;
            }


            // Every message, handled or not, still goes on to the base Form processing.
            base.WndProc(ref m);
        }

        private void FormWPCDevice_Load(object sender, EventArgs e)
        {

        }

        private void FormWPCDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            _tcpConection2Server.Disconnect2Server();
            // After this the field is null, so the form can run no further test; ShowDeviceDialog
            // disposes the form right afterwards.
            _tcpConection2Server = null;
        }
    }
}
