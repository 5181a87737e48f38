using System;
using System.IO;
using System.Reflection;
using AlviNia;
using Stubs;
using Xunit;

namespace Tests
{
    /// <summary>Remote seal (RemoteSigner -> CscRemoteCore -> CSC stand-in) and wallet signing (WalletSignRequest -> wallet stand-in).</summary>
    [Collection("SigningGui")]
    public class RemoteSigningTests
    {
        /// <summary>
        /// RemoteSigner and WalletSignRequest ask a new XML object for the licence, which finds it
        /// in the process-wide licence cache; LicKey refuses every key, so the test sets the cache
        /// as a successful check would.
        /// </summary>
        private static void Licensed(bool on)
        {
            // The type is looked up by name and the field set through reflection, so a renamed
            // type or field fails here at run time (null lookup) rather than at compile time.
            typeof(PDF).Assembly.GetType("AlviNia.ZUGFeRDCache").GetField("SomethingIsLicensed", BindingFlags.Public | BindingFlags.Static).SetValue(null, on);
        }

        private static RemoteSigner Signer(CscServer server)
        {
            // B-LTA is asked for with B-B as the floor, so the seal succeeds with whatever lower
            // level the service can reach.
            return new RemoteSigner { ServerURL = server.BaseURL, UserName = server.User, Password = server.Password, Level = "B-LTA", MinLevel = "B-B", Reason = "Seal", TimeoutSeconds = 30 };
        }

        [Fact]
        public void SealFileThroughTheCscService()
        {
            using (CscServer server = CscServer.Start(LocalTsa.FreePort()))
            {
                string folder = SignedPdf.NewFolder();
                string input = SignedPdf.Make(Path.Combine(folder, "in.pdf"));
                string output = Path.Combine(folder, "sealed.pdf");
                // The licence flag is process-wide and the SigningGui collection keeps these tests
                // from running in parallel; the finally resets it so the next test starts
                // unlicensed.
                Licensed(true);
                try
                {
                    RemoteSigner signer = Signer(server);
                    Assert.True(signer.SealFile(input, output), signer.LastError);
                    Assert.Equal("B-LTA", signer.RequestedLevel);
                    // B-LTA was asked for but B-T came back; the note names missing revocation
                    // data as the reason.
                    Assert.Equal("B-T", signer.EffectiveLevel);
                    Assert.Contains("revocation", signer.LevelNote);
                }
                finally
                {
                    Licensed(false);
                }
                // Verification reads only the written file, so it runs after the licence flag has
                // been reset.
                var signature = SignedPdf.Verify(output);
                Assert.True(signature.SignatureIsValid);
                Assert.True(signature.SignatureIsTimestamped);
                Assert.Equal(server.Certificate.Thumbprint, signature.SignatureCertificate.Thumbprint);
            }
        }

        [Fact]
        public void SealLevelBelowTheMinimumIsRefused()
        {
            using (CscServer server = CscServer.Start(LocalTsa.FreePort()))
            {
                // With no time stamp on offer, B-B is the highest level the service can reach.
                server.OfferTimestamp = false;
                byte[] pdf = File.ReadAllBytes(SignedPdf.Make(Path.Combine(SignedPdf.NewFolder(), "in.pdf")));
                string requested = "", effective = "", note = "", message = "";
                // With B-T as the minimum the seal is refused and returns null, but the effective
                // level is still filled in so the caller can report it.
                Assert.Null(CscRemoteCore.Seal(pdf, server.BaseURL, server.User, server.Password, "B-T", "B-T", "", "", "", 30, 0, ref requested, ref effective, ref note, ref message));
                Assert.Equal("B-B", effective);
                Assert.StartsWith("reachable level B-B is below the minimum level B-T", message);

                // The same request with the minimum lowered to B-B returns the sealed bytes, and
                // the note explains the lower level.
                Assert.NotNull(CscRemoteCore.Seal(pdf, server.BaseURL, server.User, server.Password, "B-T", "B-B", "", "", "", 30, 0, ref requested, ref effective, ref note, ref message));
                Assert.Equal("B-B", effective);
                Assert.Equal("the service offers no time stamp; sealed as B-B", note);
            }
        }

