/*
 * Builds one invoice XML document as a single string, XML02, by joining trimmed fragments from two
 * ini files under InvoiceConfig with values from an invoice header row, its line list, static
 * company settings and a buyer query. The main constructor does the whole build in order: header
 * and identifiers, previous-hash and QR attachments, supplier and customer parties, delivery,
 * payment means, document discounts, tax subtotals per VAT symbol, monetary totals, then invoice
 * lines. Xml_Save or Xml_Save_r writes XML02 to disk. The signing methods sign that file and
 * derive hash, QR text and bitmap, and Reporting_API_V2 submits a file through a form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

using RalteRex.DbClasses.linqC;
using System.Data;
using RalteRex.DbClasses.New_Classes;
using RalteRex.DbClasses.Zatca;
using RalteRex.SharedV;
using System.Drawing;

using QRCoder;

using FINA_ZatcaSDKIntegration.Helpers;

using RalteRex.Forms.Shared.Frm_StartUp_Data;

using System.Xml;
using System.Security;

using SDKNETFrameWorkLib.BLL;


namespace RalteRex
{
    /// <summary>
    /// Each instance holds the state of one invoice build. The main constructor fills dozens of
    /// fragment fields and XML02, and the save, sign and report methods then work from XML02 or
    /// from files on disk. Get_TaxSubtotal and Get_Descount write the same fragment fields and
    /// netTaxTotal, so calling them outside that constructor's sequence changes netTaxTotal and the
    /// tax-amount flag for this instance.
    /// </summary>
    public class Cls_Invo_Xml_H
    {
        /// <summary>
        /// Filled from Cls_T_Company.privet_Key at the start of each signing method and passed to
        /// the signer together with certificateContent. An empty value after trimming stops signing
        /// with a message and a false result.
        /// </summary>
        public string privateKey = "";

        public string certificateContent = "";
        /// <summary>
        /// Holds the path of the unsigned file handed to the signer, built as Path\name_inv_no.xml
        /// (or _r.xml). After a save through the dialog it is replaced by the chosen file name.
        /// </summary>
        public string Patchuser = "";
        /// <summary>
        /// P_SignDocument receives the signer's resulted text. P_HASH, P_TextQR and P_imgQR are
        /// then derived from the signed file once it has been written.
        /// </summary>
        public string P_SignDocument = "";
        public string P_HASH = "";
        public string P_TextQR = "";
        public Bitmap P_imgQR = default;
        /// <summary>
        /// Null until the main constructor assigns the finished document. Xml_Save and Xml_Save_r
        /// read XML02.Length first, so they need that constructor to have run.
        /// </summary>
        public string XML02 = null;

        public DataTable Buyer { get; set; }
        /// <summary>
        /// Set by Xml_Save and Xml_Save_r to the file they wrote. The signing methods set
        /// Inv_XML_Sign_Path to the signed file, which is the file hashed and turned into QR text.
        /// </summary>
        public string Inv_XML_Path { get; set; }
        public string Inv_XML_Sign_Path { get; set; }


        /// <summary>
        /// HASH produces the hash in Get_Hash. QR validates and produces the QR text in Get_Hash
        /// and Get_TxtQRCode. Signing signs a file in both signing methods. Each instance creates
        /// its own three objects.
        /// </summary>
        public SDKNETFrameWorkLib.BLL.HashingValidator HASH = new SDKNETFrameWorkLib.BLL.HashingValidator();
        public SDKNETFrameWorkLib.BLL.QRValidator QR = new SDKNETFrameWorkLib.BLL.QRValidator();
        public EInvoiceSigningLogic Signing = new EInvoiceSigningLogic();

        string version = "";
        string Invoice = "";
        string ProfileID = "";

        string cbcID = "";
        string sGUID = "";
        string UUID = "";
        string IssueDate = "";
        string IssueTime = "";
        string InvoiceTypeCode = "";
        string DocumentCurrencyCode = "";
        string TaxCurrencyCode = "";
        string AdditionalDocumentReference = "";
        string cbcID2 = "";
        string cbcUUID = "";
        string AdditionalDocumentReferenceDONE = "";
        string AdditionalDocumentReferenceStart = "";

        string PIH = "";
        string cacAttachmentSTART = "";
        string cacAttachmentDone = "";
        string PIHC = "";
        string base64Encoded = "";
        string cbcEmbeddedDocumentBinaryObjectmimeCodetextplain = "";
        string AdditionalDocumentReferenceDONE2 = "";
        string cacAdditionalDocumentReferenceQRSTART = "";

        string P_QR = "";

        string cacAttachment = "";
        string cbcEmbeddedDocumentBinaryObject = "";
        string cacAttachmentEND = "";
        string cacAdditionalDocumentReferenceEND = "";

        string cacSignature = "";
        string cbcID_cacSignature = "";
        string cbcSignatureMethod = "";
        string cacSignatureDONE = "";

        string cacAccountingSupplierParty = "";
        string cacParty = "";
        string cacPartyIdentification = "";
        string CRN = "";
        string cacPartyIdentificationDONE = "";
        string cacPostalAddress = "";
        string cbcStreetName = "";
        string cbcBuildingNumber = "";
        string cbcPlotIdentification = "";
        string cbcCitySubdivisionName = "";
        string cbcCityName = "";
        string cbcPostalZone = "";
        string cbcCountrySubentity = "";
        string cacCountry = "";
        string cbcIdentificationCode = "";
        string cacCountryDONE = "";
        string cacPostalAddressDONE = "";
        string cacPartyTaxScheme = "";
        string cbcCompanyID = "";
        string cacTaxScheme = "";
        string cbcIDVAT = "";
        string cacTaxSchemeDone = "";
        string cacPartyTaxSchemedonw = "";
        string cacPartyLegalEntity = "";
        string cbcRegistrationName = "";
        string cacPartyLegalEntityDone = "";
        string cacPartyDone = "";
        string cacAccountingSupplierPartyDone = "";
        /// <summary>
        /// These customer-party fields are initialised when the instance is created, so even the
        /// parameterless constructor opens and scans InvoiceConfig.ini once per item. A missing
        /// file makes construction fail after a message box. When the buyer query returns a row,
        /// the main constructor reassigns every one of them from the ini file and that row.
        /// </summary>
        string cacAccountingCustomerParty = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "68").Trim();
        string cacPartyNEWSTART = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "69").Trim();
        string cacPartyIdentificationNEWSTART = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "70").Trim();
        /// <summary>
        /// Fields of this shape wrap a fixed literal between an opening item and a closing item of
        /// the ini file. The constructor later uses the same layout, with buyer values in place of
        /// the literal.
        /// </summary>
        string schemeIDTIN = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "71").Trim() + "2345" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "72").Trim();
        string cacPartyIdentificationNEWSTARTSC = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "73").Trim();
        string cacPostalAddressNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "74").Trim();
        string cbcStreetNameNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "75").Trim() + "baaoun" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "76").Trim();
        string cbcAdditionalStreetName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "77").Trim() + "sdsd" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "78").Trim();
        string cbcBuildingNumbernew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "79").Trim() + "3353" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "80").Trim();
        string cbcPlotIdentificationnew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "81").Trim() + "3434" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "82").Trim();
        string cbcCitySubdivisionNamenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "83").Trim() + "fgff" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "84").Trim();
        string cbcCityNamenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "85").Trim() + "Dhurma" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "86").Trim();
        string cbcPostalZonenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "87").Trim() + "34534" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "88").Trim();
        string cbcCountrySubentityulhk = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "89").Trim() + "ulhk" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "90").Trim();
        string cacCountrynew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "91").Trim();
        string cbcIdentificationCodenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "92").Trim() + "SA" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "93").Trim();
        string cacCountrydonetow = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "94").Trim();
        string cacPostalAddressdonetow = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "95").Trim();
        string cacPartyTaxSchemenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "96").Trim();
        string cacTaxSchemenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "97").Trim();
        string cbcIDnew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "98").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "99").Trim();
        string cacTaxSchemedoneNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "100").Trim();
        string cacPartyTaxSchemeDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "101").Trim();
        string cacPartyLegalEntityDONENEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "102").Trim();
        string cbcRegistrationNameDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "103").Trim() + "sdsa" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "104").Trim();
        string cacPartyLegalEntityDONEMEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "105").Trim();
        string cacPartyNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "106").Trim();
        string cacAccountingCustomerPartyNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "107").Trim();

        string cacDelivery = "";
        string ActualDeliveryDate = "";
        string LatestDeliveryDate = "";
        string cacDeliveryDONE = "";

        string cacPaymentMeans = "";
        string cbcPaymentMeansCode = "";
        string cacPaymentMeansDONE = "";

        string cacAllowanceCharge = "";
        string cbcIDnewID = "";
        string cbcChargeIndicator = "";
        string cbcAllowanceChargeReason = "";
        string currencyID = "";
        string TaxCategory = "";
        string cacTaxSchemeNEWS = "";
        string schemeAgencyID = "";
        string cbcIDschemeAgencyID = "";
        string cacTaxSchemeSD = "";
        string cacTaxCategory = "";
        string cacAllowanceChargeDONE = "";
        string cacTaxTotal = "";
        string cacTaxSubtotal = "";
        string TaxableAmountcurrencyIDSAR = "";
        string TaxAmountcurrencyIDSAR = "";
        string cacTaxCategoryS = "";
        string cbcIDschemeAgencyID6schemeIDUNECE5305 = "";
        string cbcPercentS = "";
        string cacTaxSchemeS = "";
        string cbcIDschemeAgencyID6schemeIDUNECE5153 = "";
        string cacTaxSchemeSS = "";
        string cacTaxCategorySS = "";
        string cacTaxSubtotalS = "";
        string cacTaxTotalS = "";
        string cacTaxTotalN = "";
        string cacTaxTotalD = "";
        string cacLegalMonetaryTotal = "";
        string cacLegalMonetaryTotalDONE = "";
        string InvoiceDone = "";

        string cbcTaxAmountcurrencyIDSAR = "";
        string cbcPercent = "";
        string cbcTaxAmountcurrencyIDSARN = "";
        string cbcLineExtensionAmountcurrencyIDSAR = "";
        string cbcTaxExclusiveAmountcurrencyIDSAR = "";
        string cbcTaxInclusiveAmountcurrencyIDSAR = "";
        string cbcAllowanceTotalAmountcurrencyIDSAR = "";
        string cbcPrepaidAmountcurrencyIDSAR = "";
        string cbcPayableAmountcurrencyIDSAR = "";

        string cacInvoiceLine = "";
        string cbcIDNEWN = "";
        string cbcInvoicedQuantityunitCodePCE = "";
        string cbcLineExtensionAmountcurrencyIDSARNEW = "";
        string cacTaxTotalNEW = "";
        string cbcTaxAmountcurrencyIDSARNEW = "";
        string cbcRoundingAmountcurrencyIDSAR = "";
        string cacTaxTotalNEWD = "";
        string cacItem = "";
        string cbcName = "";
        string cacClassifiedTaxCategory = "";
        string cbcIDnews = "";
        string cbcPercentnew = "";
        string cacTaxSchemenewss = "";
        string cbcIDnewtag = "";
        string cacTaxSchemenewtag = "";
        string cacClassifiedTaxCategorynew = "";
        string cacItemnew = "";
        string cacPrice = "";
        string cbcPriceAmountcurrencyIDSAR = "";
        string cacAllowanceChargenew = "";
        string cbcChargeIndicatornew = "";
        string cbcAllowanceChargeReaso = "";
        string cbAmountcurrencyIDSAR = "";
        string cacAllowanceChargenews = "";
        string cacPricenew = "";
        string cacInvoiceLinenew = "";

        /// <summary>
        /// Receives the XML of every invoice line in turn and is appended at the end of XML02. It
        /// is not cleared, so its content belongs to the single build done by this instance.
        /// </summary>
        string fatora_line = "";

        // --------------------------------
        public string cbcTaxExemptionReasonCode = "";
        /// <summary>
        /// Both exemption fields are reset at the start of every Get_TaxSubtotal call and set for
        /// E, Z and O groups only. Afterwards they hold the values of the last group processed.
        /// </summary>
        public string cbcTaxExemptionReason = "";

        private DbClasses.linqC.User_DataDataContext dbInstance;

        /// <summary>
        /// Creates the data context on first access using SharedSV.BranchCS and returns the same
        /// instance on later accesses. Nothing here disposes it.
        /// </summary>
        private DbClasses.linqC.User_DataDataContext db
        {
            get
            {
                // Create the database instance if it doesn't exist
                if (dbInstance == null)
                {
                    dbInstance = new DbClasses.linqC.User_DataDataContext(SharedSV.BranchCS);

                }
                return dbInstance;
            }
        }

        List<Cls_Invo_Xml_D> v_Cls_Invo_Xml_D = new List<Cls_Invo_Xml_D>();

        /// <summary>
        /// Replaced at the start of the main constructor by the first row of StockCompanyList, or
        /// by null if the list is empty.
        /// </summary>
        DbClasses.linqC.T_Company _Company = new DbClasses.linqC.T_Company();

        /// <summary>
        /// Document totals built by the main constructor. They are zeroed before the line loop,
        /// increased by each line's values rounded to two places, then rounded and partly
        /// recomputed before the LegalMonetaryTotal elements are written.
        /// </summary>
        decimal P_Amount_AFterDesc_BeforTax = 0;
        decimal P_Amount_AFterDesc_AFterTax = 0;
        decimal P_Amount_BeforDesc_BeforTax = 0;
        decimal P_Amount_BeforDesc_AFterTax = 0;
        decimal P_Amount_PayableAmount = 0;
        /// <summary>
        /// Summed twice in the constructor. It is first summed across lines, then reset to zero and
        /// rebuilt from the rounded per-group sums that Get_TaxSubtotal adds. The rebuilt value
        /// goes into the document TaxTotal and into the tax-inclusive amount.
        /// </summary>
        decimal netTaxTotal = 0;
        public double PRISV = 0;

        /// <summary>
        /// Once set by Get_TaxSubtotal it stays true for the instance. The leading tax-amount
        /// element is therefore emitted with the first group processed and left out for later E, Z
        /// or O groups. An S group writes it whenever that group is present.
        /// </summary>
        bool is_cbcTaxAmountcurrencyIDSAR = false;

        /// <summary>
        /// Runs only the field initialisers, which still read InvoiceConfig.ini. XML02 stays null,
        /// so the save methods need the main constructor instead.
        /// </summary>
        public Cls_Invo_Xml_H()
        {
        }

        /// <summary>
        /// Concatenates items 1 to 66 of HeaderConfig.ini, each trimmed and followed by a new line.
        /// The result is placed after the first two items of InvoiceConfig.ini in XML02. Each item
        /// opens and scans the file again, so the file is read 66 times, and a missing item
        /// contributes just an empty line.
        /// </summary>
        static string Get_HeaderXml()
        {
            return GetSettingItem("InvoiceConfig/HeaderConfig.ini", "1").Trim() + Environment.NewLine +
         GetSettingItem("InvoiceConfig/HeaderConfig.ini", "2").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "3").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "4").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "5").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "6").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "7").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "8").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "9").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "10").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "11").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "12").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "13").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "14").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "15").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "16").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "17").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "18").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "19").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "20").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "21").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "22").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "23").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "24").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "25").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "26").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "27").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "28").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "29").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "30").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "31").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "32").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "33").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "34").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "35").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "36").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "37").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "38").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "39").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "40").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "41").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "42").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "43").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "44").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "45").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "46").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "47").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "48").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "49").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "50").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "51").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "52").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "53").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "54").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "55").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "56").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "57").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "58").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "59").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "60").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "61").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "62").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "63").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "64").Trim() + Environment.NewLine +
        GetSettingItem("InvoiceConfig/HeaderConfig.ini", "65").Trim() + Environment.NewLine + GetSettingItem("InvoiceConfig/HeaderConfig.ini", "66").Trim() + Environment.NewLine;
        }
        /// <summary>
        /// Builds XML02 from the invoice row data_this and its lines P_Cls_Invo_Xml_D.
        /// P_InvoiceTypeCode goes into InvoiceTypeCode, P_PIHC is hashed into the previous-hash
        /// attachment, and P_PaymentMeans becomes the payment code. Ref_Inv becomes the billing
        /// reference and v_InstructionNote the instruction note. The constructor writes back to
        /// data_this when Delevery_Date is null, and errors from the ini files or the database
        /// propagate out of it.
        /// </summary>
        public Cls_Invo_Xml_H(DbClasses.linqC.T_INVHED data_this, List<Cls_Invo_Xml_D> P_Cls_Invo_Xml_D, string P_InvoiceTypeCode,
               string P_PIHC, string P_TextQRbas64,
               string P_PaymentMeans, string P_Tax_Type, string P_Tax_Rate, string Ref_Inv,
               string v_InstructionNote)
        {

            // The first use of db here creates the branch data context that the rest of the
            // instance reuses.
            _Company = db.StockCompanyList().FirstOrDefault();
            string XMLHead = Get_HeaderXml();
            // Starts as S and is overwritten with each line's Vat_Types_Symbol before it is
            // written into that line's tax category.
            string Symbol_Quantit_Sale_Discount = "S";

            RalteRex.DbClasses.Zatca.Cls_URL Urlv1 = new DbClasses.Zatca.Cls_URL();

            version = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "1").Trim();
            Invoice = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "2").Trim();
            // ProfileID is fixed in code rather than read from the ini file.
            ProfileID = "<cbc:ProfileID>reporting:1.0</cbc:ProfileID>";
            cbcID = "<cbc:ID>" + data_this.InvNo + "</cbc:ID>";

            // A fresh GUID is generated on every build, so rebuilding the same invoice gives a
            // different cbc:UUID. Reporting_API_V2 later reads this value back from the saved
            // file.
            sGUID = Guid.NewGuid().ToString();
            UUID = "<cbc:UUID>" + sGUID + "</cbc:UUID>";

            // Only the date part of GDat is kept, formatted yyyy-MM-dd. The leading space in this
            // string and in IssueTime is removed by Trim when XML02 is assembled.
            IssueDate = " <cbc:IssueDate>" + Convert.ToDateTime(data_this.GDat).ToString("yyyy-MM-dd") + "</cbc:IssueDate>";


            // When DATE_CREATED cannot be converted, the current clock time is used instead. In
            // both cases the time is formatted HH:mm:ss as read and a literal Z is appended, for
            // example 14:05:09Z.
            try
            {
                IssueTime = " <cbc:IssueTime>" + Convert.ToDateTime(data_this.DATE_CREATED).ToString("HH:mm:ss") + "Z</cbc:IssueTime>";

            }
            catch
            {
                IssueTime = " <cbc:IssueTime>" + DateTime.Now.ToString("HH:mm:ss") + "Z</cbc:IssueTime>";
            }

            // Item 3 is adjusted by swapping one seven-digit literal for the other according to
            // Is_Percon_Inv, then the trimmed P_InvoiceTypeCode and the closing tag are appended.
            // If item 3 holds neither literal, Replace leaves it unchanged. With item 3 containing
            // 0100000 and Is_Percon_Inv true, the output contains 0200000.
            if (Local_Cls_Functions.Is_Percon_Inv)
            {
                InvoiceTypeCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "3").Trim().Replace("0100000", "0200000") + P_InvoiceTypeCode.Trim() + "</cbc:InvoiceTypeCode>";

            }
            else
            {
                InvoiceTypeCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "3").Trim().Replace("0200000", "0100000") + P_InvoiceTypeCode.Trim() + "</cbc:InvoiceTypeCode>";
            }

            DocumentCurrencyCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "4").Trim();
            TaxCurrencyCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "5").Trim();



            // Both branches below take the billing reference and instruction note straight from
            // Ref_Inv and v_InstructionNote, whatever the type code.
            string cacBillingReferenceSTR = "";
            string InstructionNoteSTR = "";


            if (P_InvoiceTypeCode.Trim() == "383" || P_InvoiceTypeCode.Trim() == "381")
            {
                cacBillingReferenceSTR = Ref_Inv;
                InstructionNoteSTR = v_InstructionNote;
            }
            else
            {
                cacBillingReferenceSTR = Ref_Inv;
                InstructionNoteSTR = v_InstructionNote;
            }

            // The BillingReference block is written for every invoice. With an empty Ref_Inv it
            // carries an empty cbc:ID.
            string cacBillingReferenceNE = "<cac:BillingReference>";
            string cacInvoiceDocumentReferenceNE = "<cac:InvoiceDocumentReference>";
            string idStr = "<cbc:ID>" + cacBillingReferenceSTR + "</cbc:ID>";
            string InvoiceDocumentReferenceEndSTR = "</cac:InvoiceDocumentReference>";
            string BillingReferenceEndSTR = "</cac:BillingReference>";

            AdditionalDocumentReference = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "6").Trim();
            cbcID2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "7").Trim();

            // This second UUID is the invoice's database id, not the GUID above. It sits inside an
            // AdditionalDocumentReference, so Reporting_API_V2, which scans only the root's direct
            // children, picks up the GUID.
            cbcUUID = "<cbc:UUID>" + data_this.InvHed_ID.ToString() + "</cbc:UUID>";

            AdditionalDocumentReferenceDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "9").Trim();
            // PIHC is the lowercase hex SHA-256 of P_PIHC's ASCII bytes, and base64Encoded encodes
            // that hex text again. The 32-byte digest gives 64 hex characters, which become 88
            // base64 characters. Encoding.ASCII turns characters outside ASCII in P_PIHC into
            // question marks before hashing.
            PIHC = Convert.ToString(ComputeHash(P_PIHC));
            base64Encoded = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(PIHC));

            AdditionalDocumentReferenceStart = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "10").Trim();
            PIH = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "11").Trim();

            cacAttachmentSTART = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "12").Trim();

            // The embedded object element is built from item 13, the base64 text and item 14, so
            // any attributes of the element come from the ini file.
            cbcEmbeddedDocumentBinaryObjectmimeCodetextplain = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "13").Trim() +
                base64Encoded +
                GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "14").Trim();

            cacAttachmentDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "15").Trim();
            AdditionalDocumentReferenceDONE2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "16").Trim();


            // The QR payload is rebuilt here from company name, tax number, creation time, total
            // and VAT. Whatever the caller passed in P_TextQRbas64 is replaced. The creation time
            // is read back as written, with its Z, as IssueTime writes it, on any time zone.
            TLVCls tLVCls = new TLVCls(Cls_T_Company.CopNam, Cls_T_Company.Tax_no,
                DateTime.Parse(Convert.ToDateTime(data_this.DATE_CREATED).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'"), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal),
                Convert.ToDouble(data_this.InvTotLocCur), Convert.ToDouble(data_this.InvAddTaxlLoc));

            P_TextQRbas64 = tLVCls.ToBase64();

            cacAdditionalDocumentReferenceQRSTART = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "17").Trim();
            P_QR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "18").Trim();
            cacAttachment = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "19").Trim();

            // The QR attachment wraps the rebuilt TLV base64, trimmed, between items 20 and 21.
            cbcEmbeddedDocumentBinaryObject = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "20").Trim() +
                P_TextQRbas64.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "21").Trim();

            cacAttachmentEND = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "22").Trim();
            cacAdditionalDocumentReferenceEND = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "23").Trim();

            // The signature block comes entirely from items 24 to 27. No value computed in this
            // constructor goes into it.
            cacSignature = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "24").Trim();
            cbcID_cacSignature = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "25").Trim();
            cbcSignatureMethod = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "26").Trim();

            cacSignatureDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "27").Trim();

            cacAccountingSupplierParty = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "28").Trim();
            cacParty = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "29").Trim();
            cacPartyIdentification = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "30").Trim();

            // The supplier registration number is trimmed from Cls_T_Company.Crn and wrapped by
            // items 31 and 32.
            CRN = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "31").Trim() + Cls_T_Company.Crn.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "32").Trim();

            //------------------------------
            if (data_this.Delevery_Date == null)
            {
                // A missing delivery date is set to today at midnight, going through a yyyy-MM-dd
                // string to drop the time. The change is made on data_this itself, so the caller's
                // object keeps it. It happens even when the delivery block is later left out.
                data_this.Delevery_Date = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd"));
            }

            cacPartyIdentificationDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "33").Trim();
            cacPostalAddress = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "34").Trim();

            // Street and city are both filled from Cls_T_Company.Adder and the postal zone from
            // Cls_T_Company.Symbl. These values are inserted as stored, without escaping.
            cbcStreetName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "35").Trim() + Cls_T_Company.Adder + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "36").Trim();
            cbcBuildingNumber = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "37").Trim() + Cls_T_Company.BuildingNumber + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "38").Trim();
            cbcPlotIdentification = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "39").Trim() + "8896" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "40").Trim();
            cbcCitySubdivisionName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "41").Trim() + "الرياض" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "42").Trim();
            cbcCityName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "43").Trim() + Cls_T_Company.Adder + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "44").Trim();
            cbcPostalZone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "45").Trim() + Cls_T_Company.Symbl + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "46").Trim();
            cbcCountrySubentity = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "47").Trim() + "Test" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "48").Trim();
            cacCountry = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "49").Trim();
            cbcIdentificationCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "50").Trim() + "SA" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "51").Trim();
            cacCountryDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "52").Trim();
            cacPostalAddressDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "53").Trim();
            cacPartyTaxScheme = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "54").Trim();
            cbcCompanyID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "55").Trim() + Cls_T_Company.Tax_no.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "56").Trim();
            cacTaxScheme = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "57").Trim();
            cbcIDVAT = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "58").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "59").Trim();
            cacTaxSchemeDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "60").Trim();
            cacPartyTaxSchemedonw = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "61").Trim();
            cacPartyLegalEntity = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "62").Trim();
            // SecurityElement.Escape turns &, <, >, quotes and apostrophes into entities, so a
            // company name such as A & B is written as A &amp; B.
            cbcRegistrationName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "63").Trim() + SecurityElement.Escape(Cls_T_Company.CopNam) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "64").Trim();
            cacPartyLegalEntityDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "65").Trim();
            cacPartyDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "66").Trim();
            cacAccountingSupplierPartyDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "67").Trim();

            DataTable dt_buyer = new DataTable();
            Cls_DBCon Cls_DBCon = new Cls_DBCon();
            string cacAccountingCustomerPartyX = "";
            // Looks up the customer account whose AccDef_No equals the invoice's CusVenNo. Only
            // the first returned row is read, and with no row the customer party becomes an empty
            // cac:Party element.
            dt_buyer = Cls_DBCon.Fill_DataTable(" select distinct t.* from T_AccDef t,T_INVHED h where t.AccDef_No = h.CusVenNo and h.InvHed_ID =" + Convert.ToString(data_this.InvHed_ID).Trim());


            cacAccountingCustomerParty = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "68").Trim();
            cacAccountingCustomerPartyNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "107").Trim();

            if (dt_buyer.Rows.Count > 0)
            {
                cacPartyNEWSTART = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "69").Trim();
                cacPartyIdentificationNEWSTART = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "70").Trim();
                // Convert.ToString turns a DBNull column into an empty string, so a buyer without
                // CR_no still gets the identification element, with no text inside.
                schemeIDTIN = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "71").Trim() + Convert.ToString(dt_buyer.Rows[0]["CR_no"]) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "72").Trim();
                cacPartyIdentificationNEWSTARTSC = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "73").Trim();
                cacPostalAddressNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "74").Trim();
                // The single Adders column fills street, additional street, city subdivision and
                // city. Building number, plot and postal zone take fixed literals.
                cbcStreetNameNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "75").Trim() + Convert.ToString(dt_buyer.Rows[0]["Adders"]) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "76").Trim();
                cbcAdditionalStreetName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "77").Trim() + Convert.ToString(dt_buyer.Rows[0]["Adders"]) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "78").Trim();
                cbcBuildingNumbernew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "79").Trim() + "9874" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "80").Trim();
                cbcPlotIdentificationnew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "81").Trim() + "9872" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "82").Trim();
                cbcCitySubdivisionNamenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "83").Trim() + Convert.ToString(dt_buyer.Rows[0]["Adders"]) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "84").Trim();
                cbcCityNamenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "85").Trim() + Convert.ToString(dt_buyer.Rows[0]["Adders"]) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "86").Trim();
                cbcPostalZonenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "87").Trim() + "34534" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "88").Trim();
                cbcCountrySubentityulhk = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "89").Trim() + "ulhk" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "90").Trim();
                cacCountrynew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "91").Trim();
                cbcIdentificationCodenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "92").Trim() + "SA" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "93").Trim();
                cacCountrydonetow = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "94").Trim();
                cacPostalAddressdonetow = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "95").Trim();
                cacPartyTaxSchemenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "96").Trim();
                cacTaxSchemenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "97").Trim();
                cbcIDnew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "98").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "99").Trim();
                cacTaxSchemedoneNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "100").Trim();
                cacPartyTaxSchemeDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "101").Trim();
                cacPartyLegalEntityDONENEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "102").Trim();
                // The buyer's Arb_Des is escaped the same way as the supplier name before it
                // becomes the registration name.
                cbcRegistrationNameDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "103").Trim() + SecurityElement.Escape(Convert.ToString(dt_buyer.Rows[0]["Arb_Des"])) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "104").Trim();
                cacPartyLegalEntityDONEMEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "105").Trim();
                cacPartyNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "106").Trim();

                // Joins the customer-party fragments, each trimmed, in a fixed order: opening
                // tags, identification, postal address, tax scheme, legal entity, then closing
                // tags. The whole block is appended to XML02 without a further Trim.
                cacAccountingCustomerPartyX = cacAccountingCustomerParty.Trim() + Environment.NewLine + cacPartyNEWSTART.Trim() + Environment.NewLine + cacPartyIdentificationNEWSTART.Trim() + Environment.NewLine + schemeIDTIN.Trim() + Environment.NewLine + cacPartyIdentificationNEWSTARTSC.Trim() + Environment.NewLine + cacPostalAddressNEW.Trim() + Environment.NewLine + cbcStreetNameNEW.Trim() + Environment.NewLine + cbcAdditionalStreetName.Trim() + Environment.NewLine + cbcBuildingNumbernew.Trim() + Environment.NewLine + cbcPlotIdentificationnew.Trim() + Environment.NewLine + cbcCitySubdivisionNamenew.Trim() + Environment.NewLine + cbcCityNamenew.Trim() + Environment.NewLine + cbcPostalZonenew.Trim() + Environment.NewLine + cbcCountrySubentityulhk.Trim() + Environment.NewLine + cacCountrynew.Trim() + Environment.NewLine + cbcIdentificationCodenew.Trim() + Environment.NewLine + cacCountrydonetow.Trim() + Environment.NewLine + cacPostalAddressdonetow.Trim() + Environment.NewLine + cacPartyTaxSchemenew.Trim() + Environment.NewLine + cacTaxSchemenew.Trim() + Environment.NewLine + cbcIDnew.Trim() + Environment.NewLine + cacTaxSchemedoneNEW.Trim() + Environment.NewLine + cacPartyTaxSchemeDONE.Trim() + Environment.NewLine + cacPartyLegalEntityDONENEW.Trim() + Environment.NewLine + cbcRegistrationNameDONE.Trim() + Environment.NewLine + cacPartyLegalEntityDONEMEW.Trim() + Environment.NewLine + cacPartyNEW.Trim() + Environment.NewLine + cacAccountingCustomerPartyNEW.Trim();

            }
            else
            {
                // With no buyer row the block is the opening item, an empty cac:Party and the
                // closing item.
                cacAccountingCustomerPartyX = cacAccountingCustomerParty.Trim() + Environment.NewLine + "<cac:Party />" + Environment.NewLine + cacAccountingCustomerPartyNEW.Trim();
            }
            // When Is_Percon_Inv is true the delivery block is empty and XML02 gets a blank line
            // in its place. Otherwise both the actual and the latest delivery date use
            // Delevery_Date, which was defaulted above.
            string cacDeliveryS = "";
            if (Local_Cls_Functions.Is_Percon_Inv)
            {
                cacDeliveryS = "";
            }
            else
            {
                cacDelivery = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "108").Trim();
                ActualDeliveryDate = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "109").Trim() + Convert.ToDateTime(data_this.Delevery_Date).ToString("yyyy-MM-dd") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "110").Trim();
                LatestDeliveryDate = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "111").Trim() + Convert.ToDateTime(data_this.Delevery_Date).ToString("yyyy-MM-dd") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "112").Trim();
                cacDeliveryDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "113").Trim();

                cacDeliveryS = cacDelivery.Trim() + Environment.NewLine
                      + ActualDeliveryDate.Trim() + Environment.NewLine
                      + LatestDeliveryDate.Trim() + Environment.NewLine
                      + cacDeliveryDONE.Trim();

            }

            cacPaymentMeans = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "114").Trim();
            cbcPaymentMeansCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "115").Trim() + P_PaymentMeans.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "116").Trim();

            // The instruction note is escaped and written for every invoice, so an empty note
            // yields an empty cbc:InstructionNote element.
            string InstructionNoteX = "<cbc:InstructionNote>" + SecurityElement.Escape(InstructionNoteSTR) + "</cbc:InstructionNote>";

            cacPaymentMeansDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "117").Trim();

            // Reset before the line loop, since the field belongs to the instance rather than to
            // this call.
            netTaxTotal = 0;

            decimal TotalDescount = 0;
            decimal RoundingAmountcurrencyIDSAR = 0;
            string cacAllowanceChargeX = "";


            // Lines are split into four groups by exact, case-sensitive Vat_Types_Symbol values S,
            // E, Z and O. A line with any other symbol still appears in the invoice lines and in
            // the document totals. It is in no discount block and no tax subtotal.
            List<Cls_Invo_Xml_D> listItems_S = new List<Cls_Invo_Xml_D>();
            List<Cls_Invo_Xml_D> listItems_S1 = new List<Cls_Invo_Xml_D>();
            List<Cls_Invo_Xml_D> listItems_S2 = new List<Cls_Invo_Xml_D>();
            List<Cls_Invo_Xml_D> listItems_S3 = new List<Cls_Invo_Xml_D>();

            listItems_S = P_Cls_Invo_Xml_D.Where(p => p.Vat_Types_Symbol == "S").ToList();
            listItems_S1 = P_Cls_Invo_Xml_D.Where(p => p.Vat_Types_Symbol == "E").ToList();
            listItems_S2 = P_Cls_Invo_Xml_D.Where(p => p.Vat_Types_Symbol == "Z").ToList();
            listItems_S3 = P_Cls_Invo_Xml_D.Where(p => p.Vat_Types_Symbol == "O").ToList();

            decimal SUM_Total_Pound_Descount = 0;

            // Convert.ToString gives an empty string for a null InvDisValLocCur, so null or zero
            // means no header discount. In that case the total is the sum of the line discounts,
            // each rounded to two places (3.50 and 1.25 give 4.75), skipping lines with an empty
            // name. Otherwise the header value is used as is.
            if (System.Convert.ToString(data_this.InvDisValLocCur) == "" || data_this.InvDisValLocCur == 0)
            {
                foreach (Cls_Invo_Xml_D item1 in P_Cls_Invo_Xml_D)
                {
                    if (item1.Item_name.Trim() != string.Empty)
                    {
                        SUM_Total_Pound_Descount += Local_Cls_Functions.RoundToDecimalplaces(item1.Total_Pound_Descount, 2);

                    }
                }
            }
            else
            {
                SUM_Total_Pound_Descount = Convert.ToDecimal(data_this.InvDisValLocCur);
            }



            // Document-level AllowanceCharge blocks are written only when that total is above
            // zero. There is one block for each non-empty group, in the order S, E, Z, O, each
            // prefixed with a space. Get_Descount sums each block's amount from that group's line
            // discounts, even when the header discount was chosen above.
            if (SUM_Total_Pound_Descount > 0)
            {  // خصم/رسم على مستوى الفاتورة
                cacAllowanceChargeX = "";

                if (listItems_S.Count > 0)
                {

                    cacAllowanceChargeX = cacAllowanceChargeX + " " + Get_Descount(listItems_S);
                }

                if (listItems_S1.Count > 0)
                {

                    cacAllowanceChargeX = cacAllowanceChargeX + " " + Get_Descount(listItems_S1);
                }

                if (listItems_S2.Count > 0)
                {

                    cacAllowanceChargeX = cacAllowanceChargeX + " " + Get_Descount(listItems_S2);
                }


                if (listItems_S3.Count > 0)
                {

                    cacAllowanceChargeX = cacAllowanceChargeX + " " + Get_Descount(listItems_S3);
                }
            }
            else
            {
                cacAllowanceChargeX = "";
            }

            // Zeroed here so the sums below start from the current invoice's lines only.
            P_Amount_AFterDesc_BeforTax = 0;
            P_Amount_AFterDesc_AFterTax = 0;
            P_Amount_BeforDesc_BeforTax = 0;
            P_Amount_BeforDesc_AFterTax = 0;
            P_Amount_PayableAmount = 0;

            foreach (Cls_Invo_Xml_D item in P_Cls_Invo_Xml_D)
            {
                // A line with an empty name produces no invoice line and adds nothing to any
                // total.
                if (item.Item_name.Trim() != string.Empty)
                {
                    cacInvoiceLine = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "176").Trim();
                    cbcIDNEWN = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "177").Trim() + item.Item_no + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "178").Trim();
                    // Quantity is written with a 0.00 format, so 3 becomes 3.00.
                    cbcInvoicedQuantityunitCodePCE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "179").Trim() + item.Quantity.ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "180").Trim();

                    cbcLineExtensionAmountcurrencyIDSARNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "181").Trim() + Local_Cls_Functions.RoundToDecimalplaces(item.Amount_BeforDesc_BeforTax, 2).ToString() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "182").Trim();

                    cacTaxTotalNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "183").Trim();

                    // When the line has a discount and Desc_After_Tax is false, tax and the
                    // rounding amount are computed from the pre-discount amount; a null
                    // Desc_After_Tax converts to false. For example, 100.00 at Tax_Rate 15 gives
                    // 15.00 and 115.00. Otherwise the line's own Tax_Amount and Taxable_Amount are
                    // used, rounded to two places.
                    if (item.Total_Pound_Descount > 0 && !System.Convert.ToBoolean(data_this.Desc_After_Tax))
                    {
                        cbcTaxAmountcurrencyIDSARNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "184").Trim() + Local_Cls_Functions.RoundToDecimalplaces(item.Amount_BeforDesc_BeforTax * (item.Tax_Rate / 100), 2).ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "185").Trim();
                        cbcRoundingAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "186").Trim() + Local_Cls_Functions.RoundToDecimalplaces(item.Amount_BeforDesc_BeforTax * (1 + item.Tax_Rate / 100), 2).ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "187").Trim();
                    }
                    else
                    {
                        cbcTaxAmountcurrencyIDSARNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "184").Trim() + Local_Cls_Functions.RoundToDecimalplaces(item.Tax_Amount, 2).ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "185").Trim();
                        cbcRoundingAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "186").Trim() + Local_Cls_Functions.RoundToDecimalplaces(item.Taxable_Amount, 2).ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "187").Trim();
                    }

                    cacTaxTotalNEWD = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "188").Trim();
                    cacItem = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "189").Trim();
                    cbcName = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "190").Trim() + SecurityElement.Escape(item.Item_name) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "191").Trim();
                    cacClassifiedTaxCategory = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "192").Trim();

                    // The line's VAT symbol and its Tax_Rate with two decimals form the classified
                    // tax category, so 15 is written as 15.00.
                    Symbol_Quantit_Sale_Discount = item.Vat_Types_Symbol;
                    cbcIDnews = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "193").Trim() + Symbol_Quantit_Sale_Discount + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "194").Trim();
                    cbcPercentnew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "195").Trim() + item.Tax_Rate.ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "196").Trim();

                    cacTaxSchemenewss = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "197").Trim();
                    cbcIDnewtag = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "198").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "199").Trim();
                    cacTaxSchemenewtag = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "200").Trim();
                    cacClassifiedTaxCategorynew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "201").Trim();
                    cacItemnew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "202").Trim();
                    cacPrice = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "203").Trim();
                    // Unit_Price is written with its default ToString, not rounded to two places
                    // like the amounts.
                    cbcPriceAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "204").Trim() + item.Unit_Price.ToString() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "205").Trim();
                    cacPricenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "214").Trim();
                    cacInvoiceLinenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "215").Trim();

                    netTaxTotal = netTaxTotal + item.Tax_Amount;


                    // This running sum of rounded line taxes feeds only the inclusive-amount
                    // branch without Desc_After_Tax below.
                    RoundingAmountcurrencyIDSAR = RoundingAmountcurrencyIDSAR + Local_Cls_Functions.RoundToDecimalplaces(item.Tax_Amount, 2);

                    // Each line value is rounded to two places before it is added.
                    // LineExtensionAmount in the totals therefore equals the sum of the line
                    // amounts as printed. P_Amount_PayableAmount is the one sum taken without
                    // rounding.
                    P_Amount_AFterDesc_BeforTax = P_Amount_AFterDesc_BeforTax + Local_Cls_Functions.RoundToDecimalplaces(item.Amount_AFterDesc_BeforTax, 2);
                    P_Amount_AFterDesc_AFterTax = P_Amount_AFterDesc_AFterTax + Local_Cls_Functions.RoundToDecimalplaces(item.Taxable_Amount, 2);

                    P_Amount_BeforDesc_BeforTax = P_Amount_BeforDesc_BeforTax + Local_Cls_Functions.RoundToDecimalplaces(item.Amount_BeforDesc_BeforTax, 2);
                    P_Amount_BeforDesc_AFterTax = P_Amount_BeforDesc_AFterTax + Local_Cls_Functions.RoundToDecimalplaces(item.Amount_BeforDesc_AFterTax, 2);
                    P_Amount_PayableAmount = P_Amount_PayableAmount + item.Amount_AFterDesc_AFterTax;


                    String newcacAllowanceChargenew = "";
                    // A line carries its own AllowanceCharge only when it has a discount and the
                    // header has no discount value. With a header discount, the discount shows
                    // only at document level.
                    if (item.Total_Pound_Descount > 0 && (System.Convert.ToString(data_this.InvDisValLocCur) == "" || data_this.InvDisValLocCur == 0))
                    {
                        cacAllowanceChargenew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "206").Trim();
                        cbcChargeIndicatornew = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "207").Trim() + "false" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "208").Trim();
                        cbcAllowanceChargeReaso = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "209").Trim() + "discount" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "210").Trim();
                        cbAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "211").Trim() + Local_Cls_Functions.RoundToDecimalplaces(item.Total_Pound_Descount, 2).ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "212").Trim();
                        cacAllowanceChargenews = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "213").Trim();

                        newcacAllowanceChargenew = cacAllowanceChargenew.Trim() + Environment.NewLine
                            + cbcChargeIndicatornew.Trim() + Environment.NewLine
                            + cbcAllowanceChargeReaso.Trim() + Environment.NewLine
                            + cbAmountcurrencyIDSAR.Trim() + Environment.NewLine
                            + cacAllowanceChargenews.Trim();
                    }
                    else
                    {
                        newcacAllowanceChargenew = "";
                    }


                    // TotalDescount follows the same rule as the sum before the loop. Either the
                    // rounded line discounts accumulate, or the header discount is taken on each
                    // pass.
                    if (System.Convert.ToString(data_this.InvDisValLocCur) == "" || data_this.InvDisValLocCur == 0)
                    {
                        if (item.Item_name.Trim() != string.Empty)
                        {
                            TotalDescount = TotalDescount + Local_Cls_Functions.RoundToDecimalplaces(item.Total_Pound_Descount, 2);

                        }
                    }
                    else
                    {
                        TotalDescount = Convert.ToDecimal(data_this.InvDisValLocCur);
                    }


                    // The line is appended in a fixed element order. When the line has no
                    // allowance, an empty line stands where it would go, inside the price element.
                    fatora_line = fatora_line + cacInvoiceLine.Trim() + Environment.NewLine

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
                     + newcacAllowanceChargenew + Environment.NewLine
                     + cacPricenew.Trim() + Environment.NewLine
                     + cacInvoiceLinenew.Trim() + Environment.NewLine;


                }
            }



            string cacTaxTotalX = "";
            string cacTaxTotalC = "";

            // The tax subtotals are built in the fixed order S, E, Z, O. Each Get_TaxSubtotal call
            // adds its group's rounded tax to netTaxTotal, and the order decides through
            // is_cbcTaxAmountcurrencyIDSAR which group carries the leading tax-amount element.
            // With only E and Z groups, the E call emits that element with E's own tax sum and the
            // Z call emits none.
            netTaxTotal = 0;
            cacTaxTotal = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "138").Trim();
            cacTaxTotalC = cacTaxTotal + Environment.NewLine;

            if (listItems_S.Count > 0)
            {
                cacTaxTotalC = cacTaxTotalC + " " + Get_TaxSubtotal(listItems_S);
            }

            if (listItems_S1.Count > 0)
            {

                cacTaxTotalC = cacTaxTotalC + " " + Get_TaxSubtotal(listItems_S1);
            }

            if (listItems_S2.Count > 0)
            {

                cacTaxTotalC = cacTaxTotalC + " " + Get_TaxSubtotal(listItems_S2);
            }


            if (listItems_S3.Count > 0)
            {

                cacTaxTotalC = cacTaxTotalC + " " + Get_TaxSubtotal(listItems_S3);
            }

            cacTaxTotalS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "157").Trim();
            // Item 157 closes this TaxTotal after all the subtotal blocks.
            cacTaxTotalC = cacTaxTotalC + " " + cacTaxTotalS + Environment.NewLine;



            cacTaxTotalX = cacTaxTotalC;


            P_Amount_AFterDesc_BeforTax = Local_Cls_Functions.RoundToDecimalplaces(P_Amount_AFterDesc_BeforTax, 2);
            P_Amount_BeforDesc_BeforTax = Local_Cls_Functions.RoundToDecimalplaces(P_Amount_BeforDesc_BeforTax, 2);
            P_Amount_BeforDesc_AFterTax = Local_Cls_Functions.RoundToDecimalplaces(P_Amount_BeforDesc_AFterTax, 2);

            netTaxTotal = Local_Cls_Functions.RoundToDecimalplaces(netTaxTotal, 2);

            TotalDescount = Local_Cls_Functions.RoundToDecimalplaces(TotalDescount, 2);
            currencyID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "125").Trim() + TotalDescount.ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "126").Trim();

            // The tax-exclusive amount is the pre-discount total minus the rounded discount total,
            // so 200.00 less 20.00 gives 180.00.
            P_Amount_AFterDesc_BeforTax = P_Amount_BeforDesc_BeforTax - TotalDescount;

            if (System.Convert.ToBoolean(data_this.Desc_After_Tax))
            {
                P_Amount_AFterDesc_AFterTax = Local_Cls_Functions.RoundToDecimalplaces(P_Amount_AFterDesc_AFterTax - TotalDescount, 2);
            }
            else
            {
                P_Amount_AFterDesc_AFterTax = Local_Cls_Functions.RoundToDecimalplaces(P_Amount_AFterDesc_BeforTax + RoundingAmountcurrencyIDSAR, 2);
            }

            string cbcPayableRoundingAmountX = "";
            // The tax-inclusive amount written below is this sum of the tax-exclusive amount and
            // the group tax total. For example, 180.00 plus 27.00 gives 207.00.
            P_Amount_AFterDesc_AFterTax = P_Amount_AFterDesc_BeforTax + netTaxTotal;


            cacTaxTotalN = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "158").Trim();
            // This first TaxTotal carries netTaxTotal alone, without subtotals. The second one,
            // cacTaxTotalX, carries the subtotals.
            cbcTaxAmountcurrencyIDSARN = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "159").Trim() + Convert.ToString(Local_Cls_Functions.RoundToDecimalplaces(netTaxTotal, 2)).Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "160").Trim();
            cacTaxTotalD = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "161").Trim();

            cacLegalMonetaryTotal = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "162").Trim();
            cbcLineExtensionAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "163").Trim() + P_Amount_BeforDesc_BeforTax.ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "164").Trim();
            cbcTaxExclusiveAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "165").Trim() + P_Amount_AFterDesc_BeforTax.ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "166").Trim();
            cbcTaxInclusiveAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "167").Trim() + P_Amount_AFterDesc_AFterTax.ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "168").Trim();

            cbcAllowanceTotalAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "169").Trim() + TotalDescount.ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "170").Trim();
            // The prepaid amount is written as 0.00 for every invoice.
            cbcPrepaidAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "171").Trim() + Convert.ToDecimal(0).ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "172").Trim();

            // The stored invoice total, rounded to two places, is compared with the computed
            // inclusive amount, and the difference becomes a PayableRoundingAmount element. 207.01
            // against 207.00 gives 0.01, and 206.99 gives -0.01. When the two match, the element
            // is left out and a blank line remains.
            decimal payableDifference = Local_Cls_Functions.RoundToDecimalplaces(System.Convert.ToDecimal(data_this.InvTotLocCur), 2) - P_Amount_AFterDesc_AFterTax;

            if (payableDifference > 0)
            {
                cbcPayableRoundingAmountX = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "221").Trim() + Local_Cls_Functions.RoundToDecimalplaces(payableDifference, 2).ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "222").Trim();
            }
            else if (payableDifference < 0)
            {
                cbcPayableRoundingAmountX = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "221").Trim() + Local_Cls_Functions.RoundToDecimalplaces(payableDifference, 2).ToString() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "222").Trim();
            }

            // PayableAmount is the stored InvTotLocCur rounded to two places, not a computed
            // figure, so the rounding element above carries any gap between the two.
            cbcPayableAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "173").Trim() + Local_Cls_Functions.RoundToDecimalplaces(System.Convert.ToDecimal(data_this.InvTotLocCur), 2).ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "174").Trim();
            cacLegalMonetaryTotalDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "175").Trim();

            InvoiceDone = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "216").Trim();

            // Sections are joined in a fixed document order, with the invoice lines after
            // LegalMonetaryTotal and item 216 closing the document. Most fragments are trimmed
            // here, which removes leading spaces such as the one in IssueDate. The pre-joined
            // blocks for customer, delivery, allowances and tax totals are added as built.
            XML02 = version.Trim() + Environment.NewLine
                   + Invoice.Trim() + Environment.NewLine
                   + XMLHead.Trim() + Environment.NewLine
                   + ProfileID.Trim() + Environment.NewLine
                   + cbcID.Trim() + Environment.NewLine
                   + UUID.Trim() + Environment.NewLine
                   + IssueDate.Trim() + Environment.NewLine
                   + IssueTime.Trim() + Environment.NewLine
                   + InvoiceTypeCode.Trim() + Environment.NewLine
                   + DocumentCurrencyCode.Trim() + Environment.NewLine
                   + TaxCurrencyCode.Trim() + Environment.NewLine
                   + cacBillingReferenceNE.Trim() + Environment.NewLine
                   + cacInvoiceDocumentReferenceNE.Trim() + Environment.NewLine
                   + idStr.Trim() + Environment.NewLine
                   + InvoiceDocumentReferenceEndSTR.Trim() + Environment.NewLine
                   + BillingReferenceEndSTR.Trim() + Environment.NewLine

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
                   + cacAccountingCustomerPartyX + Environment.NewLine
                   + cacDeliveryS + Environment.NewLine

                   + cacPaymentMeans.Trim() + Environment.NewLine
                   + cbcPaymentMeansCode.Trim() + Environment.NewLine
                   + InstructionNoteX.Trim() + Environment.NewLine
                   + cacPaymentMeansDONE.Trim() + Environment.NewLine
                   + cacAllowanceChargeX + Environment.NewLine

                   + cacTaxTotalN.Trim() + Environment.NewLine
                   + cbcTaxAmountcurrencyIDSARN.Trim() + Environment.NewLine
                   + cacTaxTotalD.Trim() + Environment.NewLine

                   + cacTaxTotalX + Environment.NewLine
                   + cacLegalMonetaryTotal.Trim() + Environment.NewLine
                   + cbcLineExtensionAmountcurrencyIDSAR.Trim() + Environment.NewLine
                   + cbcTaxExclusiveAmountcurrencyIDSAR.Trim() + Environment.NewLine
                   + cbcTaxInclusiveAmountcurrencyIDSAR.Trim() + Environment.NewLine
                   + cbcAllowanceTotalAmountcurrencyIDSAR.Trim() + Environment.NewLine
                   + cbcPrepaidAmountcurrencyIDSAR.Trim() + Environment.NewLine
                   + cbcPayableRoundingAmountX + Environment.NewLine
                   + cbcPayableAmountcurrencyIDSAR.Trim() + Environment.NewLine
                   + cacLegalMonetaryTotalDONE.Trim() + Environment.NewLine
                   + fatora_line
                   + InvoiceDone.Trim();

        }

        /// <summary>
        /// Returns one TaxSubtotal block for a single VAT group and adds the group's rounded tax to
        /// netTaxTotal. The list must hold at least one line, since its first entry supplies the
        /// category symbol and Tax_Rate for the whole group. The locals below share names with the
        /// instance totals and hide them, so the constructor's totals are not touched here.
        /// </summary>
        public string Get_TaxSubtotal(List<Cls_Invo_Xml_D> P_Cls_Invo_Xml_D)
        {
            string cacTaxSC = "";


            decimal subTaxTotal = 0;
            decimal P_Amount_AFterDesc_BeforTax = 0;
            decimal AlAllow_Pound_Descount = 0;
            decimal P_Amount_BeforDesc_BeforTax = 0;

            foreach (Cls_Invo_Xml_D item in P_Cls_Invo_Xml_D)
            {
                if (item.Item_name.Trim() != string.Empty)
                {
                    subTaxTotal = subTaxTotal + Local_Cls_Functions.RoundToDecimalplaces(item.Tax_Amount, 2);
                    P_Amount_AFterDesc_BeforTax = P_Amount_AFterDesc_BeforTax + Local_Cls_Functions.RoundToDecimalplaces(item.Amount_AFterDesc_BeforTax, 2);
                    P_Amount_BeforDesc_BeforTax = P_Amount_BeforDesc_BeforTax + Local_Cls_Functions.RoundToDecimalplaces(item.Amount_BeforDesc_BeforTax, 2);

                    AlAllow_Pound_Descount = AlAllow_Pound_Descount + item.Total_Pound_Descount;
                }
            }

            // With any discount in the group, the taxable amount is recomputed as the pre-discount
            // sum less the rounded discount sum. For example, 100.00 and 50.00 with discounts 5.00
            // and 0 give 145.00. Without a discount it stays the sum of the rounded after-discount
            // amounts.
            if (AlAllow_Pound_Descount > 0)
            {
                P_Amount_AFterDesc_BeforTax = Local_Cls_Functions.RoundToDecimalplaces(P_Amount_BeforDesc_BeforTax - Local_Cls_Functions.RoundToDecimalplaces(AlAllow_Pound_Descount, 2), 2);
            }

            subTaxTotal = Local_Cls_Functions.RoundToDecimalplaces(subTaxTotal, 2);
            netTaxTotal = netTaxTotal + subTaxTotal;

            cbcTaxExemptionReasonCode = "";
            cbcTaxExemptionReason = "";

            // E, Z and O groups get a fixed exemption code and text and clear the tax-amount
            // prefix. Any other symbol writes the tax-amount element and sets the flag.
            if (P_Cls_Invo_Xml_D[0].Vat_Types_Symbol == "E")
            {
                cbcTaxExemptionReasonCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "217").Trim() + "VATEX-SA-29-7" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "218").Trim();
                cbcTaxExemptionReason = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "219").Trim() + "no Tax" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "220").Trim();
                cbcTaxAmountcurrencyIDSAR = "";
            }
            else if (P_Cls_Invo_Xml_D[0].Vat_Types_Symbol == "Z")
            {
                cbcTaxExemptionReasonCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "217").Trim() + "VATEX-SA-35" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "218").Trim();
                cbcTaxExemptionReason = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "219").Trim() + "no Tax" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "220").Trim();
                cbcTaxAmountcurrencyIDSAR = "";
            }
            else if (P_Cls_Invo_Xml_D[0].Vat_Types_Symbol == "O")
            {
                cbcTaxExemptionReasonCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "217").Trim() + "VATEX-SA-OOS" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "218").Trim();
                cbcTaxExemptionReason = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "219").Trim() + "VAT Exemption - Saudi Arabia - Out Of Scope" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "220").Trim();
                cbcTaxAmountcurrencyIDSAR = "";
            }
            else
            {
                cbcTaxAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "139").Trim() + Convert.ToString(subTaxTotal).Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "140").Trim();
                is_cbcTaxAmountcurrencyIDSAR = true;
            }

            // If no group has written the tax-amount element yet, this group writes it with its
            // own subTaxTotal. The element therefore appears once, with the first group processed.
            if (!is_cbcTaxAmountcurrencyIDSAR && cbcTaxAmountcurrencyIDSAR.Length == 0)
            {
                cbcTaxAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "139").Trim() + Convert.ToString(subTaxTotal).Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "140").Trim();
                is_cbcTaxAmountcurrencyIDSAR = true;
            }

            cacTaxSubtotal = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "141").Trim();
            // Amounts here use Convert.ToString rather than a 0.00 format, so they keep whatever
            // decimal places the rounded values carry.
            TaxableAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "142").Trim() + Convert.ToString(P_Amount_AFterDesc_BeforTax).Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "143").Trim();
            TaxAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "144").Trim() + Convert.ToString(subTaxTotal).Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "145").Trim();
            cacTaxCategoryS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "146").Trim();
            // Category ID and percent come from the first line only, so every line in the group is
            // reported under that line's symbol and rate.
            cbcIDschemeAgencyID6schemeIDUNECE5305 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "147").Trim() + P_Cls_Invo_Xml_D[0].Vat_Types_Symbol + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "148").Trim();
            cbcPercentS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "149").Trim() + P_Cls_Invo_Xml_D[0].Tax_Rate.ToString() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "150").Trim();
            cacTaxSchemeS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "151").Trim();
            cbcIDschemeAgencyID6schemeIDUNECE5153 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "152").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "153").Trim();
            cacTaxSchemeSS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "154").Trim();
            cacTaxCategorySS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "155").Trim();
            cacTaxSubtotalS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "156").Trim();

            // The exemption lines are empty for groups other than E, Z and O, which leaves blank
            // lines inside the category element.
            cacTaxSC = cbcTaxAmountcurrencyIDSAR + Environment.NewLine
             + cacTaxSubtotal.Trim() + Environment.NewLine
             + TaxableAmountcurrencyIDSAR.Trim() + Environment.NewLine
             + TaxAmountcurrencyIDSAR.Trim() + Environment.NewLine

             + cacTaxCategoryS.Trim() + Environment.NewLine
             + cbcIDschemeAgencyID6schemeIDUNECE5305.Trim() + Environment.NewLine
             + cbcPercentS.Trim() + Environment.NewLine
             + cbcTaxExemptionReasonCode + Environment.NewLine
             + cbcTaxExemptionReason + Environment.NewLine
             + cacTaxSchemeS.Trim() + Environment.NewLine
             + cbcIDschemeAgencyID6schemeIDUNECE5153.Trim() + Environment.NewLine
             + cacTaxSchemeSS.Trim() + Environment.NewLine
             + cacTaxCategorySS.Trim() + Environment.NewLine
             + cacTaxSubtotalS.Trim() + Environment.NewLine;

            return cacTaxSC;
        }

        /// <summary>
        /// Returns one document-level AllowanceCharge block for a VAT group. The list must not be
        /// empty, because its first line supplies the category and rate. Discounts of lines with a
        /// name are summed unrounded and rounded once for output. Every block gets cbc:ID 1,
        /// ChargeIndicator false and the reason discount, and each call overwrites the shared
        /// fragment fields.
        /// </summary>
        public string Get_Descount(List<Cls_Invo_Xml_D> P_Cls_Invo_Xml_D)
        {
            string cacAllowanceChargeX = "";
            decimal AlAllow_Pound_Descount = 0;

            foreach (Cls_Invo_Xml_D item in P_Cls_Invo_Xml_D)
            {
                if (item.Item_name.Trim() != string.Empty)
                {
                    AlAllow_Pound_Descount = AlAllow_Pound_Descount + item.Total_Pound_Descount;
                }
            }

            cacAllowanceCharge = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "118").Trim();
            cbcIDnewID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "119").Trim() + "1" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "120").Trim();
            cbcChargeIndicator = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "121").Trim() + "false" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "122").Trim();
            cbcAllowanceChargeReason = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "123").Trim() + "discount" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "124").Trim();
            // Rounded as the line totals elsewhere, through Local_Cls_Functions.RoundToDecimalplaces.
            currencyID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "125").Trim() + Convert.ToString(Local_Cls_Functions.RoundToDecimalplaces(AlAllow_Pound_Descount, 2)) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "126").Trim();
            TaxCategory = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "127").Trim();
            schemeAgencyID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "128").Trim() + P_Cls_Invo_Xml_D[0].Vat_Types_Symbol + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "129").Trim();
            cbcPercent = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "130").Trim() + P_Cls_Invo_Xml_D[0].Tax_Rate.ToString() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "131").Trim();
            cacTaxSchemeNEWS = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "132").Trim();
            cbcIDschemeAgencyID = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "133").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "134").Trim();
            cacTaxSchemeSD = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "135").Trim();
            cacTaxCategory = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "136").Trim();
            cacAllowanceChargeDONE = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "137").Trim();


            cacAllowanceChargeX = cacAllowanceCharge.Trim() + Environment.NewLine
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
            + cacAllowanceChargeDONE.Trim();

            return cacAllowanceChargeX;

        }

        /// <summary>
        /// Returns the text after Identifier= on a line of the given file, matched
        /// case-insensitively at the start of the line. When several lines match, the last one
        /// wins, and with none the result is empty. The relative path is resolved against the
        /// process's current directory, and the file is reopened on every call.
        /// </summary>
        public static string GetSettingItem(string File, string Identifier)
        {
            try
            {
                using (StreamReader sReader = new StreamReader(File))
                {
                    string value = "";

                    while (sReader.Peek() != -1)
                    {
                        string row = sReader.ReadLine();

                        // The = is part of the match, so identifier 1 matches 1= but not 10=.
                        if (row.ToLower().StartsWith(Identifier.ToLower() + "="))
                        {
                            value = row.Substring((Identifier.Length + 2));
                        }
                    }

                    return value;
                }
            }
            catch (Exception ex)
            {
                // When the file can't be opened, a message box is shown and the error is thrown
                // on to the caller.
                MessageBox.Show(ex.Message, "Critical", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                throw;
            }
        }




        /// <summary>
        /// Hashes the ASCII bytes of source with SHA-256 and returns the 32 digest bytes as 64
        /// lowercase hex characters, typed as object, so callers convert it back to a string.
        /// </summary>
        public static object ComputeHash(string source)
        {
            {
                byte[] bytes = System.Text.Encoding.ASCII.GetBytes(source);

                var result = new System.Security.Cryptography.SHA256CryptoServiceProvider().ComputeHash(bytes);

                String hahString = "";
                foreach (byte b in result)
                {
                    hahString += b.ToString("x2");
                }


                return hahString;
            }
        }



        /// <summary>
        /// Writes the trimmed XML02 and returns the file path, or null when XML02 is 10 characters
        /// or fewer or the dialog is cancelled. An empty Path opens a save dialog whose default
        /// name is a timestamp using hh, a 12-hour hour. File.WriteAllText writes UTF-8 without a
        /// byte order mark, and Inv_XML_Path records the written file.
        /// </summary>
        public string Xml_Save(string name_inv_no, string Path)
        {
            if (XML02.Length > 10)
            {
                string data = XML02.Trim();

                if (Path.Trim().Length == 0)
                {
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.FileName = DateTime.Now.ToString("yyyy-MM-dd-hhmmss");
                    fileDialog.Filter = "XML Page|*.xml";

                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        System.IO.File.WriteAllText(fileDialog.FileName, data);
                        Inv_XML_Path = fileDialog.FileName;
                        return fileDialog.FileName;
                    }
                    else
                    {
                        MessageBox.Show("Erorr : Not XML Page new Generated !", "XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                else
                {
                    // The Xml_File folder under the startup path is created in this branch
                    // whatever Path points to.
                    if (!Directory.Exists(Application.StartupPath + "\\Xml_File"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\Xml_File");
                    }

                    if (!Directory.Exists(Path))
                    {
                        Directory.CreateDirectory(Path);
                    }

                    // The file name is name_inv_no.xml, which is the name Signing_E_Invoice
                    // rebuilds to find this file.
                    Inv_XML_Path = Path + "\\" + name_inv_no + ".xml";

                    System.IO.File.WriteAllText(Inv_XML_Path, data);

                    return Inv_XML_Path;
                }
            }
            return null;
        }
        /// <summary>
        /// Works like Xml_Save, with a _r.xml suffix and a success message after a dialog save. In
        /// the Path branch it creates Xml_File\Inv_r under the startup path but writes into Path,
        /// which this method does not create, so Path must already exist.
        /// </summary>
        public string Xml_Save_r(string name_inv_no, string Path)
        {
            if (XML02.Length > 10)
            {
                string data = XML02.Trim();

                if (Path.Trim().Length == 0)
                {
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.FileName = DateTime.Now.ToString("yyyy-MM-dd-hhmmss");
                    fileDialog.Filter = "XML Page|*.xml";

                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        System.IO.File.WriteAllText(fileDialog.FileName, data);
                        MessageBox.Show("XML Page new Generated !", "XML", MessageBoxButtons.OK, MessageBoxIcon.Information);


                        Inv_XML_Path = fileDialog.FileName;
                        return fileDialog.FileName;
                    }
                    else
                    {
                        MessageBox.Show("Erorr : Not XML Page new Generated !", "XML", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                }
                else
                {
                    if (!Directory.Exists(Application.StartupPath + "\\Xml_File"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\Xml_File");
                    }

                    if (!Directory.Exists(Application.StartupPath + "\\Xml_File\\Inv_r"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\Xml_File\\Inv_r");
                    }

                    Inv_XML_Path = Path + "\\" + name_inv_no + "_r.xml";

                    System.IO.File.WriteAllText(Inv_XML_Path, data);

                    return Inv_XML_Path;
                }
            }
            return null;
        }

        /// <summary>
        /// Signs Path\name_inv_no.xml, so Xml_Save must have written that file first. A missing
        /// certificate or key returns false. When the signed text is 10 characters or fewer, an
        /// error is shown and false is returned.
        /// </summary>
        public bool Signing_E_Invoice(string name_inv_no, string Path, string Path_Sing)
        {
            try
            {
                // Certificate and private key are read fresh from Cls_T_Company on every call. A
                // null value there throws and reaches the catch, which logs and returns false.
                certificateContent = Cls_T_Company.Certificate.Trim();

                privateKey = Cls_T_Company.privet_Key.Trim();
                Patchuser = Path + "\\" + name_inv_no + ".xml";

                if (certificateContent.Trim() == "" || privateKey.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("X509 AND privateKey !!! Please complete value Compliance CSID (Certificate)", "Certificate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // The signer reads the file from disk, so the file under Path must already hold
                // the current XML02. Its resulted text, the signed XML, is kept in P_SignDocument.
                P_SignDocument = Signing.SignDocument(Patchuser.Trim(), certificateContent.Trim(), privateKey.Trim()).ResultedValue;





                if (P_SignDocument.Length > 10)
                {
                    string data = P_SignDocument.Trim();

                    // With an empty Path, the signed text is saved through a dialog, and
                    // cancelling returns false. Otherwise it goes to
                    // Path_Sing\name_inv_no_sign.xml, creating Path_Sing if needed.
                    if (Path.Trim().Length == 0)
                    {
                        SaveFileDialog fileDialog = new SaveFileDialog();
                        fileDialog.FileName = DateTime.Now.ToString("yyyy-MM-dd-hhmmssNewSigned");
                        fileDialog.Filter = "XML Page|*.xml";

                        if (fileDialog.ShowDialog() == DialogResult.OK)
                        {
                            System.IO.File.WriteAllText(fileDialog.FileName, data);
                            Inv_XML_Sign_Path = fileDialog.FileName;

                            Patchuser = fileDialog.FileName;

                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!Directory.Exists(Path_Sing))
                        {
                            Directory.CreateDirectory(Path_Sing);
                        }

                        Inv_XML_Sign_Path = Path_Sing + "\\" + name_inv_no + "_sign.xml";
                        System.IO.File.WriteAllText(Inv_XML_Sign_Path, data);
                    }

                    // Hash, QR text and QR bitmap are all derived from the signed file just
                    // written, so they describe the signed document.
                    P_HASH = Get_Hash(Inv_XML_Sign_Path);
                    P_TextQR = Get_TxtQRCode(Inv_XML_Sign_Path);
                    P_imgQR = generateQRImage(P_TextQR);

                }
                else
                {
                    // On a short result the signer is called a second time on the same file to
                    // obtain its error message for the dialog caption.
                    System.Windows.Forms.MessageBox.Show("XML Page Error Fatora empty  ! ", "Critical " + Signing.SignDocument(Patchuser.Trim(), certificateContent.Trim(), privateKey.Trim()).ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;

                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception goes to SharedSV.DebLog.writeLog with this tag text, and the
                // caller sees only the false result.
                SharedSV.DebLog.writeLog("Cls_Invo_Xml_H : Signing_E_Invoice : P_SignDocument:1179", ex, true);
                return false;
            }
        }


        /// <summary>
        /// Signs Path\name_inv_no_r.xml with the company certificate and key. With a non-empty
        /// Path, the signed file goes to Xml_File\Inv_r_Sign under the startup path, named
        /// name_inv_no_r_sign.xml, not under Path. Any exception returns false without logging.
        /// </summary>
        public bool Signing_E_Invoice_r(string name_inv_no, string Path)
        {
            try
            {
                certificateContent = Cls_T_Company.Certificate.Trim();

                privateKey = Cls_T_Company.privet_Key.Trim();
                privateKey = privateKey.Trim();

                Patchuser = Path + "\\" + name_inv_no + "_r.xml";

                if (certificateContent.Trim() == "" || privateKey.Trim() == "")
                {
                    System.Windows.Forms.MessageBox.Show("X509 AND privateKey !!! Please complete value Compliance CSID (Certificate)", "Certificate", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }


                P_SignDocument = Signing.SignDocument(Patchuser.Trim(), certificateContent.Trim(), privateKey.Trim()).ResultedValue;


                if (P_SignDocument.Length > 10)
                {
                    string data = P_SignDocument.Trim();

                    if (Path.Trim().Length == 0)
                    {
                        SaveFileDialog fileDialog = new SaveFileDialog();
                        fileDialog.FileName = DateTime.Now.ToString("yyyy-MM-dd-hhmmssNewSigned");
                        fileDialog.Filter = "XML Page|*.xml";

                        if (fileDialog.ShowDialog() == DialogResult.OK)
                        {
                            System.IO.File.WriteAllText(fileDialog.FileName, data);
                            Inv_XML_Sign_Path = fileDialog.FileName;

                            Patchuser = fileDialog.FileName;

                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!Directory.Exists(Application.StartupPath + "\\Xml_File\\Inv_r_Sign"))
                        {
                            Directory.CreateDirectory(Application.StartupPath + "\\Xml_File\\Inv_r_Sign");
                        }

                        Inv_XML_Sign_Path = Application.StartupPath + "\\Xml_File\\Inv_r_Sign\\" + name_inv_no + "_r_sign.xml";
                        System.IO.File.WriteAllText(Inv_XML_Sign_Path, data);
                    }

                    P_HASH = Get_Hash(Inv_XML_Sign_Path);
                    P_TextQR = Get_TxtQRCode(Inv_XML_Sign_Path);
                    P_imgQR = generateQRImage(P_TextQR);

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("XML Page Error Fatora empty  ! ", "Critical " + Signing.SignDocument(Patchuser.Trim(), certificateContent.Trim(), privateKey.Trim()).ErrorMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;

                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the QR validator on the file first. If it reports valid, the hash from HASH is
        /// returned; otherwise the hashing result's error message is returned, so P_HASH can hold
        /// an error text rather than a hash. Each call reads the file again.
        /// </summary>
        public string Get_Hash(string path)
        {
            if (QR.GenerateEInvoiceQRCode(path.Trim()).IsValid)
            {
                return HASH.GenerateEInvoiceHashing(path.Trim()).ResultedValue;

            }
            else
            {
                return HASH.GenerateEInvoiceHashing(path.Trim()).ErrorMessage;
            }
        }
        /// <summary>
        /// Returns the QR text of the file, or the error message when the file is not valid. The
        /// generator runs twice per call, once to test and once to read the value.
        /// </summary>
        public string Get_TxtQRCode(string path)
        {
            if (QR.GenerateEInvoiceQRCode(path.Trim()).IsValid)
            {
                return QR.GenerateEInvoiceQRCode(path.Trim()).ResultedValue;

            }
            else
            {
                return QR.GenerateEInvoiceQRCode(path.Trim()).ErrorMessage;
            }
        }
        /// <summary>
        /// Encodes text with QRCoder at error-correction level Q and renders it at 20 pixels per
        /// module. The caller owns the returned Bitmap.
        /// </summary>
        public System.Drawing.Bitmap generateQRImage(string text)
        {
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q);
            QRCode qrCode = new QRCode(qrCodeData);
            Bitmap qrCodeImage = qrCode.GetGraphic(20);

            return qrCodeImage;
        }


        /// <summary>
        /// Appends data, followed by two WriteLine calls of \n, to 64\File_Data.txt under the
        /// current directory. Any failure, such as a missing 64 folder, is swallowed.
        /// </summary>
        public static void AddDataToFile(string data)
        {
            try
            {
                string filePath = "64\\File_Data.txt";
                using (StreamWriter writer = new StreamWriter(filePath, true))
                {
                    writer.WriteLine(data);
                    writer.WriteLine("\n");
                    writer.WriteLine("\n");
                }
            }
            catch (Exception)
            {

            }


        }






        /// <summary>
        /// Reads the file at Path_invoice, base64-encodes it and finds its invoice UUID and hash.
        /// It passes these to a Form1 instance whose click handler is called directly, and the
        /// form's ok_s decides the result. Any exception returns false.
        /// </summary>
        public bool Reporting_API_V2(string Path_invoice)
        {
            RalteRex.Forms.Shared.Frm_StartUp_Data.FRM_Messig frm = new RalteRex.Forms.Shared.Frm_StartUp_Data.FRM_Messig();

            string invoice_UUID = "";
            string invoice = "";
            string invoiceBase64 = "";
            string CSID_A = "";



            // The hash comes from Get_Hash, so an invalid file sends the hashing error text in
            // place of a hash.
            P_HASH = Get_Hash(Path_invoice).Trim();
            // The authorization value is Basic followed by the stored CSID_Authorization text.
            CSID_A = "Basic " + CSID_Certificate.CSID_Authorization.Trim();


            try
            {
                invoice = "";
                string line;


                // The file is read line by line and rejoined with Environment.NewLine, so every
                // line, the last one included, ends with that separator whatever the file used.
                using (System.IO.StreamReader file = new System.IO.StreamReader(Path_invoice))
                {
                    while ((line = file.ReadLine()) != null)
                    {
                        invoice += line + Environment.NewLine;
                    }
                }

                // The text goes through the message form's text box and is read back from it
                // before encoding.
                frm.textBox1.Text = invoice;

                invoice = frm.textBox1.Text;

                // Cls_Encodeing.Encode_to_Base64_format produces the payload placed in the form's
                // invoice field.
                invoiceBase64 = Cls_Encodeing.Encode_to_Base64_format(invoice).Trim();

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(Path_invoice);
                XmlNode rootNode = xmlDocument.DocumentElement;
                // Only the direct children of the Invoice element (not the XML declaration before
                // it) are searched for cbc:UUID. The first match is taken, which is the
                // invoice-level UUID rather than the nested reference UUIDs.
                XmlNodeList xmlMessagesNodes = rootNode.ChildNodes;


                // A file without a direct cbc:UUID child leaves invoice_UUID empty, and it is sent
                // that way.
                for (int i = 0; i < xmlMessagesNodes.Count; i++)
                {
                    if (xmlMessagesNodes[i].Name == "cbc:UUID")
                    {
                        invoice_UUID = xmlMessagesNodes[i].InnerText;
                        break;
                    }
                }


                // When Is_Percon_Inv is false, the CLEARED fields and Button5_Click are used;
                // otherwise the invoice fields and ButtV2_Click are used. Both handlers get a null
                // sender and null arguments.
                if (!Local_Cls_Functions.Is_Percon_Inv)
                {

                    Form1 frm_R = new Form1();

                    frm_R.Authorization.Text = CSID_A.Trim();
                    frm_R.CLEARED.Text = invoiceBase64;
                    frm_R.invoiceHash_CLR.Text = P_HASH;
                    frm_R.uuid_CLR.Text = invoice_UUID;
                    frm_R.Button5_Click(null, null);

                    return frm_R.ok_s;
                }
                else
                {
                    Form1 frm_R = new Form1();

                    frm_R.Authorization.Text = CSID_A.Trim();
                    frm_R.invoice.Text = invoiceBase64;
                    frm_R.invoiceHash.Text = P_HASH;
                    frm_R.uuid.Text = invoice_UUID;
                    frm_R.ButtV2_Click(null, null);

                    return frm_R.ok_s;
                }


            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
