// Stand-in for the tax authority's e-invoicing SDK (SDKNETFrameWorkLib): the shared work of the
// published e-invoice security standard, used by the BLL classes. Invoice hash: SHA-256 of the
// canonical invoice without ext:UBLExtensions, cac:Signature and the QR AdditionalDocumentReference.
// Signature: ECDSA (secp256k1) over that hash, in a XAdES enveloped ds:Signature inside UBLExtensions.
// QR: base64 of the TLV tags 1 to 9 (seller, VAT number, time stamp, total, VAT, hash, signature,
// public key, certificate signature).
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace SDKNETFrameWorkLib.GeneralLogic
{
    internal static class EInvoice
    {
        const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
        const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        const string Ext = "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2";
        const string Ds = "http://www.w3.org/2000/09/xmldsig#";
        const string Xades = "http://uri.etsi.org/01903/v1.3.2#";
        const string QrAdr = "//cac:AdditionalDocumentReference[normalize-space(cbc:ID)='QR']";

        internal static Result Run(Func<string> work)
        {
            try { return new Result { IsValid = true, ResultedValue = work() }; }
            catch (Exception ex) { return new Result { IsValid = false, ErrorMessage = ex.Message }; }
        }

        internal static XmlDocument Load(string path)
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            // XmlReader normalises line ends (CRLF and CR to LF) as an XML processor must, so a file
            // hashes the same with either line end.
            using (var file = XmlReader.Create(File.OpenRead(path), new XmlReaderSettings { CloseInput = true })) doc.Load(file);
            return doc;
        }

        internal static XmlNamespaceManager Ns(XmlDocument doc)
        {
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("cac", Cac); ns.AddNamespace("cbc", Cbc); ns.AddNamespace("ext", Ext);
            ns.AddNamespace("ds", Ds); ns.AddNamespace("xades", Xades);
            return ns;
        }

        internal static string Text(XmlDocument doc, string xpath)
        {
            return doc.SelectSingleNode(xpath, Ns(doc))?.InnerText.Trim() ?? "";
        }

        /// <summary>Base64 of the SHA-256 of the canonical invoice without the signature parts and the QR.</summary>
        internal static string InvoiceHash(XmlDocument doc)
        {
            var copy = (XmlDocument)doc.CloneNode(true);
            foreach (XmlNode n in copy.SelectNodes("//ext:UBLExtensions | /*/cac:Signature | " + QrAdr, Ns(copy)))
                n.ParentNode.RemoveChild(n);
            return Convert.ToBase64String(Sha256(Canonical(copy)));
        }

        /// <summary>Digest of xades:SignedProperties: its canonical form with the namespaces in scope.</summary>
        internal static string SignedPropertiesDigest(XmlDocument doc)
        {
            var sp = (XmlElement)doc.SelectSingleNode("//xades:SignedProperties", Ns(doc));
            if (sp == null) return "";
            var part = new XmlDocument { PreserveWhitespace = true };
            var e = (XmlElement)part.AppendChild(part.ImportNode(sp, true));
            for (var a = sp.ParentNode as XmlElement; a != null; a = a.ParentNode as XmlElement)
                foreach (XmlAttribute at in a.Attributes)
                    if ((at.Prefix == "xmlns" || at.Name == "xmlns") && !e.HasAttribute(at.Name))
                        e.SetAttribute(at.Name, at.Value);
            return HexBase64(Sha256(Canonical(part)));
        }

        static byte[] Canonical(XmlDocument doc)
        {
            var c14n = new XmlDsigC14NTransform();
            c14n.LoadInput(doc);
            using (var s = (Stream)c14n.GetOutput(typeof(Stream)))
            using (var m = new MemoryStream()) { s.CopyTo(m); return m.ToArray(); }
        }

        internal static byte[] Sha256(byte[] data)
        {
            using (var sha = SHA256.Create()) return sha.ComputeHash(data);
        }

        /// <summary>Base64 of the lowercase hex text of a digest, as the standard writes certificate and property digests.</summary>
        internal static string HexBase64(byte[] digest)
        {
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(BitConverter.ToString(digest).Replace("-", "").ToLowerInvariant()));
        }

        /// <summary>The base64 body of a PEM text or of bare base64, without armour lines and white space.</summary>
        internal static string Body(string text)
        {
            return Regex.Replace(text ?? "", @"-----[^-]*-----|\s", "");
        }

        internal static X509Certificate Certificate(string text)
        {
            return new X509CertificateParser().ReadCertificate(Convert.FromBase64String(Body(text)))
                ?? throw new ArgumentException("The certificate could not be read.");
        }

        /// <summary>An EC private key as SEC1 (what openssl ecparam writes) or PKCS#8, in base64.</summary>
        internal static AsymmetricKeyParameter PrivateKey(string text)
        {
            var seq = Asn1Sequence.GetInstance(Convert.FromBase64String(Body(text)));
            if (seq[1] is Asn1OctetString)
            {
                var sec1 = ECPrivateKeyStructure.GetInstance(seq);
                var curve = sec1.GetParameters() as DerObjectIdentifier ?? SecObjectIdentifiers.SecP256k1;
                return PrivateKeyFactory.CreateKey(new PrivateKeyInfo(new AlgorithmIdentifier(X9ObjectIdentifiers.IdECPublicKey, curve), sec1));
            }
            return PrivateKeyFactory.CreateKey(PrivateKeyInfo.GetInstance(seq));
        }

        internal static byte[] Sign(AsymmetricKeyParameter key, string hash)
        {
            var signer = SignerUtilities.GetSigner("SHA-256withECDSA");
            signer.Init(true, key);
            byte[] h = Convert.FromBase64String(hash);
            signer.BlockUpdate(h, 0, h.Length);
            return signer.GenerateSignature();
        }

        internal static bool Verify(AsymmetricKeyParameter publicKey, string hash, string signature)
        {
            try
            {
                var signer = SignerUtilities.GetSigner("SHA-256withECDSA");
                signer.Init(false, publicKey);
                byte[] h = Convert.FromBase64String(hash);
                signer.BlockUpdate(h, 0, h.Length);
                return signer.VerifySignature(Convert.FromBase64String(signature));
            }
            catch (Exception) { return false; }
        }

        /// <summary>Builds the UBLExtensions block with the XAdES signature and puts it first in the invoice.</summary>
        internal static void Sign(XmlDocument doc, X509Certificate cert, AsymmetricKeyParameter key)
        {
            string hash = InvoiceHash(doc);
            string certText = Convert.ToBase64String(cert.GetEncoded());
            string xml =
                "<ext:UBLExtensions xmlns:ext=\"" + Ext + "\"><ext:UBLExtension>" +
                "<ext:ExtensionURI>urn:oasis:names:specification:ubl:dsig:enveloped:xades</ext:ExtensionURI><ext:ExtensionContent>" +
                "<sig:UBLDocumentSignatures xmlns:sig=\"urn:oasis:names:specification:ubl:schema:xsd:CommonSignatureComponents-2\" xmlns:sac=\"urn:oasis:names:specification:ubl:schema:xsd:SignatureAggregateComponents-2\" xmlns:sbc=\"urn:oasis:names:specification:ubl:schema:xsd:SignatureBasicComponents-2\">" +
                "<sac:SignatureInformation><cbc:ID xmlns:cbc=\"" + Cbc + "\">urn:oasis:names:specification:ubl:signature:1</cbc:ID>" +
                "<sbc:ReferencedSignatureID>urn:oasis:names:specification:ubl:signature:Invoice</sbc:ReferencedSignatureID>" +
                "<ds:Signature xmlns:ds=\"" + Ds + "\" Id=\"signature\"><ds:SignedInfo>" +
                "<ds:CanonicalizationMethod Algorithm=\"http://www.w3.org/2006/12/xml-c14n11\"/>" +
                "<ds:SignatureMethod Algorithm=\"http://www.w3.org/2001/04/xmldsig-more#ecdsa-sha256\"/>" +
                "<ds:Reference Id=\"invoiceSignedData\" URI=\"\"><ds:Transforms>" +
                Transform("not(//ancestor-or-self::ext:UBLExtensions)") + Transform("not(//ancestor-or-self::cac:Signature)") +
                Transform("not(//ancestor-or-self::cac:AdditionalDocumentReference[cbc:ID='QR'])") +
                "<ds:Transform Algorithm=\"http://www.w3.org/2006/12/xml-c14n11\"/></ds:Transforms>" +
                "<ds:DigestMethod Algorithm=\"http://www.w3.org/2001/04/xmlenc#sha256\"/><ds:DigestValue>" + hash + "</ds:DigestValue></ds:Reference>" +
                "<ds:Reference Type=\"http://www.w3.org/2000/09/xmldsig#SignatureProperties\" URI=\"#xadesSignedProperties\">" +
                "<ds:DigestMethod Algorithm=\"http://www.w3.org/2001/04/xmlenc#sha256\"/><ds:DigestValue></ds:DigestValue></ds:Reference></ds:SignedInfo>" +
                "<ds:SignatureValue>" + Convert.ToBase64String(Sign(key, hash)) + "</ds:SignatureValue>" +
                "<ds:KeyInfo><ds:X509Data><ds:X509Certificate>" + certText + "</ds:X509Certificate></ds:X509Data></ds:KeyInfo>" +
                "<ds:Object><xades:QualifyingProperties xmlns:xades=\"" + Xades + "\" Target=\"signature\">" +
                "<xades:SignedProperties Id=\"xadesSignedProperties\"><xades:SignedSignatureProperties>" +
                "<xades:SigningTime>" + DateTime.Now.ToString("yyyy-MM-dd'T'HH:mm:ss") + "</xades:SigningTime>" +
                "<xades:SigningCertificate><xades:Cert><xades:CertDigest><ds:DigestMethod Algorithm=\"http://www.w3.org/2001/04/xmlenc#sha256\"/>" +
                "<ds:DigestValue>" + HexBase64(Sha256(Encoding.ASCII.GetBytes(certText))) + "</ds:DigestValue></xades:CertDigest>" +
                "<xades:IssuerSerial><ds:X509IssuerName>" + System.Security.SecurityElement.Escape(cert.IssuerDN.ToString()) + "</ds:X509IssuerName>" +
                "<ds:X509SerialNumber>" + cert.SerialNumber + "</ds:X509SerialNumber></xades:IssuerSerial></xades:Cert></xades:SigningCertificate>" +
                "</xades:SignedSignatureProperties></xades:SignedProperties></xades:QualifyingProperties></ds:Object></ds:Signature>" +
                "</sac:SignatureInformation></sig:UBLDocumentSignatures></ext:ExtensionContent></ext:UBLExtension></ext:UBLExtensions>";
            var part = new XmlDocument();
            part.LoadXml(xml);
            XmlNode block = doc.ImportNode(part.DocumentElement, true);
            XmlNode old = doc.SelectSingleNode("/*/ext:UBLExtensions", Ns(doc));
            if (old != null) old.ParentNode.ReplaceChild(block, old);
            else doc.DocumentElement.PrependChild(block);
            doc.SelectSingleNode("//ds:Reference[@URI='#xadesSignedProperties']/ds:DigestValue", Ns(doc)).InnerText = SignedPropertiesDigest(doc);

            XmlNode qr = doc.SelectSingleNode(QrAdr + "/cac:Attachment/cbc:EmbeddedDocumentBinaryObject", Ns(doc));
            if (qr == null) throw new InvalidOperationException("The invoice has no QR AdditionalDocumentReference.");
            qr.InnerText = Convert.ToBase64String(Tlv(QrTags(doc, hash)));
        }

        static string Transform(string xpath)
        {
            return "<ds:Transform Algorithm=\"http://www.w3.org/TR/1999/REC-xpath-19991116\"><ds:XPath>" + xpath + "</ds:XPath></ds:Transform>";
        }

        /// <summary>The QR tags 1 to 9 as the signed document gives them, with the given invoice hash.</summary>
        internal static List<byte[]> QrTags(XmlDocument doc, string hash)
        {
            string certText = Text(doc, "//ds:X509Certificate");
            string signature = Text(doc, "//ds:SignatureValue");
            if (certText == "" || signature == "") throw new InvalidOperationException("The invoice is not signed.");
            X509Certificate cert = Certificate(certText);
            var utf8 = Encoding.UTF8;
            return new List<byte[]>
            {
                utf8.GetBytes(Text(doc, "/*/cac:AccountingSupplierParty/cac:Party/cac:PartyLegalEntity/cbc:RegistrationName")),
                utf8.GetBytes(Text(doc, "/*/cac:AccountingSupplierParty/cac:Party/cac:PartyTaxScheme/cbc:CompanyID")),
                utf8.GetBytes(Text(doc, "/*/cbc:IssueDate") + "T" + Text(doc, "/*/cbc:IssueTime")),
                utf8.GetBytes(Text(doc, "/*/cac:LegalMonetaryTotal/cbc:TaxInclusiveAmount")),
                utf8.GetBytes(Text(doc, "/*/cac:TaxTotal/cbc:TaxAmount")),
                utf8.GetBytes(hash),
                utf8.GetBytes(signature),
                cert.CertificateStructure.SubjectPublicKeyInfo.GetEncoded(),
                cert.GetSignature(),
            };
        }

        /// <summary>Tag, one-byte length and value for each entry, the tags numbered from 1.</summary>
        internal static byte[] Tlv(List<byte[]> values)
        {
            var m = new MemoryStream();
            for (int i = 0; i < values.Count; i++)
            {
                m.WriteByte((byte)(i + 1));
                m.WriteByte((byte)values[i].Length);
                m.Write(values[i], 0, values[i].Length);
            }
            return m.ToArray();
        }

        internal static Dictionary<int, byte[]> ReadTlv(string base64)
        {
            byte[] b = Convert.FromBase64String(base64);
            var tags = new Dictionary<int, byte[]>();
            for (int i = 0; i + 1 < b.Length; i += 2 + b[i + 1])
            {
                var value = new byte[Math.Min(b[i + 1], b.Length - i - 2)];
                Array.Copy(b, i + 2, value, 0, value.Length);
                tags[b[i]] = value;
            }
            return tags;
        }

        /// <summary>Empty when the embedded QR matches the document tag by tag and its signature verifies; else what differs.</summary>
        internal static string QrErrors(XmlDocument doc)
        {
            string embedded = Text(doc, QrAdr + "/cac:Attachment/cbc:EmbeddedDocumentBinaryObject");
            if (embedded == "") return "The invoice has no QR code.";
            Dictionary<int, byte[]> tags = ReadTlv(embedded);
            List<byte[]> expected = QrTags(doc, InvoiceHash(doc));
            var wrong = new List<string>();
            for (int t = 1; t <= expected.Count; t++)
                if (!tags.ContainsKey(t) || Convert.ToBase64String(tags[t]) != Convert.ToBase64String(expected[t - 1]))
                    wrong.Add(t.ToString());
            if (wrong.Count > 0) return "QR tags " + string.Join(", ", wrong) + " do not match the invoice.";
            if (!Verify(PublicKeyFactory.CreateKey(tags[8]), Encoding.UTF8.GetString(tags[6]), Encoding.UTF8.GetString(tags[7])))
                return "The QR signature does not verify with its public key.";
            return "";
        }

        /// <summary>Empty when the invoice hash in the signature is the hash of the document; else the difference.</summary>
        internal static string HashErrors(XmlDocument doc)
        {
            string stated = Text(doc, "//ds:Reference[@Id='invoiceSignedData']/ds:DigestValue");
            if (stated == "") return "The invoice has no signed invoice hash.";
            string actual = InvoiceHash(doc);
            return stated == actual ? "" : "The invoice hash " + actual + " differs from the signed hash " + stated + ".";
        }
    }
}
