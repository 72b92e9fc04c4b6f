// Stand-in for the tax authority's e-invoicing gateway that Cls_URL names (not to be had here). It
// listens on 127.0.0.1 and answers, under any environment's path (developer-portal, simulation, core):
//   .../compliance               {csr} with an OTP header: a compliance CSID, i.e. a certificate over
//                                the CSR's key issued by this stand-in's own CA, a secret and a requestID;
//   .../production/csids         {compliance_request_id} with a compliance CSID: a production CSID;
//   .../compliance/invoices, .../invoices/reporting/single, .../invoices/clearance/single
//                                {invoiceHash, uuid, invoice} with Basic base64(CSID:secret): the
//                                invoice decoded, its hash recomputed with the SDK stand-in and
//                                compared with invoiceHash; clearance returns the invoice.
// CSIDs are kept in memory. Usage: mono ZatcaGateway.exe <port>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using SDKNETFrameWorkLib.BLL;

namespace ZatcaGateway
{
    /// <summary>
    /// Handles one request at a time. Main creates the CA key and passes each request to Handle.
    /// Issue records every CSID it makes in Issued, and Authorized checks later Basic credentials
    /// against that map. Any exception becomes a 400 JSON error.
    /// </summary>
    public static class Program
    {
        class Csid { public string Secret, RequestId; public bool Production; public AsymmetricKeyParameter Key; public X509Name Subject; }

        static readonly SecureRandom Random = new SecureRandom();
        static readonly Dictionary<string, Csid> Issued = new Dictionary<string, Csid>();
        static readonly X509Name CaName = new X509Name("CN=e-invoicing gateway stand-in CA, C=SA");
        static AsymmetricCipherKeyPair ca;
        static long nextRequestId = DateTime.UtcNow.Ticks / 10000000;

