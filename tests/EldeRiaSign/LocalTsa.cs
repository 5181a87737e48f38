using System;
using System.Net;
using System.Net.Sockets;

namespace Tests
{
    /// <summary>The time-stamp stand-in (stubs/TsaServer.cs) on a free port of 127.0.0.1, for the tests that need a TSA URL.</summary>
    internal sealed class LocalTsa : IDisposable
    {
        private readonly Stubs.TsaServer server = Stubs.TsaServer.Start(FreePort());

        public string Url
        {
            get { return server.URL; }
        }

        public static int FreePort()
        {
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            return port;
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }
}
