/*
 * Tests WIClient framing and the connections to the machine over loopback: MD5-checked frames in
 * both directions, quick failure when nothing listens or the peer never completes TLS, and
 * TCPConection2Server handing machine messages to a window's WndProc on the thread that owns it.
 * Each listener binds port 0 so the system picks a free port, which Port reads back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WI.Client;
using WPC;
using Xunit;

public class WIClientTests
{
    private static TcpListener Listen()
    {
        // Port 0 lets the system choose a free port, so tests never clash over a fixed one.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        return listener;
    }

    private static int Port(TcpListener listener)
    {
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    private static void Write(NetworkStream stream, string text)
    {
        // Frames from the fake machine: id 0, the String command, flagged as text, UTF-8 payload.
        byte[] frame = WIClient.BuildFrame(0, Commands.String, true, Encoding.UTF8.GetBytes(text));
        stream.Write(frame, 0, frame.Length);
    }

    [Fact]
    public void Frames_carry_their_MD5_and_a_wrong_MD5_is_refused()
    {
        TcpListener listener = Listen();
        List<string> received = new List<string>();
        WIClient client = new WIClient();
        // Collects every message the client accepts from the server side.
        client.OnGetServerMessagefkt = (id, msg) => { lock (received) received.Add(msg); };
        Assert.True(client.Connect("127.0.0.1", Port(listener)));
        using (TcpClient server = listener.AcceptTcpClient())
        {
            NetworkStream stream = server.GetStream();
            // A positive return is taken as a successful send.
            Assert.True(client.SendCmdTextMD5(-1, Commands.WPCProjectStream, "<WPC ProjectName=\"Prüfung\" />") > 0);
            Assert.True(client.SendCmdBinaryMD5(-1, Commands.Image, new byte[] { 1, 2, 3 }) > 0);
            // ReadFrame parses one frame off the server's stream and gives its command, text flag
            // and payload.
            Assert.True(WIClient.ReadFrame(stream, out int id, out Commands cmd, out bool text, out byte[] data));
            Assert.Equal((Commands.WPCProjectStream, true, "<WPC ProjectName=\"Prüfung\" />"), (cmd, text, Encoding.UTF8.GetString(data)));
            Assert.True(WIClient.ReadFrame(stream, out id, out cmd, out text, out data));
            Assert.Equal((Commands.Image, false), (cmd, text));
            Assert.Equal(new byte[] { 1, 2, 3 }, data);

            byte[] broken = WIClient.BuildFrame(0, Commands.String, true, Encoding.UTF8.GetBytes("Ready"));
            // Flips one bit of the frame's last byte, so the frame no longer matches its MD5.
            broken[broken.Length - 1] ^= 1;
            stream.Write(broken, 0, broken.Length);
            // A valid frame after the broken one; the loop waits up to 100 times 50 ms for it to
            // arrive.
            Write(stream, "JobQueue;<JobQueue />");
            for (int i = 0; i < 100 && received.Count == 0; i++)
                Thread.Sleep(50);
        }
        client.Disconnect();
        listener.Stop();
        // Only the valid message arrives: the broken "Ready" frame is dropped, and the connection
        // still delivers the frame after it.
        Assert.Equal(new[] { "JobQueue;<JobQueue />" }, received);
    }

    [Fact]
    public void Connect_fails_fast_on_a_closed_port_and_on_a_peer_without_TLS()
    {
        TcpListener listener = Listen();
        int port = Port(listener);
        // Stopping the listener right after reading its port leaves a port nobody listens on.
        listener.Stop();
        Assert.False(new WIClient().Connect("127.0.0.1", port));

        listener = Listen();
        Stopwatch watch = Stopwatch.StartNew();
        // The new listener is never accepted from and sends nothing, so the TLS handshake cannot
        // complete; Connect must return false well within 10 s.
        Assert.False(new WISSLClient().Connect("127.0.0.1", Port(listener)));
        Assert.True(watch.ElapsedMilliseconds < 10000);
        listener.Stop();
    }

    /// <summary>
    /// Records the text and thread of the connection-ok message and the text of any other machine
    /// message.
    /// </summary>
    private class TestForm : Form
    {
        public string ConnectionOkText;
        public int ConnectionOkThreadId;
        public string MessageText;

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == ConstElem.WM_WI_ConnectionOK)
            {
                // The message's LParam is marshalled into a TCPMessage to read its text.
                ConnectionOkText = ((TCPMessage)m.GetLParam(typeof(TCPMessage))).MsgTxt;
                ConnectionOkThreadId = Thread.CurrentThread.ManagedThreadId;
            }
            if (m.Msg == ConstElem.WM_WI_GETMessageTXT)
                MessageText = ((TCPMessage)m.GetLParam(typeof(TCPMessage))).MsgTxt;
            base.WndProc(ref m);
        }
    }

    [Fact]
    public void Connection_test_delivers_Ready_to_the_forms_WndProc()
    {
        // The machine: a TLS hello is no frame and closes the connection, so the client falls back to TCP.
        TcpListener listener = Listen();
        // A background thread, so it cannot keep the test process alive; it serves connection
        // after connection until listener.Stop makes AcceptTcpClient throw, which the empty catch
        // swallows.
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient server = listener.AcceptTcpClient();
                    NetworkStream stream = server.GetStream();
                    // Only the connection test text gets a reply, "Busy" first and then "Ready".
                    while (WIClient.ReadFrame(stream, out int id, out Commands cmd, out bool text, out byte[] data))
                        if (data != null && Encoding.UTF8.GetString(data) == "Connection Test<%RDY%>")
                        {
                            Write(stream, "Busy");
                            Write(stream, "Ready");
                        }
                    server.Close();
                }
            }
            catch (Exception)
            {
            }
        }) { IsBackground = true }.Start();

        using (TestForm form = new TestForm())
        {
            TCPConection2Server connection = new TCPConection2Server();
            // The IP is passed zero-padded, in the form the settings keep.
            Assert.True(connection.ConnectionTest2WPC(form.Handle, "127.000.000.001", Port(listener)));
            // Pumps the message queue up to 200 times 50 ms, 10 s, so the messages posted to the
            // form reach WndProc.
            for (int i = 0; i < 200 && form.ConnectionOkText == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            connection.Disconnect2Server();
            listener.Stop();
            Assert.Equal("Ready", form.ConnectionOkText);
            // any other message of the machine goes to the window as well
            Assert.Equal("Busy", form.MessageText);
            // WndProc ran on the test's own thread, the one that created the form's handle.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId, form.ConnectionOkThreadId);
        }
    }
}
