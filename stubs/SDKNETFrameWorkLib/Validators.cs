// Stand-in for the e-invoicing SDK (SDKNETFrameWorkLib): the classes the program calls, each taking
// the path of an invoice file and doing the standard's work through EInvoice.
using System;
using System.Collections.Generic;
using System.Xml;
using SDKNETFrameWorkLib.GeneralLogic;

namespace SDKNETFrameWorkLib.BLL
{
    public class HashingValidator
    {
        /// <summary>The invoice hash (base64 SHA-256 of the canonical invoice without signature and QR).</summary>
        public Result GenerateEInvoiceHashing(string xmlFilePath)
        {
            return EInvoice.Run(() => EInvoice.InvoiceHash(EInvoice.Load(xmlFilePath)));
        }

        /// <summary>Recomputes the hash of a signed invoice and compares it with the one in its signature.</summary>
        public Result ValidateEInvoiceHashing(string xmlFilePath)
        {
            return Validation(() => EInvoice.HashErrors(EInvoice.Load(xmlFilePath)), "The invoice hash is valid.");
        }

        internal static Result Validation(Func<string> errors, string passed)
        {
            Result r = EInvoice.Run(errors);
            if (!r.IsValid) return r;
            return new Result { IsValid = r.ResultedValue == "", ErrorMessage = r.ResultedValue == "" ? passed : r.ResultedValue };
        }
    }

    public class QRValidator
    {
        /// <summary>The QR text (base64 TLV) of a signed invoice.</summary>
        public Result GenerateEInvoiceQRCode(string xmlFilePath)
        {
            return EInvoice.Run(() =>
            {
                XmlDocument doc = EInvoice.Load(xmlFilePath);
                return Convert.ToBase64String(EInvoice.Tlv(EInvoice.QrTags(doc, EInvoice.InvoiceHash(doc))));
            });
        }

        /// <summary>Checks the QR embedded in a signed invoice against the invoice and its signature.</summary>
        public Result ValidateEInvoiceQRCode(string xmlFilePath)
        {
            return HashingValidator.Validation(() => EInvoice.QrErrors(EInvoice.Load(xmlFilePath)), "The QR code is valid.");
        }
    }

    public class EInvoiceSigningLogic
    {
        /// <summary>Signs the invoice with the certificate and its EC private key (base64, PEM armour allowed); returns the signed XML.</summary>
        public Result SignDocument(string xmlFilePath, string certificateContent, string privateKeyContent)
        {
            return EInvoice.Run(() =>
            {
                XmlDocument doc = EInvoice.Load(xmlFilePath);
                EInvoice.Sign(doc, EInvoice.Certificate(certificateContent), EInvoice.PrivateKey(privateKeyContent));
                return doc.OuterXml;
            });
        }
    }

    public class EInvoiceValidator
    {
        /// <summary>
        /// Validates a signed invoice: its hash, signed properties, certificate (against the one given),
        /// signature, QR, and previous invoice hash (against the one given).
        /// </summary>
        public Result ValidateEInvoice(string xmlFilePath, string certificateContent, string pihContent)
        {
            return HashingValidator.Validation(() =>
            {
                XmlDocument doc = EInvoice.Load(xmlFilePath);
                var errors = new List<string> { EInvoice.HashErrors(doc) };
                string certText = EInvoice.Text(doc, "//ds:X509Certificate");
                if (certText != EInvoice.Body(certificateContent))
                    errors.Add("The invoice is not signed with the given certificate.");
                if (EInvoice.Text(doc, "//ds:Reference[@URI='#xadesSignedProperties']/ds:DigestValue") != EInvoice.SignedPropertiesDigest(doc))
                    errors.Add("The signed properties digest does not match.");
                if (EInvoice.Text(doc, "//xades:CertDigest/ds:DigestValue") != EInvoice.HexBase64(EInvoice.Sha256(System.Text.Encoding.ASCII.GetBytes(certText))))
                    errors.Add("The certificate digest does not match.");
                if (certText == "" || !EInvoice.Verify(EInvoice.Certificate(certText).GetPublicKey(),
                        EInvoice.Text(doc, "//ds:Reference[@Id='invoiceSignedData']/ds:DigestValue"), EInvoice.Text(doc, "//ds:SignatureValue")))
                    errors.Add("The signature does not verify with the certificate's public key.");
                if (certText != "") errors.Add(EInvoice.QrErrors(doc));
                string pih = EInvoice.Text(doc, "//cac:AdditionalDocumentReference[normalize-space(cbc:ID)='PIH']/cac:Attachment/cbc:EmbeddedDocumentBinaryObject");
                if (pih != pihContent.Trim())
                    errors.Add("The previous invoice hash (PIH) " + pih + " is not " + pihContent.Trim() + ".");
                errors.RemoveAll(e => e == "");
                return string.Join(" ", errors);
            }, "The invoice is valid.");
        }
    }
}
