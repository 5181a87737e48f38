// Stands in for a time-stamp authority (RFC 3161 over HTTP), the server that the signing code
// calls at the time-stamp URL of its settings (a local signature's TSAURL, TimeStamping.ServerUrl).
// It can't be had here. HTTP on 127.0.0.1 (Start(port)): each POSTed time-stamp query is answered
// with a granted response whose token is signed with a test TSA key made for the run, or with a
// rejection where the query can't be read or its hash algorithm is not one a TSA takes (MD5). The same
// key makes CscServer's signatures/timestamp tokens.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Threading;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.X509.Store;

namespace Stubs
{
    public sealed class TsaServer : IDisposable
    {
        private readonly AsymmetricCipherKeyPair key;
        private readonly Org.BouncyCastle.X509.X509Certificate certificate;
        private HttpListener listener;

        /// <summary>http://127.0.0.1:port/ (any path below it answers).</summary>
        public string URL { get; private set; }

        public static TsaServer Start(int port)
        {
            TsaServer server = new TsaServer("CN=Time-stamp Stand-in, O=Test");
            server.URL = "http://127.0.0.1:" + port + "/";
            server.listener = new HttpListener();
            server.listener.Prefixes.Add(server.URL);
            server.listener.Start();
            new Thread(server.Serve) { IsBackground = true, Name = "TsaServer" }.Start();
            return server;
        }

        /// <summary>The TSA key and certificate alone, for a server that makes its tokens itself (CscServer).</summary>
        internal TsaServer(string subject)
        {
            certificate = CscServer.MakeCertificate(subject, true, out key);
        }

        internal TimeStampTokenGenerator Generator()
        {
            TimeStampTokenGenerator generator = new TimeStampTokenGenerator(key.Private, certificate, "2.16.840.1.101.3.4.2.1", "1.3.6.1.4.1.5309.1.2.3");
            generator.SetCertificates(X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(new ArrayList { certificate })));
            return generator;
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
                    MemoryStream query = new MemoryStream();
                    context.Request.InputStream.CopyTo(query);
                    ArrayList taken = new ArrayList(TspAlgorithms.Allowed);
                    taken.Remove(TspAlgorithms.MD5);
                    TimeStampResponseGenerator responder = new TimeStampResponseGenerator(Generator(), taken);
                    TimeStampResponse response;
                    try
                    {
                        response = responder.Generate(new TimeStampRequest(query.ToArray()), new BigInteger(64, new SecureRandom()), DateTime.UtcNow);
                    }
                    catch (Exception ex)
                    {
                        response = responder.GenerateFailResponse(Org.BouncyCastle.Asn1.Cmp.PkiStatus.Rejection, Org.BouncyCastle.Asn1.Cmp.PkiFailureInfo.BadDataFormat, ex.Message);
                    }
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
            if (listener != null)
                listener.Close();
        }
    }
}
