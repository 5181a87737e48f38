// The TLS part shared by the HTTPS stand-ins (WalletServer, CscServer); it stands in for nothing on
// its own. A TLS certificate for 127.0.0.1 (its IP address in the subject alternative names, and its
// own trust anchor), made for the run or, where CertificateFile names one, made once and kept there
// (a .pfx, with the certificate beside it as .crt for the user's trust); this process is made to
// trust exactly that certificate. A listener on 127.0.0.1 answers one HTTP/1.1 exchange per
// connection over TLS through the owner's handler.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;

namespace Stubs
{
    internal sealed class TlsServer
    {
        /// <summary>Answers one request (request line parts, headers, body); code and type default to 200 and application/json.</summary>
        internal delegate byte[] Handler(string method, string target, Dictionary<string, string> headers, byte[] body, ref int code, ref string type);

        private readonly TcpListener listener;
        private readonly X509Certificate2 tlsCertificate;
        private readonly Handler handle;
        private volatile bool running = true;
        private static X509Certificate2 shared;

        /// <summary>Where the certificate is kept (.pfx; null: made for the run). Set before the first server starts.</summary>
        internal static string CertificateFile;

        /// <summary>https://127.0.0.1:port (no slash at the end).</summary>
        public string URL { get; private set; }

        public TlsServer(int port, string name, Handler Handle)
        {
            handle = Handle;
            tlsCertificate = Certificate();
            string thumbprint = tlsCertificate.Thumbprint;
            RemoteCertificateValidationCallback previous = ServicePointManager.ServerCertificateValidationCallback;
            ServicePointManager.ServerCertificateValidationCallback = delegate (object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
            {
                if (certificate != null && new X509Certificate2(certificate).Thumbprint == thumbprint)
                    return true;
                return previous != null ? previous(sender, certificate, chain, errors) : errors == SslPolicyErrors.None;
            };
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            URL = "https://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Serve) { IsBackground = true, Name = name }.Start();
        }

        /// <summary>The one certificate of this process: read from CertificateFile, else made (and kept there).</summary>
        private static X509Certificate2 Certificate()
        {
            lock (typeof(TlsServer))
            {
                if (shared != null)
                    return shared;
                byte[] pfx;
                if (CertificateFile != null && File.Exists(CertificateFile))
                    pfx = File.ReadAllBytes(CertificateFile);
                else
                {
                    AsymmetricCipherKeyPair pair;
                    Org.BouncyCastle.X509.X509Certificate cert = CscServer.MakeCertificate("CN=127.0.0.1", false, out pair, true);
                    pfx = CscServer.Pfx(cert, pair);
                    if (CertificateFile != null)
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(CertificateFile)));
                        File.WriteAllBytes(CertificateFile, pfx);
                        using (StreamWriter crt = new StreamWriter(Path.ChangeExtension(CertificateFile, ".crt")))
                            new PemWriter(crt).WriteObject(cert);
                    }
                }
                return shared = new X509Certificate2(pfx, CscServer.PfxPassword, X509KeyStorageFlags.Exportable);
            }
        }

        private void Serve()
        {
            while (running)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { Answer(client); });
            }
        }

        /// <summary>One HTTP/1.1 exchange over TLS: request line, headers, Content-Length body; the answer closes the connection.</summary>
        private void Answer(TcpClient client)
        {
            try
            {
                using (client)
                using (SslStream ssl = new SslStream(client.GetStream(), false))
                {
                    ssl.AuthenticateAsServer(tlsCertificate, false, SslProtocols.Tls12, false);
                    MemoryStream head = new MemoryStream();
                    int b;
                    while ((b = ssl.ReadByte()) >= 0)
                    {
                        head.WriteByte((byte)b);
                        long n = head.Length;
                        byte[] h = head.GetBuffer();
                        if (n >= 4 && h[n - 4] == 13 && h[n - 3] == 10 && h[n - 2] == 13 && h[n - 1] == 10)
                            break;
                    }
                    string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.None);
                    string[] first = lines[0].Split(' ');
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 1; i < lines.Length; i++)
                    {
                        int colon = lines[i].IndexOf(':');
                        if (colon > 0)
                            headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
                    }
                    int length = headers.ContainsKey("Content-Length") ? int.Parse(headers["Content-Length"], CultureInfo.InvariantCulture) : 0;
                    byte[] body = new byte[length];
                    int read = 0;
                    while (read < length)
                    {
                        int r = ssl.Read(body, read, length - read);
                        if (r <= 0)
                            break;
                        read += r;
                    }
                    int code = 200;
                    string type = "application/json";
                    byte[] answer = handle(first[0], first[1], headers, body, ref code, ref type);
                    string status = "HTTP/1.1 " + code + " " + (code == 200 ? "OK" : "Error") + "\r\nContent-Type: " + type + "\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n";
                    byte[] statusBytes = Encoding.ASCII.GetBytes(status);
                    ssl.Write(statusBytes, 0, statusBytes.Length);
                    ssl.Write(answer, 0, answer.Length);
                    ssl.Flush();
                }
            }
            catch (Exception)
            {
            }
        }

        public void Stop()
        {
            running = false;
            listener.Stop();
        }
    }
}
