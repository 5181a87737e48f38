// Starts the server stand-ins of stubs/ as a process of their own, for a try of the program: the
// CSC remote seal service, the wallet server (both HTTPS, with the TLS certificate kept in a file)
// and the time-stamp authority, on 127.0.0.1. Prints their URLs, logins and the certificate's path,
// and runs until stopped. Arguments: [csc port] [wallet port] [tsa port] [certificate .pfx].
using System;
using System.IO;
using System.Threading;

namespace Stubs
{
    internal static class TryServers
    {
        private static void Main(string[] args)
        {
            int cscPort = args.Length > 0 ? int.Parse(args[0]) : 9443;
            int walletPort = args.Length > 1 ? int.Parse(args[1]) : 9444;
            int tsaPort = args.Length > 2 ? int.Parse(args[2]) : 9480;
            TlsServer.CertificateFile = args.Length > 3 ? args[3] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Selravio", "TryServers", "tls.pfx");
            CscServer csc = CscServer.Start(cscPort);
            WalletServer wallet = WalletServer.Start(walletPort);
            TsaServer tsa = TsaServer.Start(tsaPort);
            Console.WriteLine("Remote seal (CSC): " + csc.BaseURL + "  user " + csc.User + ", password " + csc.Password);
            Console.WriteLine("Wallet:            " + wallet.ServerURL + "  agent " + wallet.AgentID + ", secret " + wallet.AgentSecret + ", any wallet user");
            Console.WriteLine("Time stamps (TSA): " + tsa.URL);
            Console.WriteLine("TLS certificate:   " + Path.ChangeExtension(Path.GetFullPath(TlsServer.CertificateFile), ".crt"));
            Console.WriteLine("Running; Ctrl+C stops.");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
