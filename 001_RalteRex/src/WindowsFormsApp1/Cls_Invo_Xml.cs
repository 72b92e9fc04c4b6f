/*
 * Builds an invoice as one XML text string, lets the user save it, has an external SDK sign it,
 * and derives a hash and a QR code from the signed file. Nearly every markup fragment comes from
 * numbered key=value entries in InvoiceConfig/InvoiceConfig.ini, read by GetSettingItem. Field
 * initializers load the fixed fragments. The constructor places each argument and each detail line
 * between a pair of entries, then joins everything in document order into XML02. Xml_Save writes
 * XML02 to a chosen file. Signing_E_Invoice then signs the file named by Patchuser, saves the
 * signed copy, points Patchuser at it, and fills P_HASH, P_TextQR and P_imgQR.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using QRCoder;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Security;
using System.Globalization;
using RalteRex;

namespace WindowsFormsApp1
{
    /// <summary>
    /// Holds two kinds of state. Some text fragments exist only to be joined into XML02 during
    /// construction. Public members (Patchuser, certificateContent, privateKey and the P_ results)
    /// are read and written by the signing steps after construction. One instance builds one
    /// invoice, so a new invoice needs a new instance, which also rereads the settings file and
    /// draws a new GUID.
    /// </summary>
    public class Cls_Invo_Xml
    {
        #region
        /// <summary>
        /// Certificate and key text, passed trimmed to SignDocument. Both must be set before
        /// Signing_E_Invoice: a null value makes its Trim call throw, and a blank one makes it show
        /// a message and return false.
        /// </summary>
        public string privateKey;
        public string certificateContent;
        #endregion
        #region
        /// <summary>
        /// Path of the XML file that signing, hashing and QR generation read. Callers set it before
        /// Signing_E_Invoice, for example to the path Xml_Save returns. After the signed copy is
        /// saved it holds that copy's path, so Get_Hash and Get_TxtQRCode work on the signed file.
        /// </summary>
        public string Patchuser;
        /// <summary>
        /// Signed XML text from the SDK. Its length alone decides whether signing counted as a
        /// success.
        /// </summary>
        public string P_SignDocument;
        /// <summary>
        /// Holds either the SDK's hash or its error message, because Get_Hash returns both through
        /// the same string.
        /// </summary>
        public string P_HASH;
        /// <summary>
        /// QR payload text, or the SDK's error message when the QR check fails. P_imgQR is drawn
        /// from whatever text lands here.
        /// </summary>
        public string P_TextQR;
        public Bitmap P_imgQR;

        /// <summary>
        /// SDK helpers created once per instance and reused by the signing, hash and QR methods.
        /// Each call passes them a file path, not XML text.
        /// </summary>
        public SDKNETFrameWorkLib.BLL.HashingValidator HASH = new SDKNETFrameWorkLib.BLL.HashingValidator();
        public SDKNETFrameWorkLib.BLL.QRValidator QR = new SDKNETFrameWorkLib.BLL.QRValidator();
        public SDKNETFrameWorkLib.BLL.EInvoiceSigningLogic Signing = new SDKNETFrameWorkLib.BLL.EInvoiceSigningLogic();
        #endregion
        #region
        /// <summary>
        /// Complete invoice text, assembled at the end of the constructor. Xml_Save writes it as
        /// is. Nothing in this class parses it, so whether it is well formed depends on the
        /// settings entries fitting together.
        /// </summary>
        public string XML02;
        #endregion
        #region
        #region  cbcID
        /// <summary>
        /// Fragments the constructor builds from its arguments. Each puts a value between the text
        /// of two settings entries with consecutive keys, such as key 31 before and key 32 after
        /// P_CRNSJ. Paired entries in the file therefore have to be edited together.
        /// </summary>
        private string cbcID;
        private string UUID;
        private string IssueDate;
        private string IssueTime;
        private string InvoiceTypeCode;
        /// <summary>
        /// Lowercase hex SHA-256 of the constructor's P_PIHC argument, always 64 characters.
        /// </summary>
        private string PIHC;
        /// <summary>
        /// Base64 of the ASCII hex digest in PIHC, not of the raw 32 hash bytes, so 64 hex
        /// characters become 88 base64 characters.
        /// </summary>
        private string base64Encoded;
        private string cbcEmbeddedDocumentBinaryObjectmimeCodetextplain;
        private string cbcEmbeddedDocumentBinaryObject;
        private string CRN;
        private string cbcCompanyID;
        /// <summary>
        /// Delivery dates arrive as strings and are inserted as given, unlike IssueDate, which is
        /// formatted from a DateTime.
        /// </summary>
        private string ActualDeliveryDate;
        private string LatestDeliveryDate;
        private string cbcPaymentMeansCode;
        private string currencyID;
        private string schemeAgencyID;
        private string cbcPercent;
        private string cbcTaxAmountcurrencyIDSAR;
        private string TaxableAmountcurrencyIDSAR;
        private string TaxAmountcurrencyIDSAR;
        private string cbcIDschemeAgencyID6schemeIDUNECE5305;
        private string cbcPercentS;
        private string cbcTaxAmountcurrencyIDSARN;
        private string cbcLineExtensionAmountcurrencyIDSAR;
        private string cbcTaxExclusiveAmountcurrencyIDSAR;
        private string cbcTaxInclusiveAmountcurrencyIDSAR;
        private string cbcAllowanceTotalAmountcurrencyIDSAR;
        private string cbcPrepaidAmountcurrencyIDSAR;
        private string cbcPayableAmountcurrencyIDSAR;
        /// <summary>
        /// Per-line fragments. The constructor overwrites all of them on each pass over the detail
        /// list, so after construction they hold only the last item's values. Only fatora_line
        /// keeps every line.
        /// </summary>
        private string cacInvoiceLine;
        private string cbcIDNEWN;
        private string cbcInvoicedQuantityunitCodePCE;
        private string cbcLineExtensionAmountcurrencyIDSARNEW;
        private string cacTaxTotalNEW;
        private string cbcTaxAmountcurrencyIDSARNEW;
        private string cbcRoundingAmountcurrencyIDSAR;
        private string cacTaxTotalNEWD;
        private string cacItem;
        private string cbcName;
        private string cacClassifiedTaxCategory;
        private string cbcIDnews;
        private string cbcPercentnew;
        private string cacTaxSchemenewss;
        private string cbcIDnewtag;
        private string cacTaxSchemenewtag;
        private string cacClassifiedTaxCategorynew;
        private string cacItemnew;
        private string cacPrice;
        private string cbcPriceAmountcurrencyIDSAR;
        private string cacAllowanceChargenew;
        private string cbcChargeIndicatornew;
        private string cbcAllowanceChargeReaso;
        private string cbAmountcurrencyIDSAR;
        private string cacAllowanceChargenews;
        private string cacPricenew;
        private string cacInvoiceLinenew;
        /// <summary>
        /// Accumulated text of all invoice lines. It starts null, and C# string concatenation
        /// treats null as empty. An empty detail list therefore leaves it null, and XML02 then has
        /// no line blocks.
        /// </summary>
        private string fatora_line;
        #endregion
        #region cbcID
        /// <summary>
        /// Fixed fragments loaded by field initializers, which run before the constructor body.
        /// GetSettingItem is static, which is what lets initializers call it. Each call reopens and
        /// rescans the whole file, so one invoice reads it more than a hundred times. If the file
        /// is missing, the first initializer shows a message box and the exception escapes the
        /// constructor.
        /// </summary>
        private string version = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "1").Trim();
        private string Invoice = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "2").Trim();
        /// <summary>
        /// Unlike its neighbours, this fragment is written entirely in code, so changing it means
        /// editing this literal rather than the settings file.
        /// </summary>
        private string ProfileID = "<cbc:ProfileID>reporting:1.0</cbc:ProfileID>";
        /// <summary>
        /// The constructor replaces this with a new GUID, so two instances built from identical
        /// inputs still get different UUIDs.
        /// </summary>
        private string sGUID = "";
        private string DocumentCurrencyCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "4").Trim();
        private string TaxCurrencyCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "5").Trim();
        private string AdditionalDocumentReference = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "6").Trim();
        /// <summary>
        /// cbcID2 and cbcUUID are read whole from the settings file, so this reference never
        /// carries the invoice's own ID or generated GUID.
        /// </summary>
        private string cbcID2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "7").Trim();
        private string cbcUUID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "8").Trim();
        private string AdditionalDocumentReferenceDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "9").Trim();

        private string AdditionalDocumentReferenceStart = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "10").Trim();
        private string PIH = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "11").Trim();
        private string cacAttachmentSTART = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "12").Trim();
        private string cacAttachmentDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "15").Trim();

        private string AdditionalDocumentReferenceDONE2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "16").Trim();
        private string cacAdditionalDocumentReferenceQRSTART = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "17").Trim();
        private string P_QR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "18").Trim();
        private string cacAttachment = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "19").Trim();
        private string cacAttachmentEND = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "22").Trim();
        private string cacAdditionalDocumentReferenceEND = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "23").Trim();
        /// <summary>
        /// The signature block here is only fixed settings text. This class computes no signature
        /// value; signing happens later in Signing_E_Invoice through the SDK.
        /// </summary>
        private string cacSignature = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "24").Trim();
        private string cbcID_cacSignature = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "25").Trim();
        private string cbcSignatureMethod = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "26").Trim();
        private string cacSignatureDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "27").Trim();
        private string cacAccountingSupplierParty = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "28").Trim();
        private string cacParty = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "29").Trim();
        private string cacPartyIdentification = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "30").Trim();
        private string cacPartyIdentificationDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "33").Trim();
        private string cacPostalAddress = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "34").Trim();
        /// <summary>
        /// Supplier address parts. The value between the two settings entries is a literal in code,
        /// not a constructor argument, so every invoice carries this same address. Trim on a
        /// literal such as "3454" changes nothing.
        /// </summary>
        private string cbcStreetName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "35").Trim() + "Sample Road" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "36").Trim();
        private string cbcBuildingNumber = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "37").Trim() + "3454".Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "38").Trim();
        private string cbcPlotIdentification = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "39").Trim() + "1234".Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "40").Trim();
        private string cbcCitySubdivisionName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "41").Trim() + "fgff".Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "42").Trim();
        private string cbcCityName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "43").Trim() + "Sample City" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "44").Trim();
        private string cbcPostalZone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "45").Trim() + "12345".Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "46").Trim();
        private string cbcCountrySubentity = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "47").Trim() + "test".Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "48").Trim();
        private string cacCountry = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "49").Trim();
        private string cbcIdentificationCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "50").Trim() + "SA" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "51").Trim();
        private string cacCountryDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "52").Trim();
        private string cacPostalAddressDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "53").Trim();
        private string cacPartyTaxScheme = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "54").Trim();
        private string cacTaxScheme = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "57").Trim();
        private string cbcIDVAT = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "58").Trim() + "VAT".Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "59").Trim();
        private string cacTaxSchemeDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "60").Trim();
        private string cacPartyTaxSchemedonw = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "61").Trim();
        private string cacPartyLegalEntity = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "62").Trim();
        /// <summary>
        /// The supplier registration name is also a code literal, so it does not vary between
        /// invoices.
        /// </summary>
        private string cbcRegistrationName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "63").Trim() + "Sample Trading Company" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "64").Trim();
        private string cacPartyLegalEntityDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "65").Trim();
        private string cacPartyDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "66").Trim();
        private string cacAccountingSupplierPartyDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "67").Trim();
        private string cacAccountingCustomerParty = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "68").Trim();
        private string cacPartyNEWSTART = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "69").Trim();
        private string cacPartyIdentificationNEWSTART = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "70").Trim();
        /// <summary>
        /// Customer identification, address, VAT id and registration name follow the same pattern
        /// as the supplier: settings text around literals such as "2345" and "Sample Street". The
        /// caller cannot set any of them.
        /// </summary>
        private string schemeID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "71").Trim() + "2345" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "72").Trim();
        private string cacPartyIdentificationNEWSTARTSC = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "73").Trim();
        private string cacPostalAddressNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "74").Trim();
        private string cbcStreetNameNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "75").Trim() + "Sample Street" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "76").Trim();
        private string cbcAdditionalStreetName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "77").Trim() + "sdsd" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "78").Trim();
        private string cbcBuildingNumbernew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "79").Trim() + "3353".Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "80").Trim();
        private string cbcPlotIdentificationnew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "81").Trim() + "3434".Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "82").Trim();
        private string cbcCitySubdivisionNamenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "83").Trim() + "fgff" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "84").Trim();
        private string cbcCityNamenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "85").Trim() + "Sample Town" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "86").Trim();
        private string cbcPostalZonenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "87").Trim() + "34534" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "88").Trim();
        private string cbcCountrySubentityulhk = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "89").Trim() + "ulhk" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "90").Trim();
        private string cacCountrynew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "91").Trim();
        private string cbcIdentificationCodenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "92").Trim() + "SA" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "93").Trim();
        private string cacCountrydonetow = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "94").Trim();
        private string cacPostalAddressdonetow = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "95").Trim();
        private string cacPartyTaxSchemenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "96").Trim();
        private string cacTaxSchemenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "97").Trim();
        private string cbcIDnew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "98").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "99").Trim();
        private string cacTaxSchemedoneNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "100").Trim();
        private string cacPartyTaxSchemeDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "101").Trim();
        private string cacPartyLegalEntityDONENEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "102").Trim();
        private string cbcRegistrationNameDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "103").Trim() + "sdsa" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "104").Trim();
        private string cacPartyLegalEntityDONEMEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "105").Trim();
        private string cacPartyNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "106").Trim();
        private string cacAccountingCustomerPartyNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "107").Trim();
        private string cacDelivery = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "108").Trim();
        private string cacDeliveryDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "113").Trim();
        private string cacPaymentMeans = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "114").Trim();
        private string cacPaymentMeansDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "117").Trim();
        private string cacAllowanceCharge = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "118").Trim();
        /// <summary>
        /// The document-level allowance id, indicator and reason are literals. Only its amount
        /// (currencyID, from P_TotalAmountDiscountSAR) and its tax category come from the caller.
        /// </summary>
        private string cbcIDnewID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "119").Trim() + "1" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "120").Trim();
        private string cbcChargeIndicator = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "121").Trim() + "false" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "122").Trim();
        private string cbcAllowanceChargeReason = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "123").Trim() + "discount" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "124").Trim();
        private string TaxCategory = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "127").Trim();
        private string cacTaxSchemeNEWS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "132").Trim();
        private string cbcIDschemeAgencyID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "133").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "134").Trim();
        private string cacTaxSchemeSD = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "135").Trim();
        private string cacTaxCategory = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "136").Trim();
        private string cacAllowanceChargeDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "137").Trim();
        private string cacTaxTotal = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "138").Trim();
        private string cacTaxSubtotal = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "141").Trim();
        private string cacTaxCategoryS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "146").Trim();
        private string cacTaxSchemeS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "151").Trim();
        private string cbcIDschemeAgencyID6schemeIDUNECE5153 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "152").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "153").Trim();
        private string cacTaxSchemeSS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "154").Trim();
        private string cacTaxCategorySS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "155").Trim();
        private string cacTaxSubtotalS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "156").Trim();
        private string cacTaxTotalS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "157").Trim();
        private string cacTaxTotalN = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "158").Trim();
        private string cacTaxTotalD = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "161").Trim();
        private string cacLegalMonetaryTotal = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "162").Trim();
        private string cacLegalMonetaryTotalDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "175").Trim();
        private string InvoiceDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "216").Trim();

        private List<Cls_Invo_Xml_D> v_Cls_Invo_Xml_D = new List<Cls_Invo_Xml_D>();
        #endregion 
        #endregion 

        /// <summary>
        /// Builds XML02 in one pass. It places each argument into its fragment, builds one block
        /// per detail item, and joins fixed and built fragments in document order. String arguments
        /// are only trimmed, never formatted or escaped, so callers must pass text already in the
        /// form the XML needs, such as "15.00". A null string argument throws at its Trim. A null
        /// P_PIHC throws in computeHash, and a null detail list throws at the foreach.
        /// </summary>
        public Cls_Invo_Xml(string P_cbcID, DateTime P_IssueDate, string P_InvoiceTypeCode, string P_PIHC,
            string P_TextQRbas64, string P_CRNSJ, string P_Teidtax, string P_ActualDeliveryDate, string P_BLatestDeliveryDate,
            string P_PaymentMeans, string P_TotalAmountDiscountSAR, string P_Tax_Type, string P_Tax_Rate,
            string P_TaxTotal, string P_TaxableAmount, string P_TaxExclusiveAmountDiscountSAR,
            string P_TaxInclusiveAmountIDSAR, string P_PrepaidAmountIDSAR, string P_PayableAmountIDSAR,
            List<Cls_Invo_Xml_D> P_Cls_Invo_Xml_D)
        {

            // P_cbcID goes in untrimmed and unescaped, so it must not contain markup characters.
            cbcID = "<cbc:ID>" + P_cbcID + "</cbc:ID>";
            sGUID = System.Guid.NewGuid().ToString();
            UUID = "<cbc:UUID>" + sGUID + "</cbc:UUID>";

            // InvariantCulture keeps the Gregorian calendar whatever the machine's culture. "HH"
            // is the 24-hour clock, so 3:05:09 PM becomes 15:05:09. The leading spaces here
            // disappear because XML02 trims every fragment.
            IssueDate = " <cbc:IssueDate>" + P_IssueDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "</cbc:IssueDate>";
            IssueTime = " <cbc:IssueTime>" + P_IssueDate.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + "</cbc:IssueTime>";
            // Key 3 supplies the text before the type code; the closing tag is written here in
            // code.
            InvoiceTypeCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "3").Trim() + P_InvoiceTypeCode.Trim() + "</cbc:InvoiceTypeCode>";
            // computeHash returns object, so ToString turns it back into the 64-character hex
            // string. Non-ASCII characters in P_PIHC become '?' before hashing.
            PIHC = computeHash(P_PIHC).ToString();
            // Encodes the 64 ASCII hex characters. That is 21 full 3-byte groups plus 1 leftover
            // byte, giving 22 groups of 4 characters, 88 in all, the last ending in "==".
            base64Encoded = System.Convert.ToBase64String(Encoding.ASCII.GetBytes(PIHC));

            cbcEmbeddedDocumentBinaryObjectmimeCodetextplain = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "13").Trim() + base64Encoded + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "14").Trim();
            // P_TextQRbas64 is embedded as given, so it must already be base64 text.
            cbcEmbeddedDocumentBinaryObject = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "20").Trim() + P_TextQRbas64.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "21").Trim();
            CRN = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "31").Trim() + P_CRNSJ.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "32").Trim();
            cbcCompanyID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "55").Trim() + P_Teidtax.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "56").Trim();
            ActualDeliveryDate = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "109").Trim() + P_ActualDeliveryDate.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "110").Trim();
            LatestDeliveryDate = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "111").Trim() + P_BLatestDeliveryDate.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "112").Trim();

            cbcPaymentMeansCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "115").Trim() + P_PaymentMeans.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "116").Trim();
            // P_TotalAmountDiscountSAR is used twice: here for the document allowance amount, and
            // below for the allowance total in the monetary totals.
            currencyID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "125").Trim() + P_TotalAmountDiscountSAR.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "126").Trim();
            schemeAgencyID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "128").Trim() + P_Tax_Type.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "129").Trim();
            cbcPercent = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "130").Trim() + P_Tax_Rate.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "131").Trim();
            // P_TaxTotal feeds this fragment, TaxAmountcurrencyIDSAR and
            // cbcTaxAmountcurrencyIDSARN, so all three always carry the same value.
            cbcTaxAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "139").Trim() + P_TaxTotal.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "140").Trim();
            TaxableAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "142").Trim() + P_TaxableAmount.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "143").Trim();
            TaxAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "144").Trim() + P_TaxTotal.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "145").Trim();

            // P_Tax_Type and P_Tax_Rate are reused here for the tax subtotal category, so it
            // always matches the document allowance's category and percent.
            cbcIDschemeAgencyID6schemeIDUNECE5305 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "147").Trim() + P_Tax_Type.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "148").Trim();
            cbcPercentS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "149").Trim() + P_Tax_Rate.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "150").Trim();
            cbcTaxAmountcurrencyIDSARN = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "159").Trim() + P_TaxTotal.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "160").Trim();
            // The monetary line-extension total reuses P_TaxableAmount, the same value as the tax
            // subtotal's taxable amount, rather than a separate argument.
            cbcLineExtensionAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "163").Trim() + P_TaxableAmount.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "164").Trim();


            cbcTaxExclusiveAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "165").Trim() + P_TaxExclusiveAmountDiscountSAR.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "166").Trim();
            cbcTaxInclusiveAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "167").Trim() + P_TaxInclusiveAmountIDSAR.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "168").Trim();
            cbcAllowanceTotalAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "169").Trim() + P_TotalAmountDiscountSAR.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "170").Trim();
            cbcPrepaidAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "171").Trim() + P_PrepaidAmountIDSAR.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "172").Trim();
            cbcPayableAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "173").Trim() + P_PayableAmountIDSAR.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "174").Trim();

            // Builds one block per detail item, in list order. Every fragment is reassigned on
            // each pass, and only fatora_line accumulates. For two items, fatora_line ends up
            // holding two blocks, each ending in a newline.
            foreach (Cls_Invo_Xml_D xvv in P_Cls_Invo_Xml_D)
            {
                #region fatora line Start
                cacInvoiceLine = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "176").Trim();
                // The line number comes from the item's counter, not from its position in the
                // list, so callers must number the items themselves.
                cbcIDNEWN = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "177").Trim() + Convert.ToString(xvv.counter) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "178").Trim();
                cbcInvoicedQuantityunitCodePCE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "179").Trim() + Convert.ToString(xvv.Quantity) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "180").Trim();
                // If these members are numeric, Convert.ToString formats them with the current
                // culture, so the decimal separator follows the machine's settings.
                cbcLineExtensionAmountcurrencyIDSARNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "181").Trim() + Convert.ToString(xvv.Taxable_Amount) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "182").Trim();
                cacTaxTotalNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "183").Trim();
                cbcTaxAmountcurrencyIDSARNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "184").Trim() + Convert.ToString(xvv.Tax_Amount) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "185").Trim();
                // The item's total with tax goes into the fragment named for the rounding amount,
                // inside the line's tax total next to Tax_Amount.
                cbcRoundingAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "186").Trim() + Convert.ToString(xvv.Total_Amount_WithTax) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "187").Trim();
                cacTaxTotalNEWD = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "188").Trim();
                cacItem = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "189").Trim();
                // Only the item name is escaped. SecurityElement.Escape turns &, <, >, " and '
                // into entities, so "A & B" is written as "A &amp; B".
                cbcName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "190").Trim() + SecurityElement.Escape(xvv.Item_name) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "191").Trim();
                cacClassifiedTaxCategory = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "192").Trim();
                // Every line's category id is the invoice-level P_Tax_Type, while the percent
                // below comes from each item's own Tax_Rate.
                cbcIDnews = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "193").Trim() + P_Tax_Type + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "194").Trim();
                cbcPercentnew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "195").Trim() + Convert.ToString(xvv.Tax_Rate) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "196").Trim();
                cacTaxSchemenewss = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "197").Trim();
                cbcIDnewtag = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "198").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "199").Trim();
                cacTaxSchemenewtag = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "200").Trim();
                cacClassifiedTaxCategorynew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "201").Trim();
                cacItemnew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "202").Trim();
                cacPrice = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "203").Trim();
                cbcPriceAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "204").Trim() + Convert.ToString(xvv.Unit_Price) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "205").Trim();
                cacAllowanceChargenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "206").Trim();
                // Each line's allowance indicator and reason are literals; only the amount, from
                // Pound_Descount, varies per item.
                cbcChargeIndicatornew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "207").Trim() + "false" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "208").Trim();
                cbcAllowanceChargeReaso = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "209").Trim() + "discount" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "210").Trim();
                cbAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "211").Trim() + Convert.ToString(xvv.Pound_Descount) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "212").Trim();
                cacAllowanceChargenews = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "213").Trim();
                cacPricenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "214").Trim();
                cacInvoiceLinenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "215").Trim();
                // Each fragment is trimmed and followed by a newline. The fatora_line on the right
                // holds the earlier lines' text, or null on the first pass.
                fatora_line = fatora_line
                + cacInvoiceLine.Trim() + Environment.NewLine
                + cbcIDNEWN.Trim() + Environment.NewLine
                + cbcInvoicedQuantityunitCodePCE.Trim() + Environment.NewLine
                + cbcLineExtensionAmountcurrencyIDSARNEW.Trim() + Environment.NewLine
                + cacTaxTotalNEW.Trim() + Environment.NewLine
                + cbcTaxAmountcurrencyIDSARNEW.Trim() + Environment.NewLine
                + cbcRoundingAmountcurrencyIDSAR.Trim() + Environment.NewLine
                + cacTaxTotalNEWD.Trim() + Environment.NewLine
                + cacItem.Trim() + Environment.NewLine
                + cbcName.Trim() + Environment.NewLine
                + cacClassifiedTaxCategory.Trim() + Environment.NewLine
                + cbcIDnews.Trim() + Environment.NewLine
                + cbcPercentnew.Trim() + Environment.NewLine
                + cacTaxSchemenewss.Trim() + Environment.NewLine
                + cbcIDnewtag.Trim() + Environment.NewLine
                + cacTaxSchemenewtag.Trim() + Environment.NewLine
                + cacClassifiedTaxCategorynew.Trim() + Environment.NewLine
                + cacItemnew.Trim() + Environment.NewLine
                + cacPrice.Trim() + Environment.NewLine
                + cbcPriceAmountcurrencyIDSAR.Trim() + Environment.NewLine
                + cacAllowanceChargenew.Trim() + Environment.NewLine
                + cbcChargeIndicatornew.Trim() + Environment.NewLine
                + cbcAllowanceChargeReaso.Trim() + Environment.NewLine
                + cbAmountcurrencyIDSAR.Trim() + Environment.NewLine

                + cacAllowanceChargenews.Trim() + Environment.NewLine
                + cacPricenew.Trim() + Environment.NewLine
                + cacInvoiceLinenew.Trim() + Environment.NewLine;
                #endregion fatora line Start

            }
            // Joins the header, additional references, signature block, both parties, delivery,
            // payment, allowance, tax totals and monetary totals, then the line blocks, then the
            // closing fragment from key 216. The order here is the order in the output, so moving
            // a term moves that element in the XML. The closing fragment is the only piece without
            // a trailing newline.
            XML02 = version.Trim() + Environment.NewLine
                + Invoice.Trim() + Environment.NewLine
                + ProfileID.Trim() + Environment.NewLine
                + cbcID.Trim() + Environment.NewLine
                + UUID.Trim() + Environment.NewLine
                + IssueDate.Trim() + Environment.NewLine
                + IssueTime.Trim() + Environment.NewLine
                + InvoiceTypeCode.Trim() + Environment.NewLine
                + DocumentCurrencyCode.Trim() + Environment.NewLine
                + TaxCurrencyCode.Trim() + Environment.NewLine
                + AdditionalDocumentReference.Trim() + Environment.NewLine

                + cbcID2.Trim() + Environment.NewLine

                + cbcUUID.Trim() + Environment.NewLine
                + AdditionalDocumentReferenceDONE.Trim() + Environment.NewLine
                + AdditionalDocumentReferenceStart.Trim() + Environment.NewLine
                + PIH.Trim() + Environment.NewLine
                + cacAttachmentSTART.Trim() + Environment.NewLine
                + cbcEmbeddedDocumentBinaryObjectmimeCodetextplain.Trim() + Environment.NewLine
                + cacAttachmentDone.Trim() + Environment.NewLine
                + AdditionalDocumentReferenceDONE2.Trim() + Environment.NewLine
                + cacAdditionalDocumentReferenceQRSTART.Trim() + Environment.NewLine
                + P_QR.Trim() + Environment.NewLine

                + cacAttachment.Trim() + Environment.NewLine
                + cbcEmbeddedDocumentBinaryObject.Trim() + Environment.NewLine
                + cacAttachmentEND.Trim() + Environment.NewLine
                + cacAdditionalDocumentReferenceEND.Trim() + Environment.NewLine
                + cacSignature.Trim() + Environment.NewLine
                + cbcID_cacSignature.Trim() + Environment.NewLine
                + cbcSignatureMethod.Trim() + Environment.NewLine
                + cacSignatureDONE.Trim() + Environment.NewLine
                + cacAccountingSupplierParty.Trim() + Environment.NewLine
                + cacParty.Trim() + Environment.NewLine
                + cacPartyIdentification.Trim() + Environment.NewLine

                + CRN.Trim() + Environment.NewLine
                + cacPartyIdentificationDONE.Trim() + Environment.NewLine
                + cacPostalAddress.Trim() + Environment.NewLine
                + cbcStreetName.Trim() + Environment.NewLine
                + cbcBuildingNumber.Trim() + Environment.NewLine
                + cbcPlotIdentification.Trim() + Environment.NewLine
                + cbcCitySubdivisionName.Trim() + Environment.NewLine
                + cbcCityName.Trim() + Environment.NewLine
                + cbcPostalZone.Trim() + Environment.NewLine
                + cbcCountrySubentity.Trim() + Environment.NewLine
                + cacCountry.Trim() + Environment.NewLine
                + cbcIdentificationCode.Trim() + Environment.NewLine
                + cacCountryDONE.Trim() + Environment.NewLine
                + cacPostalAddressDONE.Trim() + Environment.NewLine
                + cacPartyTaxScheme.Trim() + Environment.NewLine

                + cbcCompanyID.Trim() + Environment.NewLine
                + cacTaxScheme.Trim() + Environment.NewLine
                + cbcIDVAT.Trim() + Environment.NewLine
                + cacTaxSchemeDone.Trim() + Environment.NewLine
                + cacPartyTaxSchemedonw.Trim() + Environment.NewLine
                + cacPartyLegalEntity.Trim() + Environment.NewLine
                + cbcRegistrationName.Trim() + Environment.NewLine
                + cacPartyLegalEntityDone.Trim() + Environment.NewLine
                + cacPartyDone.Trim() + Environment.NewLine
                + cacAccountingSupplierPartyDone.Trim() + Environment.NewLine
                + cacAccountingCustomerParty.Trim() + Environment.NewLine
                + cacPartyNEWSTART.Trim() + Environment.NewLine
                + cacPartyIdentificationNEWSTART.Trim() + Environment.NewLine

                + schemeID.Trim() + Environment.NewLine
                + cacPartyIdentificationNEWSTARTSC.Trim() + Environment.NewLine
                + cacPostalAddressNEW.Trim() + Environment.NewLine
                + cbcStreetNameNEW.Trim() + Environment.NewLine
                + cbcAdditionalStreetName.Trim() + Environment.NewLine
                + cbcBuildingNumbernew.Trim() + Environment.NewLine
                + cbcPlotIdentificationnew.Trim() + Environment.NewLine
                + cbcCitySubdivisionNamenew.Trim() + Environment.NewLine
                + cbcCityNamenew.Trim() + Environment.NewLine
                + cbcPostalZonenew.Trim() + Environment.NewLine
                + cbcCountrySubentityulhk.Trim() + Environment.NewLine
                + cacCountrynew.Trim() + Environment.NewLine
                + cbcIdentificationCodenew.Trim() + Environment.NewLine
                + cacCountrydonetow.Trim() + Environment.NewLine
                + cacPostalAddressdonetow.Trim() + Environment.NewLine
                + cacPartyTaxSchemenew.Trim() + Environment.NewLine
                + cacTaxSchemenew.Trim() + Environment.NewLine
                + cbcIDnew.Trim() + Environment.NewLine
                + cacTaxSchemedoneNEW.Trim() + Environment.NewLine
                + cacPartyTaxSchemeDONE.Trim() + Environment.NewLine
                + cacPartyLegalEntityDONENEW.Trim() + Environment.NewLine
                + cbcRegistrationNameDONE.Trim() + Environment.NewLine
                + cacPartyLegalEntityDONEMEW.Trim() + Environment.NewLine
                + cacPartyNEW.Trim() + Environment.NewLine
                + cacAccountingCustomerPartyNEW.Trim() + Environment.NewLine
                + cacDelivery.Trim() + Environment.NewLine
                + ActualDeliveryDate.Trim() + Environment.NewLine
                + LatestDeliveryDate.Trim() + Environment.NewLine
                + cacDeliveryDONE.Trim() + Environment.NewLine
                + cacPaymentMeans.Trim() + Environment.NewLine

                + cbcPaymentMeansCode.Trim() + Environment.NewLine
                + cacPaymentMeansDONE.Trim() + Environment.NewLine
                + cacAllowanceCharge.Trim() + Environment.NewLine
                + cbcIDnewID.Trim() + Environment.NewLine
                + cbcChargeIndicator.Trim() + Environment.NewLine
                + cbcAllowanceChargeReason.Trim() + Environment.NewLine

                + currencyID.Trim() + Environment.NewLine
                + TaxCategory.Trim() + Environment.NewLine
                + schemeAgencyID.Trim() + Environment.NewLine
                + cbcPercent.Trim() + Environment.NewLine
                + cacTaxSchemeNEWS.Trim() + Environment.NewLine
                + cbcIDschemeAgencyID.Trim() + Environment.NewLine
                + cacTaxSchemeSD.Trim() + Environment.NewLine
                + cacTaxCategory.Trim() + Environment.NewLine
                + cacAllowanceChargeDONE.Trim() + Environment.NewLine
                + cacTaxTotal.Trim() + Environment.NewLine

                + cbcTaxAmountcurrencyIDSAR.Trim() + Environment.NewLine
                + cacTaxSubtotal.Trim() + Environment.NewLine

                + TaxableAmountcurrencyIDSAR.Trim() + Environment.NewLine
                + TaxAmountcurrencyIDSAR.Trim() + Environment.NewLine

                + cacTaxCategoryS.Trim() + Environment.NewLine
                + cbcIDschemeAgencyID6schemeIDUNECE5305.Trim() + Environment.NewLine
                + cbcPercentS.Trim() + Environment.NewLine
                + cacTaxSchemeS.Trim() + Environment.NewLine
                + cbcIDschemeAgencyID6schemeIDUNECE5153.Trim() + Environment.NewLine
                + cacTaxSchemeSS.Trim() + Environment.NewLine
                + cacTaxCategorySS.Trim() + Environment.NewLine
                + cacTaxSubtotalS.Trim() + Environment.NewLine
                + cacTaxTotalS.Trim() + Environment.NewLine
                + cacTaxTotalN.Trim() + Environment.NewLine

                + cbcTaxAmountcurrencyIDSARN.Trim() + Environment.NewLine
                + cacTaxTotalD.Trim() + Environment.NewLine
                + cacLegalMonetaryTotal.Trim() + Environment.NewLine
                + cbcLineExtensionAmountcurrencyIDSAR.Trim() + Environment.NewLine
                + cbcTaxExclusiveAmountcurrencyIDSAR.Trim() + Environment.NewLine
                + cbcTaxInclusiveAmountcurrencyIDSAR.Trim() + Environment.NewLine
                + cbcAllowanceTotalAmountcurrencyIDSAR.Trim() + Environment.NewLine
                + cbcPrepaidAmountcurrencyIDSAR.Trim() + Environment.NewLine
                + cbcPayableAmountcurrencyIDSAR.Trim() + Environment.NewLine
                + cacLegalMonetaryTotalDONE.Trim() + Environment.NewLine

                + fatora_line
                + InvoiceDone.Trim();
        }
        /// <summary>
        /// Reads one value from a key=value settings file. The file is reopened and scanned to the
        /// end on every call. Matching is case-insensitive and needs the exact identifier followed
        /// by "=", so asking for "1" never matches a line starting "10=". When several lines match,
        /// the last one wins. A missing key gives an empty string. A read failure shows a message
        /// box and is thrown on to the caller.
        /// </summary>
        public static string GetSettingItem(string File, string Identifier)
        {
            StreamReader streamReader;
            string text;
            string text2;
            string result;
            try
            {
                // The relative path resolves against the current working directory, so the program
                // must run where InvoiceConfig/ is reachable.
                streamReader = new StreamReader(File);
                text = "";
                // Keeps reading after a match, which is what makes the last matching line win.
                while (streamReader.Peek() != -1)
                {
                    text2 = streamReader.ReadLine();
                    if (text2.ToLower().StartsWith(Identifier.ToLower() + "="))
                    {
                        // Skips the identifier, the '=' and one more character. For identifier
                        // "12" and line "12= x", Substring(4) returns "x". A matching line
                        // therefore needs at least one character after '=', or Substring throws
                        // into the catch below.
                        text = text2.Substring(Identifier.Length + 2);
                    }
                }
                result = text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Critical", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // A bare throw rethrows the same exception with its original stack trace, after
                // the user has seen the message.
                throw;
            }
            return result;
        }
        /// <summary>
        /// Returns a string typed as object, so callers convert it back, as the constructor does.
        /// SHA-256 yields 32 bytes, each written as two lowercase hex digits ("x2"), so the result
        /// is always 64 characters; byte 10 becomes "0a".
        /// </summary>
        public static object computeHash(string source)
        {
            // ASCII encoding maps every character above 127 to '?', so strings that differ only in
            // such characters produce the same hash.
            byte[] bytes = Encoding.ASCII.GetBytes(source);
            SHA256CryptoServiceProvider sha256CryptoServiceProvider = new SHA256CryptoServiceProvider();
            byte[] value = sha256CryptoServiceProvider.ComputeHash(bytes);
            string value2 = "";
            foreach (byte b in value)
            {
                value2 += b.ToString("x2");
            }
            return value2;
        }
        /// <summary>
        /// Lets the user save XML02 and returns the chosen path. It returns null when XML02 is 10
        /// characters or fewer or the dialog is cancelled. It does not set Patchuser, so callers
        /// going on to Signing_E_Invoice must pass the returned path on themselves.
        /// </summary>
        public string Xml_Save()
        {
            // A length test, not a content check: any text longer than 10 characters counts as a
            // generated invoice.
            if (XML02.Length > 10)
            {
                string xmlinv = XML02.Trim();
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The suggested name has no extension; with the dialog's default AddExtension, the
                // *.xml filter supplies it.
                saveFileDialog.FileName = DateTime.Now.ToString("yyyy-MM-dd-hhmmss");
                saveFileDialog.Filter = "XML Page|*.xml";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // WriteAllText writes UTF-8 without a byte order mark and replaces any
                    // existing file; by default the dialog asks before overwriting.
                    File.WriteAllText(saveFileDialog.FileName, xmlinv);
                    MessageBox.Show("XML Page new Generated !", "XML", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return saveFileDialog.FileName;
                }
                else
                {
                    // Cancelling shows an error box and returns null, the same value as for a
                    // too-short XML02.
                    MessageBox.Show("Erorr : Not XML Page new Generated !", "XML", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return null;
                }

            }
            else
                return null;
        }
        #region تجربة خشن
        /// <summary>
        /// Signs the saved XML at Patchuser with the certificate and key. It then asks for a path
        /// to save the signed copy, and points Patchuser at that copy. Afterwards it fills P_HASH,
        /// P_TextQR and P_imgQR from the signed file. It returns false when the certificate or key
        /// is blank, when signing fails (after a message) or when the save dialog is cancelled.
        /// </summary>
        public bool Signing_E_Invoice()
        {

            if (certificateContent.Trim() == "" || privateKey.Trim() == "")
            {
                MessageBox.Show("X509 AND privateKey !!! Please complete value Compliance CSID (Certificate)", "Certificate", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                // SignDocument receives the path in Patchuser rather than XML02, so the file there
                // must already hold the invoice text.
                P_SignDocument = Signing.SignDocument(Patchuser.Trim(), certificateContent.Trim(), privateKey.Trim()).ResultedValue;
                // A result of 10 characters or fewer, or none, is treated as a failed signature.
                if (P_SignDocument.Length > 10)
                {
                    string xmlinv = P_SignDocument.Trim();
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    // Text in single quotes is copied literally, so the suggested name is the
                    // timestamp followed by NewSigned.
                    saveFileDialog.FileName = DateTime.Now.ToString("yyyy-MM-dd-hhmmss'NewSigned'");
                    saveFileDialog.Filter = "XML Page|*.xml";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        File.WriteAllText(saveFileDialog.FileName, xmlinv);
                        // Pointing Patchuser at the signed copy here is what makes Get_Hash and
                        // Get_TxtQRCode below read the signed file rather than the unsigned one.
                        Patchuser = saveFileDialog.FileName;
                    }
                    else
                    {
                        // Cancelling leaves the signed text in P_SignDocument but not on disk, and
                        // leaves P_HASH, P_TextQR and P_imgQR as they were.
                        return false;
                    }


                    // Hash and QR come after the save because both SDK calls read the file at
                    // Patchuser.
                    P_HASH = Get_Hash();



                    P_TextQR = Get_TxtQRCode();
                    // The image is drawn from P_TextQR even when it holds an error message instead
                    // of QR data.
                    P_imgQR = generateQRImage(P_TextQR);
                }
                else
                {
                    // The caption adds the error message from a second SignDocument call on the
                    // same file.
                    MessageBox.Show("XML Page Error Fatora empty  ! ", "Critical " + Signing.SignDocument(this.Patchuser.Trim(), certificateContent.Trim(), privateKey.Trim()).ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                return true;

            }
        }
        #endregion
        #region hash v1
        /// <summary>
        /// Returns the SDK's hash of the file at Patchuser, taking the QR validator's IsValid as
        /// the test. Otherwise it returns the hashing call's ErrorMessage, so the string alone
        /// cannot tell a hash from an error. The SDK reads the file once for the check and once for
        /// the hash.
        /// </summary>
        public string Get_Hash()
        {
            if (QR.GenerateEInvoiceQRCode(Patchuser.Trim()).IsValid)
            {
                return HASH.GenerateEInvoiceHashing(Patchuser.Trim()).ResultedValue;
            }
            else
            {
                return HASH.GenerateEInvoiceHashing(Patchuser.Trim()).ErrorMessage;
            }
        }
        #endregion
        #region qrcode
        /// <summary>
        /// Calls GenerateEInvoiceQRCode twice, once for IsValid and once for ResultedValue or
        /// ErrorMessage, so the file at Patchuser must not change between the calls. Like Get_Hash,
        /// it returns an error through the same string as a valid result.
        /// </summary>
        public string Get_TxtQRCode()
        {
            if (QR.GenerateEInvoiceQRCode(Patchuser.Trim()).IsValid)
            {
                return QR.GenerateEInvoiceQRCode(Patchuser.Trim()).ResultedValue;

            }
            else
            {
                return QR.GenerateEInvoiceQRCode(Patchuser.Trim()).ErrorMessage;
            }
        }
        #endregion

        /// <summary>
        /// Encodes the text at error-correction level Q, which lets a reader recover roughly a
        /// quarter of damaged modules. Each module is drawn as a 20-pixel square, so a 25-module
        /// symbol is 500 pixels across before any quiet zone. Longer text needs more modules and
        /// gives a larger bitmap. The caller owns the returned Bitmap.
        /// </summary>
        private Bitmap generateQRImage(string text)
        {
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q);
            QRCode qrCode = new QRCode(qrCodeData);
            Bitmap qrCodeImage = qrCode.GetGraphic(20);
            return qrCodeImage;
        }
    }
}
