/*
 * Drives the device list dialog, the send handler and the job list through the main window,
 * answering every dialog with MainWindow helpers. The first test adds, defaults and deletes
 * devices, then checks what is read back after a restart. The second starts the WpcDevice program
 * under mono on a free loopback port, imports the E3 sample and sends it. It then polls the job
 * list for the sent wires and checks the no-connection messages for a device whose port is empty.
 * The device process is killed in finally whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WPC.Properties;
using Xunit;

namespace WPC.Tests
{
    /// <summary>
    /// The device jobs of the main window: the device list, sending a project to a WPC machine
    /// stand-in (stubs/WpcDevice) and its job list.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// Opens the device list from the ribbon, lets act use it, and closes it with OK.
        /// </summary>
        private static void Devices(WPCMainFrm frm, Action<FormDiviceList> act)
        {
            MainWindow.Answering(() => MainWindow.Click(frm, "RbbWPCDevices_Click"), MainWindow.Fill(f => act((FormDiviceList)f), "btnOk"));
        }

        private static void AddDevice(FormDiviceList list, string sName, string sIp, string sPort)
        {
            // IP addresses go into the masked box with three digits per octet, which is also how
            // they are stored and compared later.
            MainWindow.Answering(() => MainWindow.Click(list, "BtnAddDevice_Click"), MainWindow.Fill(f =>
            {
                MainWindow.Find<TextBox>(f, "txtBDeviceName").Text = sName;
                MainWindow.Find<MaskedTextBox>(f, "mskTxtBIP").Text = sIp;
                MainWindow.Find<TextBox>(f, "txtBPort").Text = sPort;
            }, "btnOK"));
        }

        [Fact]
        public void DeviceListAddsMakesDefaultDeletesAndKeepsItAcrossARestart()
        {
            WPCMainFrm frm = MainWindow.Open();
            Devices(frm, list =>
            {
                AddDevice(list, "A", "127.000.000.001", "5000");
                AddDevice(list, "B", "127.000.000.002", "5001");
                AddDevice(list, "C", "127.000.000.003", "5002");
                // a cleared port: the connection test reports no connection
                var told = new List<string>();
                // The port is cleared, the connection test is run, and the dialog is cancelled, so
                // this device is never added; told captures the message box texts.
                MainWindow.Answering(() => MainWindow.Click(list, "BtnAddDevice_Click"), f =>
                {
                    MainWindow.Find<TextBox>(f, "txtBPort").Text = "";
                    told = MainWindow.Answering(() => MainWindow.Find<Button>(f, "btnConnectionTest").PerformClick(), MainWindow.Answer(DialogResult.OK));
                    f.DialogResult = DialogResult.Cancel;
                });
                Assert.Equal(new[] { Resources.Verbindung_kann_nicht_hergeste }, told);
                ListBox box = MainWindow.Find<ListBox>(list, "lstBDevice");
                // Index 1 is B, which becomes the default device.
                box.SelectedIndex = 1;
                MainWindow.Click(list, "BtnStandard_Click");
                box.SelectedIndex = 2;
                // Index 2 is C, which is deleted after Yes confirms it. The saved list holds only
                // B and A, with the default B first.
                MainWindow.Answering(() => MainWindow.Click(list, "BtnDel_Click"), MainWindow.Answer(DialogResult.Yes));
            });

            frm = MainWindow.Restart(frm);
            FormDiviceList devices = MainWindow.Get<FormDiviceList>(frm, "_formDeviceListdlg");
            // Each entry is stored as name;ip;port.
            Assert.Equal(new[] { "B;127.000.000.002;5001", "A;127.000.000.001;5000" }, devices.wpcSystemList);
            Assert.Equal("127.000.000.002", devices.sStdIpAdress);
            Assert.Equal("5001", devices.sStdPort);
            frm.Close();
        }

        [Fact]
        public void ProjectSentToTheMachineShowsInItsJobList()
        {
            // Port 0 makes the OS choose a free port. The listener is stopped straight away so the
            // device process can bind that port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string sPort = ((IPEndPoint)free.LocalEndpoint).Port.ToString();
            free.Stop();
            string sSample = ImportTests.Sample("sample.e3wpc");
            // Locates the device executable relative to the sample file's folder.
            string sDevice = Path.GetFullPath(Path.Combine(sSample, "../../../../stubs/WpcDevice/bin/Debug/net48/WpcDevice.exe"));
            Process device = Process.Start(new ProcessStartInfo("mono", "\"" + sDevice + "\" 127.0.0.1 " + sPort)
                { UseShellExecute = false, RedirectStandardOutput = true });
            WPCMainFrm frm = null;
            try
            {
                // The first line the process writes is taken as the sign that it is listening.
                // ReadLine runs in a task so that a silent process ends in a failed assertion
                // after 15 s instead of blocking.
                Assert.True(Task.Run(() => device.StandardOutput.ReadLine()).Wait(15000), "the stand-in does not listen");
                frm = MainWindow.Open();
                MainWindow.Call(frm, "ImportE3", sSample);
                Devices(frm, list => AddDevice(list, "WPC", "127.000.000.001", sPort));

                // the E3 sample has crimp values, so the manual-crimp question comes before the dialog
                var sent = new List<string>();
                // Yes answers the manual-crimp question; the second answer clicks Send in the send
                // dialog and collects the message it shows.
                MainWindow.Answering(() => MainWindow.Click(frm, "RbbUebertragen_Click"), MainWindow.Answer(DialogResult.Yes),
                    f => sent = MainWindow.Answering(() => MainWindow.Find<Button>(f, "btnSend").PerformClick(), MainWindow.Answer(DialogResult.OK)));
                Assert.Equal(new[] { Resources.Die_Übertragung_war_erfolgreic }, sent);

                MainWindow.Click(frm, "RbbShowProcessList_Click");
                FormJobList jobs = Application.OpenForms.OfType<FormJobList>().Single();
                ListView queue = MainWindow.Find<ListView>(jobs, "lstVQueue");
                Stopwatch watch = Stopwatch.StartNew();
                // The job list fills in asynchronously, so messages are pumped for up to 15 s
                // until both wires of the E3 sample appear.
                while (queue.Items.Count < 2 && watch.ElapsedMilliseconds < 15000)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                // project, colour, count, length, cross-section of the first wire
                Assert.Equal(2, queue.Items.Count);
                // These match row 0 of the E3 import in ImportTests: colour BU, count 1, length
                // 830, cross-section 1.50.
                Assert.Equal(new[] { "E3 Demo 01", "BU", "1", "830", "1.50" }, queue.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                jobs.Close();

                // a device with an empty port: sending to it and choosing it in the job list report no connection
                Devices(frm, list => AddDevice(list, "Leer", "127.000.000.001", ""));
                MainWindow.Answering(() => MainWindow.Click(frm, "RbbUebertragen_Click"), MainWindow.Answer(DialogResult.Yes), f =>
                {
                    MainWindow.Find<ComboBox>(f, "cmbWPCSysteme").SelectedIndex = 1;
                    sent = MainWindow.Answering(() => MainWindow.Find<Button>(f, "btnSend").PerformClick(), MainWindow.Answer(DialogResult.OK));
                });
                Assert.Equal(new[] { Resources.Die_Verbindung_kann_nicht_herg }, sent);
                MainWindow.Click(frm, "RbbShowProcessList_Click");
                jobs = Application.OpenForms.OfType<FormJobList>().Single();
                Assert.Equal(new[] { Resources.Die_Verbindung_kann_nicht_herg },
                    MainWindow.Answering(() => MainWindow.Find<ComboBox>(jobs, "cmbWPCSysteme").SelectedIndex = 1, MainWindow.Answer(DialogResult.OK)));
                // the queue timer started for the first machine keeps running
                for (watch.Restart(); watch.ElapsedMilliseconds < 2500; Thread.Sleep(20))
                    Application.DoEvents();
                jobs.Close();
            }
            finally
            {
                frm?.Close();
                device.Kill();
            }
        }
    }
}
