using System;
using System.Text;
using EldeRia;
using EldeRia.SelravioBurg;
using EldeRia.SelravioBurg.CAdES;
using EldeRia.EldeRia;
using Org.BouncyCastle.Tsp;
using Xunit;

namespace Tests
{
    [Collection("EldeRiaSign")]
    public class TimestampTests
    {
        private static readonly byte[] Document = Encoding.UTF8.GetBytes("EldeRia time stamp test " + new string('y', 200));

        [Fact]
        public void SignatureGetsTimestampFromTsaServer()
        {
            using (var tsa = new LocalTsa())
            {
                var signer = new CadesSignature { DigitalSignatureCertificate = TestCertificates.Signer() };
                signer.TimeStamping.ServerUrl = tsa.Url;
                string error = "";
                byte[] cms = signer.ApplyDigitalSignature(Document, "", "", ref error);
                Assert.Equal("", error);

                var info = new CadesVerify(cms).Signatures[0];
                Assert.True(info.SignatureIsValid);
                Assert.True(info.SignatureIsTimestamped);
                Assert.InRange(info.TimestampInfo.Time, DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(5));
            }
        }

        [Fact]
        public void TsaThatDoesNotAnswerGivesNoSignature()
        {
            var signer = new CadesSignature { DigitalSignatureCertificate = TestCertificates.Signer() };
            signer.TimeStamping.ServerUrl = "http://127.0.0.1:" + LocalTsa.FreePort() + "/";
            signer.TimeStamping.ServerTimeout = 3000;
            string error = "";
            byte[] cms = signer.ApplyDigitalSignature(Document, "", "", ref error);
            Assert.Empty(cms);
            Assert.NotEqual("", error);

            Assert.False(new TSA().SendTsaWebRequest(signer.TimeStamping.ServerUrl, new byte[32]));
        }

        [Fact]
        public void SendTsaWebRequestReturnsGrantedResponse()
        {
            using (var tsa = new LocalTsa())
            {
                var request = new TSA();
                byte[] hash = System.Security.Cryptography.SHA256.Create().ComputeHash(Document);
                Assert.True(request.SendTsaWebRequest(tsa.Url, hash));
                var response = new TimeStampResponse(request.rawTsaResponse);
                Assert.Equal(hash, response.TimeStampToken.TimeStampInfo.GetMessageImprintDigest());
            }
        }

        [Fact]
        public void ExistingSignatureIsStampedWithLocalTsaKey()
        {
            string error = "";
            byte[] cms = new CadesSignature { DigitalSignatureCertificate = TestCertificates.Signer() }.ApplyDigitalSignature(Document, "", "", ref error);
            Assert.False(new CadesVerify(cms).Signatures[0].SignatureIsTimestamped);

            byte[] stamped = new CadesSignature().TimeStampExistingPKCS7_CMS(cms, TestCertificates.TsaPfxPath, HashAlgorithm.SHA256, "", TestCertificates.Password, ref error);
            var info = Assert.Single(new CadesVerify(stamped).Signatures);
            Assert.True(info.SignatureIsValid);
            Assert.True(info.SignatureIsTimestamped);

            // A request that does not ask for the TSA certificate is answered as well.
            byte[] hash = System.Security.Cryptography.SHA256.Create().ComputeHash(Document);
            byte[] request = new TimeStampRequestGenerator().Generate(TspAlgorithms.Sha256, hash).GetEncoded();
            error = "";
            byte[] token = EldeRia.SelravioBurg.Timestamping.CreateTimestamp.CreateTimeStamp(request, TestCertificates.TsaPfxPath, "", TestCertificates.Password, ref error, true);
            Assert.Equal("", error);
            Assert.Equal(hash, new TimeStampToken(new Org.BouncyCastle.Cms.CmsSignedData(token)).TimeStampInfo.GetMessageImprintDigest());
        }

        [Fact]
        public void DamagedSignatureOrWrongTsaPasswordGiveNoStamp()
        {
            string error = "";
            byte[] cms = new CadesSignature { DigitalSignatureCertificate = TestCertificates.Signer() }.ApplyDigitalSignature(Document, "", "", ref error);
            byte[] damaged = (byte[])cms.Clone();
            for (int i = 0; i < 40; i++)
                damaged[i] = 0xFF;
            Assert.Empty(new CadesSignature().TimeStampExistingPKCS7_CMS(damaged, TestCertificates.TsaPfxPath, HashAlgorithm.SHA256, "", TestCertificates.Password, ref error));

            error = "";
            Assert.Empty(new CadesSignature().TimeStampExistingPKCS7_CMS(cms, TestCertificates.TsaPfxPath, HashAlgorithm.SHA256, "", "wrong", ref error));
            Assert.NotEqual("", error);
        }
        [Fact]
        public void ApplyTimeStamp2SignatureHEXStampsAHexSignature()
        {
            string error = "";
            byte[] cms = new CadesSignature { DigitalSignatureCertificate = TestCertificates.Signer() }.ApplyDigitalSignature(Document, "", "", ref error);
            string hex = BitConverter.ToString(cms).Replace("-", "");

            byte[] stamped = new SelravioPDFNewLib("", "", "", false, false).ApplyTimeStamp2SignatureHEX(hex, TestCertificates.TsaPfxPath, TestCertificates.Password, 512);
            var info = Assert.Single(new CadesVerify(stamped).Signatures);
            Assert.True(info.SignatureIsValid);
            Assert.True(info.SignatureIsTimestamped);
        }
    }
}
