/*
 * Acts as a local RFC 3161 time-stamp authority, using the first key and certificate found in a
 * PKCS#12 (PFX) file. CreateTimeStamp loads the file and passes the key and certificate to
 * CreateTimeStamp_exp. That helper either builds a request from a bare hash or parses a DER
 * request, then signs a full time-stamp response, and falls back to a bare token if the response
 * step fails. CreateTimeStamp then takes the token out of a response, or returns the bare token
 * unchanged. Errors never throw to the caller: the result is an empty array and the message goes
 * to LastError. TimestampAccuracy is a simple holder of accuracy parts as strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Org.BouncyCastle.Security.Certificates;
using Org.BouncyCastle.Tsp;
using Org.BouncyCastle.X509;
using Org.BouncyCastle.X509.Store;

namespace EldeRia.SelravioBurg.Timestamping
{
    /// <summary>
    /// String-valued seconds, milliseconds and microseconds of a time-stamp's declared accuracy.
    /// </summary>
    [Serializable]
    internal class TimestampAccuracy
    {
        public string Microseconds;
        public string Milliseconds;
        public string Seconds;

        public TimestampAccuracy()
        {
        }

        public void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Information.Err().Clear();
        }
    }

    [Serializable]
    internal class CreateTimestamp
    {
        public CreateTimestamp()
        {
        }

        /// <summary>
        /// Answers a time-stamp request (isRequest) or stamps a bare hash with the key and
        /// certificate of the PFX file, and returns the time-stamp token (DER). On failure the
        /// result is empty and LastError tells why.
        /// </summary>
        public static byte[] CreateTimeStamp(byte[] HashBytes, string PFXPath, [Optional, DefaultParameterValue("1.3.6.1.4.1.5309.1.2.3")] string tsaPolicyOID, [Optional, DefaultParameterValue("")] string PFXPassword, [Optional, DefaultParameterValue("")] ref string LastError, bool isRequest = false)
        {
            try
            {
                Org.BouncyCastle.Pkcs.Pkcs12Store store;
                using (var pfx = System.IO.File.OpenRead(PFXPath))
                    store = new Org.BouncyCastle.Pkcs.Pkcs12Store(pfx, (PFXPassword ?? "").ToCharArray());
                // Every path inside the loop returns, so only the first alias that holds a private
                // key is used.
                foreach (string alias in store.Aliases)
                {
                    if (!store.IsKeyEntry(alias))
                        continue;
                    Org.BouncyCastle.Crypto.AsymmetricKeyParameter key = store.GetKey(alias).Key;
                    X509Certificate cert = store.GetCertificate(alias).Certificate;
                    byte[] answer = CreateTimeStamp_exp(HashBytes, ref key, ref cert, tsaPolicyOID, ref LastError, isRequest);
                    // An empty answer means the helper failed, and it has already set LastError.
                    if (answer.Length == 0)
                        return answer;
                    try
                    {
                        // The response generator answers with a whole TimeStampResp; its token is
                        // what goes into a signature.
                        TimeStampResponse response = new TimeStampResponse(answer);
                        if (response.TimeStampToken == null)
                        {
                            // A response without a token is a refusal; when the server gives no
                            // status text, the numeric status is reported instead.
                            LastError = response.GetStatusString() ?? ("Time stamp refused, status " + response.Status);
                            return new byte[0];
                        }
                        return response.TimeStampToken.GetEncoded();
                    }
                    catch (Exception)
                    {
                        // Bytes that do not parse as a TimeStampResp, such as the bare token from
                        // the helper's fallback, are returned as they are.
                        return answer;
                    }
                }
                // Reached only when the PFX contains no key entry.
                LastError = "No private key in " + PFXPath;
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
            }
            return new byte[0];
        }

        /// <summary>
        /// Returns a DER TimeStampResp or, on the fallback path, a DER time-stamp token; it returns
        /// an empty array on failure.
        /// </summary>
        private static byte[] CreateTimeStamp_exp(byte[] HashBytes, ref Org.BouncyCastle.Crypto.AsymmetricKeyParameter Key, ref X509Certificate cert, [Optional, DefaultParameterValue("1.3.6.1.4.1.5309.1.2.3")] string tsaPolicyOID, [Optional, DefaultParameterValue("")] ref string LastError, bool isRequest = false)
        {
            byte[] result;
            IList certList = null;
            IX509Store x509CollectionStore = null;
            byte[] timeStamp = new byte[0];
            bool CertReq = false;
            result = timeStamp;

            string method = "";
            // A policy OID that is null or has fewer than two dot-separated parts falls back to
            // the default; for example, "" is replaced, while "1.2" is kept.
            if (tsaPolicyOID == null | Strings.Split(tsaPolicyOID, ".").Length < 2)
            {
                tsaPolicyOID = "1.3.6.1.4.1.5309.1.2.3";
            }

            // To accept a nonce, and put it in the reply:
            Org.BouncyCastle.Math.BigInteger nonce = new Org.BouncyCastle.Math.BigInteger(64, new Org.BouncyCastle.Security.SecureRandom());

            // Input whose length matches none of the five digest sizes is taken to be a DER
            // TimeStampReq; for example, a 50-byte input is parsed as a request.
            if (HashBytes.Length != 16 & HashBytes.Length != 32 & HashBytes.Length != 20 & HashBytes.Length != 48 & HashBytes.Length != 64)
            {
                isRequest = true; // Try to reconstruct the request.
            }

            if (HashBytes.Length == 16 | HashBytes.Length == 32 | HashBytes.Length == 20 | HashBytes.Length == 48 | HashBytes.Length == 64 | isRequest) // MD5, SHA256, SHA1, SHA384 or SHA512
            {
                Org.BouncyCastle.Tsp.TimeStampRequestGenerator reqGenerator = new Org.BouncyCastle.Tsp.TimeStampRequestGenerator();
                Org.BouncyCastle.Tsp.TimeStampRequest Request = null;

                if (isRequest)
                {
                    try
                    {
                        // If parsing fails, Request stays null, and the block below throws and is
                        // swallowed, leaving method empty.
                        Request = new TimeStampRequest(HashBytes);
                    }
                    catch (Exception exception1)
                    {
                        ProjectData.SetProjectError(exception1);
                        Exception exception = exception1;
                        LastError = exception.Message;
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        // A parsed request sets both whether the TSA certificate must be embedded
                        // and the digest algorithm from its message imprint.
                        CertReq = Request.CertReq;
                        Request.GetMessageImprintDigest();
                        string MessageImprintAlgOid = Request.MessageImprintAlgOid;
                        if (Operators.CompareString(Strings.Trim(MessageImprintAlgOid), "", false) != 0)
                        {
                            method = MessageImprintAlgOid;
                        }
                    }
                    catch (Exception exception3)
                    {
                        ProjectData.SetProjectError(exception3);
                        ProjectData.ClearProjectError();
                    }
                }
                else
                {
                    try
                    {
                        // A request built from a bare hash always asks for the certificate, so the
                        // signer's certificate is always embedded in that case.
                        reqGenerator.SetCertReq(true);
                    }
                    catch (Exception exception5)
                    {
                        ProjectData.SetProjectError(exception5);
                        ProjectData.ClearProjectError();
                    }
                    CertReq = true;
                    // The digest algorithm is chosen from the hash length alone; for example, a
                    // 20-byte hash is taken as SHA-1 and a 32-byte hash as SHA-256.
                    switch (checked((short)HashBytes.Length))
                    {
                        case 16:
                            Request = reqGenerator.Generate(TspAlgorithms.MD5, HashBytes);
                            method = TspAlgorithms.MD5;
                            break;

                        case 20:
                            Request = reqGenerator.Generate(TspAlgorithms.Sha1, HashBytes);
                            method = TspAlgorithms.Sha1;
                            break;

                        case 32:
                            Request = reqGenerator.Generate(TspAlgorithms.Sha256, HashBytes);
                            method = TspAlgorithms.Sha256;
                            break;

                        case 48:
                            Request = reqGenerator.Generate(TspAlgorithms.Sha384, HashBytes);
                            method = TspAlgorithms.Sha384;
                            break;

                        case 64:
                            Request = reqGenerator.Generate(TspAlgorithms.Sha512, HashBytes);
                            method = TspAlgorithms.Sha512;
                            break;
                    }
                }

                TimeStampTokenGenerator tsTokenGen = null;
                try
                {
                    // Failure here, for example with an empty method, ends the call with an empty
                    // result and LastError set.
                    tsTokenGen = new TimeStampTokenGenerator(Key, cert, method, tsaPolicyOID);
                }
                catch (Exception exception6)
                {
                    ProjectData.SetProjectError(exception6);
                    Exception exception = exception6;
                    LastError = exception.Message;
                    ProjectData.ClearProjectError();
                }

                if (tsTokenGen == null)
                {
                    return result;
                }

                // The certificate goes into the token only when the request asked for it.
                if (CertReq)
                {
                    certList = new ArrayList();
                    try
                    {
                        certList.Add(cert);
                        x509CollectionStore = X509StoreFactory.Create("Certificate/Collection", new X509CollectionStoreParameters(certList));
                        tsTokenGen.SetCertificates(x509CollectionStore);
                    }
                    catch (Exception exception8)
                    {
                        ProjectData.SetProjectError(exception8);
                        Exception exception = exception8;
                        LastError = exception.Message;
                        ProjectData.ClearProjectError();
                    }
                }

                DateTime time = DateTime.UtcNow;
                // The token declares an accuracy of plus or minus 300 seconds.
                tsTokenGen.SetAccuracySeconds(300);
                // The response generator accepts only this algorithm and this policy. A request
                // outside these lists gets a refusal instead of a token, which CreateTimeStamp
                // reports through LastError.
                IList hashAlgs = new ArrayList();
                hashAlgs.Add(method);
                IList policyOIdList = new ArrayList();
                policyOIdList.Add(tsaPolicyOID);
                Org.BouncyCastle.Asn1.X509.GeneralName GenName = new Org.BouncyCastle.Asn1.X509.GeneralName(Org.BouncyCastle.Asn1.X509.GeneralName.DnsName, "example.com");
                try
                {
                    TimeStampResponseGenerator responseGenerator = new TimeStampResponseGenerator(tsTokenGen, hashAlgs, policyOIdList);
                    // The response uses the current UTC time; the time taken earlier is used only
                    // by the fallback below.
                    timeStamp = responseGenerator.Generate(Request, nonce, DateAndTime.Now.ToUniversalTime()).GetEncoded();
                }
                catch (Exception exception9)
                {
                    ProjectData.SetProjectError(exception9);
                    Exception exception = exception9;
                    LastError = exception.Message;
                    ProjectData.ClearProjectError();
                }
                // If the full response could not be built, a bare token is produced instead, and
                // CreateTimeStamp returns it unchanged.
                if (timeStamp.Length == 0)
                {
                    try
                    {
                        timeStamp = tsTokenGen.Generate(Request, nonce, time).GetEncoded();
                    }
                    catch (Exception exception10)
                    {
                        ProjectData.SetProjectError(exception10);
                        Exception exception = exception10;
                        LastError = exception.Message;
                        ProjectData.ClearProjectError();
                    }
                }
                result = timeStamp;
            }
            return result;
        }
    }
}