        [Fact]
        public void SealErrorsComeBackInLastError()
        {
            string input = SignedPdf.Make(Path.Combine(SignedPdf.NewFolder(), "in.pdf"));
            // The licence check comes first: with the flag unset the error is the licence one, not
            // a failed connection to port 1.
            RemoteSigner unlicensed = new RemoteSigner { ServerURL = "http://127.0.0.1:1/" };
            Assert.Null(unlicensed.SealBytes(File.ReadAllBytes(input)));
            Assert.Equal("License Problem", unlicensed.LastError);

            Licensed(true);
            try
            {
                using (CscServer server = CscServer.Start(LocalTsa.FreePort()))
                {
                    RemoteSigner wrongPassword = Signer(server);
                    wrongPassword.Password = "wrong";
                    // SealFile reports failure by returning false; the reason is only in
                    // LastError.
                    Assert.False(wrongPassword.SealFile(input, ""));
                    // The server's HTTP status and error code are passed through word for word.
                    Assert.Equal("RemoteSigner: auth/login: HTTP 401 invalid_grant (wrong user name or password)", wrongPassword.LastError);
                }
                // Nothing listens on a port that has just been freed; only the prefix is checked
                // because the system's error text follows it.
                RemoteSigner unreachable = new RemoteSigner { ServerURL = "http://127.0.0.1:" + LocalTsa.FreePort() + "/", UserName = "u", Password = "p" };
                Assert.False(unreachable.SealFile(input, ""));
                Assert.StartsWith("RemoteSigner: info: server not reachable", unreachable.LastError);
            }
            finally
            {
                Licensed(false);
            }
        }

        private static WalletSignRequest Wallet(WalletServer server)
        {
            return new WalletSignRequest { ServerURL = server.ServerURL, AgentID = server.AgentID, AgentSecret = server.AgentSecret, UserName = "user@example.org", TimeoutSeconds = 30 };
        }

        [Fact]
        public void WalletSignsFromRequestToDownload()
        {
            using (WalletServer server = WalletServer.Start(LocalTsa.FreePort()))
            {
                string folder = SignedPdf.NewFolder();
                string input = SignedPdf.Make(Path.Combine(folder, "in.pdf"));
                string output = Path.Combine(folder, "signed.pdf");
                Licensed(true);
                try
                {
                    WalletSignRequest wallet = Wallet(server);
                    // The calls run in this order: approval, wait for approval, signature field,
                    // request, then wait for the signed file.
                    Assert.True(wallet.RequestApproval(), wallet.LastError);
                    // BindingMessage is exactly four characters long.
                    Assert.Equal(4, wallet.BindingMessage.Length);
                    Assert.True(wallet.WaitForApproval(10), wallet.LastError);
                    Assert.True(wallet.AddSignatureField(1, 1, 72, 100, 272, 160), wallet.LastError);
                    Assert.True(wallet.CreateRequest(input, "Invoice 1"), wallet.LastError);
                    Assert.NotEqual("", wallet.RequestID);
                    Assert.True(wallet.WaitUntilSigned(output, 60), wallet.LastError);
                    Assert.Equal("1 me: signed", wallet.SignersInfo);
                    Assert.True(wallet.Withdraw(), wallet.LastError);
                }
                finally
                {
                    Licensed(false);
                }
                var signature = SignedPdf.Verify(output);
                Assert.True(signature.SignatureIsValid);
                Assert.Equal(server.UserCertificate.Thumbprint, signature.SignatureCertificate.Thumbprint);
                // ISO-8859-1 maps each byte to one char, so the regex sees the raw file; the
                // field's /Rect must hold the four numbers given above.
                Assert.Matches(@"/Rect\s*\[72 100 272 160\]", File.ReadAllText(output, System.Text.Encoding.GetEncoding("ISO-8859-1")));
            }
        }

        [Fact]
        public void WalletErrorsComeBackInLastError()
        {
            using (WalletServer server = WalletServer.Start(LocalTsa.FreePort()))
            {
                WalletSignRequest unlicensed = Wallet(server);
                // Without the licence, RequestApproval fails before any request reaches the
                // server.
                Assert.False(unlicensed.RequestApproval());
                Assert.Equal("License Problem", unlicensed.LastError);

                Licensed(true);
                try
                {
                    WalletSignRequest wrongSecret = Wallet(server);
                    wrongSecret.AgentSecret = "wrong";
                    Assert.False(wrongSecret.RequestApproval());
                    Assert.Equal("WalletSignRequest: approval request failed: HTTP 401 invalid_client (unknown agent or wrong secret)", wrongSecret.LastError);

                    WalletSignRequest unreachable = Wallet(server);
                    unreachable.ServerURL = "https://127.0.0.1:" + LocalTsa.FreePort();
                    Assert.False(unreachable.RequestApproval());
                    // Only the prefix is checked; the rest is the system's connection error text.
                    Assert.StartsWith("WalletSignRequest: approval request failed: ", unreachable.LastError);
                }
                finally
                {
                    Licensed(false);
                }
            }
        }
    }
}
