/*
 * Builds an RFC 3161 time-stamp request for an already computed hash with BouncyCastle, posts it
 * to a time-stamp authority over HTTP, and checks the reply against that same request. The reply
 * is stored on the instance only on success, so a failed call leaves any earlier response in
 * rawTsaResponse untouched. Every failure, including network, HTTP and parsing errors, comes back
 * as false rather than as an exception.
 */
using System;
using System.IO;
using System.Net;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Tsp;

namespace EldeRia
{
    [Serializable]
    internal class TSA
    {
        private bool requestTsaCertificate = true;
        public byte[] rawTsaResponse = new byte[0];

        /// <summary>
        /// Asks the time-stamp authority at url (RFC 3161 over HTTP) to stamp the hash, whose
        /// length tells the algorithm (20 SHA-1, 32 SHA-256, 48 SHA-384, 64 SHA-512). True when
        /// the authority granted a token that answers this request; rawTsaResponse then holds
        /// the whole DER response.
        /// </summary>
        public bool SendTsaWebRequest(string url, byte[] hash)
        {
            try
            {
                string algorithm;
                switch (hash.Length)
                {
                    case 20: algorithm = TspAlgorithms.Sha1; break;
                    case 32: algorithm = TspAlgorithms.Sha256; break;
                    case 48: algorithm = TspAlgorithms.Sha384; break;
                    case 64: algorithm = TspAlgorithms.Sha512; break;
                    // Any other length, for example a 28-byte SHA-224 digest, has no mapping here
                    // and fails before any network traffic.
                    default: return false;
                }
                var generator = new TimeStampRequestGenerator();
                generator.SetCertReq(requestTsaCertificate);
                // The nonce is the local clock's tick count, so two requests made in the same tick
                // carry the same nonce.
                TimeStampRequest request = generator.Generate(algorithm, hash, BigInteger.ValueOf(DateTime.Now.Ticks));
                byte[] body = request.GetEncoded();

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContentType = "application/timestamp-query";
                req.Timeout = 30000;
                // The length is set before GetRequestStream because the body is written in one
                // piece.
                req.ContentLength = body.Length;
                using (Stream reqStream = req.GetRequestStream())
                    reqStream.Write(body, 0, body.Length);
                using (WebResponse response = req.GetResponse())
                using (var ms = new MemoryStream())
                {
                    response.GetResponseStream().CopyTo(ms);
                    byte[] answer = ms.ToArray();
                    TimeStampResponse tsResponse = new TimeStampResponse(answer);
                    // Validate throws when the reply's status, hashed message or nonce does not
                    // match the request; the catch below turns that into false.
                    tsResponse.Validate(request);
                    // A reply can pass validation and still carry no token, so this case is
                    // rejected separately.
                    if (tsResponse.TimeStampToken == null)
                        return false;
                    rawTsaResponse = answer;
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
