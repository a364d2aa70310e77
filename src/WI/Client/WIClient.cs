using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace WI.Client
{
    /// <summary>
    /// TCP client of a WPC machine. Each message is one frame, integers little-endian:
    /// "WI", kind ('T' UTF-8 text or 'B' binary), id (int32), command (int32, <see cref="Commands"/>),
    /// payload length (int32), MD5 of the payload (16 bytes), payload.
    /// A receiver drops a frame whose MD5 does not match and closes a connection whose bytes are no frame.
    /// </summary>
    public class WIClient
    {
        protected const int TimeoutMs = 3000;
        private const int MaxLength = 256 * 1024 * 1024;

        private TcpClient _client;
        private Stream _stream;
        private volatile bool _connected;
        private readonly object _sendLock = new object();

        public IntPtr WNDHandle { get; set; }

        /// <summary>
        /// Called on the reader thread with each text message of the machine.
        /// </summary>
        public OnGetServerMessage OnGetServerMessagefkt;

        public bool Connected { get { return _connected; } }

        public bool Connect(string ip, int port)
        {
            Disconnect();
            TcpClient client = new TcpClient();
            try
            {
                if (!client.ConnectAsync(ip, port).Wait(TimeoutMs))
                    throw new TimeoutException();
                _stream = OpenStream(client, ip);
            }
            catch (Exception)
            {
                client.Close();
                return false;
            }
            _client = client;
            _connected = true;
            Stream stream = _stream;
            new Thread(() => ReadLoop(stream)) { IsBackground = true }.Start();
            return true;
        }

        public void Disconnect()
        {
            TcpClient client = _client;
            _connected = false;
            _client = null;
            _stream = null;
            if (client != null)
                client.Close();
        }

        public int SendCmdTextMD5(int id, Commands cmd, string text)
        {
            return Send(BuildFrame(id, cmd, true, Encoding.UTF8.GetBytes(text)));
        }

        public int SendCmdBinaryMD5(int id, Commands cmd, byte[] data)
        {
            return Send(BuildFrame(id, cmd, false, data));
        }

        /// <summary>
        /// The stream the frames go over; WISSLClient puts TLS on it.
        /// </summary>
        protected virtual Stream OpenStream(TcpClient client, string ip)
        {
            return client.GetStream();
        }

        private int Send(byte[] frame)
        {
            try
            {
                lock (_sendLock)
                {
                    if (!_connected)
                        return -1;
                    _stream.Write(frame, 0, frame.Length);
                    _stream.Flush();
                }
                return frame.Length;
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                return -1;
            }
        }

        private void ReadLoop(Stream stream)
        {
            int id;
            Commands cmd;
            bool text;
            byte[] data;
            while (ReadFrame(stream, out id, out cmd, out text, out data))
            {
                if (text && data != null && OnGetServerMessagefkt != null)
                    OnGetServerMessagefkt(id, Encoding.UTF8.GetString(data));
            }
            if (stream == _stream)
                Disconnect();
        }

        internal static byte[] BuildFrame(int id, Commands cmd, bool text, byte[] data)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms))
            using (MD5 md5 = MD5.Create())
            {
                writer.Write(Encoding.ASCII.GetBytes(text ? "WIT" : "WIB"));
                writer.Write(id);
                writer.Write((int)cmd);
                writer.Write(data.Length);
                writer.Write(md5.ComputeHash(data));
                writer.Write(data);
                writer.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Reads one frame. False when the stream ends or its bytes are no frame; data is null when the
        /// MD5 does not match the payload.
        /// </summary>
        internal static bool ReadFrame(Stream stream, out int id, out Commands cmd, out bool text, out byte[] data)
        {
            id = 0;
            cmd = Commands.String;
            text = false;
            data = null;
            try
            {
                BinaryReader reader = new BinaryReader(stream);
                if (reader.ReadByte() != 'W' || reader.ReadByte() != 'I')
                    return false;
                byte kind = reader.ReadByte();
                id = reader.ReadInt32();
                cmd = (Commands)reader.ReadInt32();
                int length = reader.ReadInt32();
                byte[] hash = reader.ReadBytes(16);
                if ((kind != 'T' && kind != 'B') || length < 0 || length > MaxLength)
                    return false;
                byte[] payload = reader.ReadBytes(length);
                if (payload.Length != length)
                    return false;
                text = kind == 'T';
                using (MD5 md5 = MD5.Create())
                {
                    if (md5.ComputeHash(payload).SequenceEqual(hash))
                        data = payload;
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                return false;
            }
        }
    }
}
