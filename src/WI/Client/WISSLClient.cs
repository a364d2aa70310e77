using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;

namespace WI.Client
{
    /// <summary>
    /// WIClient over TLS. The machine's certificate is its own (self-signed), so any certificate is taken.
    /// A machine without TLS closes the connection or stays silent: Connect then returns false within the timeout.
    /// </summary>
    public class WISSLClient : WIClient
    {
        protected override Stream OpenStream(TcpClient client, string ip)
        {
            SslStream ssl = new SslStream(client.GetStream(), false, (sender, certificate, chain, errors) => true);
            if (!ssl.AuthenticateAsClientAsync(ip).Wait(TimeoutMs))
                throw new TimeoutException();
            return ssl;
        }
    }
}