        public static void Main(string[] args)
        {
            var gen = new ECKeyPairGenerator();
            // A new CA key pair is made on each start, so the certificates chain to no CA of the
            // real gateway.
            gen.Init(new ECKeyGenerationParameters(SecObjectIdentifiers.SecP256k1, Random));
            ca = gen.GenerateKeyPair();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
            listener.Start();
            Console.WriteLine("ZatcaGateway listening on http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                var ctx = listener.GetContext();
                int status;
                object answer;
                try { answer = Handle(ctx.Request, out status); }
                catch (Exception e) { status = 400; answer = Error("Invalid-Request", e.Message); }
                byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                try
                {
                    ctx.Response.StatusCode = status;
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
                catch (Exception e) { Console.Error.WriteLine(e.Message); }
            }
        }

        static object Error(string code, string message) => new { code, message };

        static object Handle(HttpListenerRequest req, out int status)
        {
            string path = req.Url.AbsolutePath.TrimEnd('/');
            status = 405;
            if (req.HttpMethod != "POST") return Error("Method-Not-Allowed", req.HttpMethod);
            JObject json = JObject.Parse(new StreamReader(req.InputStream, Encoding.UTF8).ReadToEnd());
            status = 200;
            if (path.EndsWith("/compliance"))
            {
                // Any numeric OTP is accepted here. The real gateway accepts only the one-time
                // code it gave the taxpayer.
                if (!long.TryParse(req.Headers["OTP"], out _)) { status = 400; return Error("Invalid-OTP", "The OTP header is missing or not a number."); }
                var csr = new Pkcs10CertificationRequest(Der((string)json["csr"]));
                if (!csr.Verify()) { status = 400; return Error("Invalid-CSR", "The CSR's signature does not verify."); }
                return Issue(csr.GetPublicKey(), csr.GetCertificationRequestInfo().Subject, false);
            }
            Csid csid = Authorized(req.Headers["Authorization"]);
            if (csid == null) { status = 401; return Error("Unauthorized", "The authorization is not a CSID and secret this gateway issued."); }
            if (path.EndsWith("/production/csids"))
            {
                // A production CSID is issued on the matching requestID alone, without the passed
                // compliance invoice checks that the real gateway requires.
                if (csid.Production || (string)json["compliance_request_id"] != csid.RequestId)
                { status = 400; return Error("Invalid-Request-ID", "compliance_request_id is not the requestID of this compliance CSID."); }
                return Issue(csid.Key, csid.Subject, true);
            }
            bool reporting = path.EndsWith("/invoices/reporting/single"), clearance = path.EndsWith("/invoices/clearance/single");
            if (!reporting && !clearance && !path.EndsWith("/compliance/invoices")) { status = 404; return Error("Not-Found", path); }

            string invoice = (string)json["invoice"], file = Path.GetTempFileName();
            File.WriteAllBytes(file, Convert.FromBase64String(invoice));
            // Only the invoice hash is checked. The signature, QR code and business rules that the
            // real gateway validates are not checked here.
            var hash = new HashingValidator().GenerateEInvoiceHashing(file);
            File.Delete(file);
            var errors = new List<object>();
            if (!hash.IsValid) errors.Add(new { type = "ERROR", code = "invalid-invoice", message = hash.ErrorMessage, status = "ERROR" });
            else if (hash.ResultedValue != (string)json["invoiceHash"])
                errors.Add(new { type = "ERROR", code = "invoiceHash", message = "The invoice hash " + json["invoiceHash"] + " is not the hash of the invoice, " + hash.ResultedValue + ".", status = "ERROR" });
            bool pass = errors.Count == 0;
            if (!pass) status = 400;
            var results = new { infoMessages = new object[0], warningMessages = new object[0], errorMessages = errors, status = pass ? "PASS" : "ERROR" };
            if (reporting) return new { validationResults = results, reportingStatus = pass ? "REPORTED" : "NOT_REPORTED" };
            if (clearance) return new { validationResults = results, clearanceStatus = pass ? "CLEARED" : "NOT_CLEARED", clearedInvoice = pass ? invoice : null };
            return new { validationResults = results };
        }

        /// <summary>The DER of a CSR sent as base64 of its PEM text (what openssl base64 writes), or of the DER itself.</summary>
        static byte[] Der(string csr)
        {
            byte[] b = Convert.FromBase64String(csr);
            string text = Encoding.ASCII.GetString(b);
            if (!text.Contains("-----BEGIN")) return b;
            return Convert.FromBase64String(System.Text.RegularExpressions.Regex.Replace(text, @"-----[^-]*-----|\s", ""));
        }

        /// <summary>A certificate over the key, signed by the stand-in's CA; its token is base64 of the certificate's base64.</summary>
        static object Issue(AsymmetricKeyParameter key, X509Name subject, bool production)
        {
            var gen = new X509V3CertificateGenerator();
            gen.SetSerialNumber(new BigInteger(64, Random));
            gen.SetIssuerDN(CaName);
            gen.SetSubjectDN(subject);
            gen.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            gen.SetNotAfter(DateTime.UtcNow.AddYears(1));
            gen.SetPublicKey(key);
            var cert = gen.Generate(new Asn1SignatureFactory("SHA256WITHECDSA", ca.Private, Random));
            string token = Convert.ToBase64String(Encoding.ASCII.GetBytes(Convert.ToBase64String(cert.GetEncoded())));
            var csid = new Csid { Secret = Convert.ToBase64String(SecureRandom.GetNextBytes(Random, 32)), RequestId = (nextRequestId++).ToString(), Production = production, Key = key, Subject = subject };
            Issued[token] = csid;
            if (production)
                return new { requestID = long.Parse(csid.RequestId), tokenType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-x509-token-profile-1.0#X509v3", dispositionMessage = "ISSUED", binarySecurityToken = token, secret = csid.Secret };
            return new { requestID = long.Parse(csid.RequestId), dispositionMessage = "ISSUED", binarySecurityToken = token, secret = csid.Secret, errors = (string)null };
        }

        /// <summary>The CSID named by a "Basic base64(token:secret)" header, when its secret matches.</summary>
        static Csid Authorized(string header)
        {
            if (header == null || !header.StartsWith("Basic ")) return null;
            string[] pair;
            try { pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())).Split(new[] { ':' }, 2); }
            catch (FormatException) { return null; }
            return pair.Length == 2 && Issued.TryGetValue(pair[0], out Csid c) && c.Secret == pair[1] ? c : null;
        }
    }
}
