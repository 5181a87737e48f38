using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EldeRia.SelravioBurg.Timestamping;
using Org.BouncyCastle.Asn1.Cmp;
using Org.BouncyCastle.Asn1.Cms;
using Org.BouncyCastle.Asn1.Tsp;

namespace Tests
{
    /// <summary>
    /// A time-stamp authority for the tests: HTTP on 127.0.0.1, answering RFC 3161 requests
    /// with tokens that the project's own CreateTimestamp makes with the test TSA key.
    /// </summary>
    internal sealed class LocalTsa : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;

        public string Url { get; }

        public LocalTsa()
        {
            int port = FreePort();
            Url = "http://127.0.0.1:" + port + "/tsa/";
            listener.Prefixes.Add(Url);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    byte[] request;
                    using (var ms = new MemoryStream())
                    {
                        context.Request.InputStream.CopyTo(ms);
                        request = ms.ToArray();
                    }
                    string error = "";
                    byte[] token = CreateTimestamp.CreateTimeStamp(request, TestCertificates.TsaPfxPath, "", TestCertificates.Password, ref error, true);
                    TimeStampResp response = token.Length > 0
                        ? new TimeStampResp(new PkiStatusInfo((int)PkiStatus.Granted), ContentInfo.GetInstance(Org.BouncyCastle.Asn1.Asn1Object.FromByteArray(token)))
                        : new TimeStampResp(new PkiStatusInfo((int)PkiStatus.Rejection), null);
                    byte[] body = response.GetEncoded();
                    context.Response.ContentType = "application/timestamp-reply";
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                catch (Exception)
                {
                    context.Response.StatusCode = 500;
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
