using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using SDKNETFrameWorkLib.BLL;
using SDKNETFrameWorkLib.GeneralLogic;
using System.IO;
using System.Security.Cryptography;
using System.Security;
using System.Globalization;

namespace RalteRex {
    /// <summary>
    /// Attempts to construct the XML element as per the ZATCA specs.
    /// </summary>

    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class invoiceXML : System.Windows.Forms.Form {
        public string fatora_line;
        public string sFilePath;
        public string XML02;
        public string cbcTaxAmountcurrencyIDSARNEW;
        public double ValueTax;
        public double ValueTaxandTotal;
        public string cbcRoundingAmountcurrencyIDSAR;
        public string cbcTaxExemptionReasonCode;
        public string cbcTaxExemptionReason;
        public double PRISV;
        /// <summary>
        /// Stays 0 unless set from outside, which selects the 02 code variants in the constructor
        /// and in Button7.
        /// </summary>
        public int P_InvoiceTypeCode = 0;
        /// <summary>
        /// Instance that has the primary logic and functions regards hashing the document.
        /// </summary>
        public HashingValidator HASH = new HashingValidator();
        /// <summary>
        /// Instance that has the primary logic and functions regards genrating QR codes.
        /// </summary>
        public QRValidator QR = new QRValidator();
        /// <summary>
        /// Instance that has the primary logic and functions regards validating QR codes.
        /// </summary>
        public QRValidator QRCH = new QRValidator();
        /// <summary>
        /// Instance that has the primary logic and functions regards validating the document, including hashes, certificates and QR code validations.
        /// </summary>
        public EInvoiceValidator EInvoicII = new EInvoiceValidator();
        /// <summary>
        /// Instance that has the primary logic and functions regards deriving the hash of the document and appending it to the XML doc.
        /// </summary>
        public EInvoiceSigningLogic Signing = new EInvoiceSigningLogic();

        public invoiceXML() {
            InitializeComponent();
            if (defaultInstance == null) defaultInstance = this;

            try {
                string Description = "item 1";
                decimal Quantity = 22;
                decimal Price = 44;
                decimal Taxableamount = 968;
                decimal discounts = 2;
                decimal taxrate = 15;
                decimal taxamount = decimal.Parse("144.90");
                decimal taxtotal = decimal.Parse("1112.90");
                Databarcood.Rows.Add(new string[] {Description, Price.ToString("0.00"), Quantity.ToString("0.00"), Taxableamount.ToString("0.00"), discounts.ToString("0.00"), taxrate.ToString("0.00"), taxamount.ToString("0.00"), taxtotal.ToString("0.00")});
                TextActualDeliveryDate.Text = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                TextBLatestDeliveryDate.Text = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
				
				var Version = "";


                if (P_InvoiceTypeCode != 1)
                {
                    // Only the title text is affected here. P_InvoiceTypeCode is still 0 at
                    // construction, so this branch always runs and rewrites the 0111010 code to
                    // 0211010.
                    Version = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "3").Trim().Replace("0111010", "0211010");

                }
                else
                {
                    Version = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "3").Trim().Replace("0211010", "0111010");

                }
				

                Text = "invoiceXML OAS3 UBL2 " + Version ;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Default instance of the <see cref="invoiceXML"/> class. If the instance has not yet been initialized, a new instance will be created.
        /// </summary>
        public static invoiceXML Default {
            get {
                // Lazily creates the shared instance; the constructor also registers the first
                // instance it builds, but only instances created here get the FormClosed reset.
                if (defaultInstance == null) {
                    defaultInstance = new invoiceXML();
                    defaultInstance.FormClosed += new FormClosedEventHandler(defaultInstance_FormClosed);
                }

                return defaultInstance;
            }
            set {
                defaultInstance = value;
            }

        }

        private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e) {
            defaultInstance = null;
        }

        /// <summary>
        /// a method that encodes to Base64
        /// </summary>
        public string EncodeBase64(string input) {
            try {
                return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(input));
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Alert", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
			return null;
        }


        /// <summary>
        /// a method to hash with SHA256CryptoServiceProvider
        /// </summary>
        public object computeHash(string source) {
            // SHA-256 of the previous invoice number, returned as a lowercase hex string
            if (ComPIH.Text.Trim() == "") {
                return "";
            }
            // The hash input is always the trimmed ComPIH text, not the source argument; an empty
            // ComPIH yields "" rather than the hash of an empty string. Hex digits are lowercase,
            // two per byte, so the result is always 64 characters.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(ComPIH.Text.Trim());
            SHA256CryptoServiceProvider sha = new SHA256CryptoServiceProvider();
            byte[] hash = sha.ComputeHash(data);
            string hashData = "";
            foreach (byte b in hash) {
                hashData = string.Concat(hashData, b.ToString("x2"));
            }
            return hashData;
        }

        /// <summary>
        /// a method to read setting of key value pairs from the Configuration file
        /// </summary>
        public string GetSettingItem(string File, string Identifier) {
            StreamReader SettingReader;
            string strtemp = default;
            string Output;
			try
			{
            SettingReader = new StreamReader(File);
            Output = "";
            while (!(SettingReader.Peek() == -1)) {
                strtemp = SettingReader.ReadLine();
                // Keys match case-insensitively and only at the start of the line followed
                // directly by "=", so "3=" does not match a line "30=...". When a key appears more
                // than once, the last occurrence wins.
                if (strtemp.ToLower().StartsWith(Identifier.ToLower() + "=")) {
                    // Skips Identifier.Length + 2 characters, one for "=" and one more. The value
                    // is therefore expected to start one character after the "=", for example "3=
                    // value" yields "value" and "3=value" yields "alue".
                    Output = strtemp.Substring(Identifier.Length + 2);
                }
            }

            SettingReader.Close();
            // A key that is absent returns "", not null, so missing XML fragments silently drop
            // out of the assembled document.
            return Output;
			}
            catch (Exception ex) {
                MessageBox.Show(ex.Message, "Critical", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
			// Returns null only after a read failure has been shown. Every caller immediately
			// calls Trim(), so a missing file turns into a NullReferenceException at the call
			// site.
			return null;
        }


        /// <summary>
        /// The method fires an event that signs the XML document being submitted.
        /// </summary>
        public void Button6_Click(System.Object sender, System.EventArgs e) {
            if (string.IsNullOrWhiteSpace(certificateContent.Text) || string.IsNullOrWhiteSpace(privateKey.Text)) {
                MessageBox.Show("X509 AND privateKey !!! Please complete value Compliance CSID (Certificate)", "Alert");
            }
            else {
                Result SignResult = default;


                // Patchuser must point at an unsigned XML file, normally the one written by
                // Button7. The signed output replaces that path, so signing twice signs the
                // already signed file.
                SignResult = Signing.SignDocument(Patchuser.Text.Trim(), certificateContent.Text.Trim(), privateKey.Text.Trim());
                TextBox1.Text = (string)SignResult.ResultedValue;
                // Results of 10 characters or fewer count as failure; the error text from the
                // signer is shown instead.
                if (TextBox1.Text.Length > 10) {

                    var invoice = TextBox1.Text.Trim();
                    var Filepath = Application.StartupPath + @"\Xml_File\Smulation" ;
                    var Newfilename = DateTime.Now.ToString("yyyy-MM-dd-hhmmss'-Signed'");
                    Newfilename = Newfilename + ".xml";
                    if (!Directory.Exists(Filepath)) {
                        Directory.CreateDirectory(Filepath);
                    }

                    try {
                        File.WriteAllText(Filepath + "\\" + Newfilename, invoice);
                        Patchuser.Text = Filepath + "\\" + Newfilename;
                        // Hash and QR are derived from the saved signed file, so they must run
                        // after the write and after Patchuser is updated.
                        Button1_Click(null, null);
                        Button2_Click(null, null);
                    }
                    catch (Exception ex) {
                        MessageBox.Show(ex.Message);
                    }
                }
                else {
                    Microsoft.VisualBasic.Interaction.MsgBox("XML Page Error Fatora empty  !  " + SignResult.ErrorMessage, Microsoft.VisualBasic.MsgBoxStyle.Critical, "XML");
                }
            }
        }
        /// <summary>
        /// A methdo open to more validate processes of the sample document in accordance with XSaamD.
        /// </summary>
        public void Button5_Click(System.Object sender, System.EventArgs e) {
            try {
                //'Validating XMl Documnet"
                TextBox1.Text = EInvoicII.ValidateEInvoice(Patchuser.Text.Trim(), certificateContent.Text.Trim(), "NWZlY2ViNjZmZmM4NmYzOGQ5NTI3ODZjNmQ2OTZjNzljMmRiYzIzOWRkNGU5MWI0NjcyOWQ3M2EyN2ZiNTdlOQ==").ErrorMessage;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// A method to validate the generated QR code attached to the sample XML document.
        /// </summary>
        public void Button4_Click(System.Object sender, System.EventArgs e) {
            TextBox1.Text = QRCH.ValidateEInvoiceQRCode(Patchuser.Text.Trim()).ErrorMessage;
        }
        /// <summary>
        /// A method to validate the invoice hash of a document signed in the sample document
        /// </summary>
        public void Button3_Click(System.Object sender, System.EventArgs e) {
            TextBox1.Text = HASH.ValidateEInvoiceHashing(Patchuser.Text.Trim()).ErrorMessage;
        }

        /// <summary>
        /// a method to generate QR images from text
        /// </summary>
        private Bitmap generateQRImage(string text) {
            QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();
            QRCoder.QRCodeData qrCodeData = default;


            // Error correction level L, default ECI, no forced UTF-8 and no BOM; changing these
            // changes the image density and what scanners decode.
            qrCodeData = qrGenerator.CreateQrCode(text, QRCoder.QRCodeGenerator.ECCLevel.L, false, false, QRCoder.QRCodeGenerator.EciMode.Default, -1);


            QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);
            // 15 pixels per module; the PictureBox then stretches it to 403x233, which distorts
            // the aspect ratio on screen but not in a saved file.
            Bitmap qrCodeImage = qrCode.GetGraphic(15);
            return qrCodeImage;
        }
        /// <summary>
        /// A method one generate the QR code attached to the sample XML document.
        /// </summary>
        public void Button2_Click(System.Object sender, System.EventArgs e) {
            // GenerateEInvoiceQRCode is called up to twice per click, once for the check and once
            // for the value or message.
            if (QR.GenerateEInvoiceQRCode(Patchuser.Text.Trim()).IsValid == true) {
                TextQR.Text = (string)QR.GenerateEInvoiceQRCode(Patchuser.Text.Trim()).ResultedValue;
            }
            else {
                TextQR.Text = QR.GenerateEInvoiceQRCode(Patchuser.Text.Trim()).ErrorMessage;
            }

            // On failure, the error message text is itself encoded as a QR image.
            imgQR.Image = generateQRImage(TextQR.Text);
            imgQR.SizeMode = PictureBoxSizeMode.StretchImage;
        }
        /// <summary>
        /// A method One to generate the invoice hash attached to the sample XML document.
        /// </summary>
        public void Button1_Click(System.Object sender, System.EventArgs e) {
            // Whether the hash is computed depends on QR generation succeeding for the file, not
            // on hashing itself. Each outcome reruns generation, so the file is processed twice
            // per click.
            if (QR.GenerateEInvoiceQRCode(Patchuser.Text.Trim()).IsValid == true) {
                TextH.Text = (string)HASH.GenerateEInvoiceHashing(Patchuser.Text.Trim()).ResultedValue;
            }
            else {
                TextH.Text = HASH.GenerateEInvoiceHashing(Patchuser.Text.Trim()).ErrorMessage;
            }
        }
        /// <summary>
        /// A method to generate the sample XML document.
        /// </summary>
        public void Button7_Click(System.Object sender, System.EventArgs e) {
            var lineNo = default(int);
            //Adding the line to the invoice - For Each 


            try {
                DataGridViewRow Dataexist = default;
                // Rows[0] throws when the grid is empty rather than returning null. That exception
                // is caught by the outer handler, so the null check never shows its message.
                Dataexist = Databarcood.Rows[0];
                if (Dataexist == null) {
                    Interaction.MsgBox(" لا يوجد بيانات محاسبية في شبكة البيانات  There are no data ", MsgBoxStyle.Critical, "تنبيه");
                    return;
                }

                // New-row editing is turned off before the blank-row sweep, so the placeholder row
                // is not counted as an invoice line. It stays off after the button is used.
                Databarcood.AllowUserToAddRows = false;


                try {
                    bool allBlank = true;
                    // Removing a row while enumerating the Rows collection can throw or skip the
                    // following row. Any exception aborts generation with a message.
                    foreach (DataGridViewRow currentRow in Databarcood.Rows) {
                        allBlank = true;
                        for (int i = 0; i <= currentRow.Cells.Count - 1; i++) {
                            // The (string) cast throws for a non-string cell value, such as the
                            // decimals written into column 3 by the grid handlers. A blank row
                            // therefore counts only if every cell is null or "".
                            if (currentRow.Cells[i].Value != null && (string)currentRow.Cells[i].Value != "") {
                                allBlank = false;
                                break;
                            }
                        }

                        if (allBlank) {
                            if (!currentRow.IsNewRow) {
                                Databarcood.Rows.Remove(currentRow);
                            }
                        }
                    }
                }
                catch (Exception ex) {
                    Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, Microsoft.VisualBasic.MsgBoxStyle.Critical, "Attention");
                    return;
                }

                string Versionid = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "1").Trim(); //'Not to be changed
                string VersionCours = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "2").Trim(); //'Not to be changed
                string profileid = "<cbc:ProfileID>reporting:1.0</cbc:ProfileID>"; //'Not to be changed
                string invoiceIdid = "<cbc:ID>" + ComPIH.Text.Trim() + "</cbc:ID>";//'external system sequential number not to be changed Count 
                string uuid = "";
                uuid = Guid.NewGuid().ToString();
                UUIDte.Text = uuid;
                string guidid = "<cbc:UUID>" + uuid + "</cbc:UUID>";//'Not to be changed
                string dateid = " <cbc:IssueDate>" + DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "</cbc:IssueDate>"; //'Not to be changed
                string timeid = " <cbc:IssueTime>" + DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture) + "</cbc:IssueTime>"; //'Not to be changed

                // This first value is always overwritten by one of the two branches below; it only
                // matters if those branches are removed.
                string InvoiceTypeCodeCOMid = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "3").Trim() + InvoiceTypeCodeCOM.Text.Trim() + "</cbc:InvoiceTypeCode>"; //'Not to be changed
			    // The same config line "3" is rewritten here by a different pair of substrings,
			    // 0100000 and 0200000, than the title code uses. A line that contains neither
			    // substring passes through unchanged.
			    if(P_InvoiceTypeCode != 1) {
			    InvoiceTypeCodeCOMid = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "3").Trim().Replace("0100000", "0200000") + InvoiceTypeCodeCOM.Text.Trim() + "</cbc:InvoiceTypeCode>"; //'Not to be changed
			    }else{
			    InvoiceTypeCodeCOMid = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "3").Trim().Replace("0200000", "0100000") + InvoiceTypeCodeCOM.Text.Trim() + "</cbc:InvoiceTypeCode>"; //'Not to be changed
			
			    }
                string currenade = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "4").Trim(); //'Not to be changed
                string currenaid = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "5").Trim(); //'Not to be changed
                string B01_1 = "<cac:BillingReference>";
                string B01_2 = "<cac:InvoiceDocumentReference>";
                string B01_3 = "<cbc:ID>" + SecurityElement.Escape(Referencetotheinvoice.Text.Trim()) + "</cbc:ID>";
                string B01_4 = "</cac:InvoiceDocumentReference>";
                string B01_5 = "</cac:BillingReference>";

                //ADDITIONAL DOCUMENT REFERENCE

                var I_18_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "6").Trim(); //"  <cac:AdditionalDocumentReference>" Not to be changed
                var I_18_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "7").Trim(); //"    <cbc:ID>ICV</cbc:ID>" Not to be changed
                var I_18_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "8").Trim();//"    <cbc:UUID>10</cbc:UUID>" Not to be changed
                var i_18_4 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "9").Trim();//"  </cac:AdditionalDocumentReference>" Not to be changed 
                //pih
                var I_19_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "10").Trim();//"  <cac:AdditionalDocumentReference>" Not to be changed 
                var I_19_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "11").Trim();//"    <cbc:ID>PIH</cbc:ID>" Not to be changed
                var I_19_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "12").Trim();//"    <cac:Attachment>" Not to be changed

                var hashedxml = computeHash(ComPIH.Text);
                // The hex string is Base64-encoded as ASCII text, not as raw hash bytes, so the
                // PIH value is 88 characters of Base64 over 64 hex characters. When ComPIH is
                // empty, Encoded is "" and the PIH attachment is written with no content.
                string Encoded = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(Convert.ToString(hashedxml)));
                var I_20_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "13").Trim() + Encoded + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "14").Trim();



                var I_20_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "15").Trim();//"    </cac:Attachment>" Not to be changed
                var I_20_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "16").Trim();//"  </cac:AdditionalDocumentReference>" Not to be changed
                //QR

                var I_24_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "17").Trim();//" <cac:AdditionalDocumentReference>" Not to be changed
                var I_24_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "18").Trim();//"   <cbc:ID>QR</cbc:ID>" Not to be changed
                var I_24_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "19").Trim();//"  <cac:Attachment>" Not to be changed
                var I_24_4 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "20").Trim() + TextQR.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "21").Trim();

                var I_24_5 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "22").Trim();//"   </cac:Attachment>" Not to be changed 
                var I_24_6 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "23").Trim();//" </cac:AdditionalDocumentReference>" Not to be changed
                //ACCOUNTING SUPPLIER 

                var I_26_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "24").Trim();//"<cac:AccountingSupplierParty>" Not to be changed 
                var I_26_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "25").Trim();//"<cac:Party>" Not to be changed
                var I_27_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "26").Trim();//"<cac:PartyIdentification>" Not to be changed
                var I_27_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "27").Trim();//"<cbc:ID schemeID=CRN>123</cbc:ID>" Not to be changed
                var I_28_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "28").Trim();//"<cac:PostalAddress>" Not to be changed
                var I_28_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "29").Trim();//"<cbc:StreetName>" Not to be changed
                var I_28_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "30").Trim();
                var i_29_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "31").Trim() + CRNSJ.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "32").Trim(); //"<cbc:AdditionalStreetName>  </cbc:AdditionalStreetName>" Not to be changed
                var I_29_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "33").Trim();//"<cbc:BuildingNumber>2323</cbc:BuildingNumber>" Not to be changed
                var I_30_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "34").Trim();//"<cbc:PlotIdentification>1234</cbc:PlotIdentification>" Not to be changed
                //ADDRESS

                var I_31_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "35").Trim() + "Road King abdulaziz" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "36").Trim(); //"<cbc:CitySubdivisionName>Building</cbc:CitySubdivisionName>" Not to be changed
                var I_32_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "37").Trim() + "3454" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "38").Trim(); //"<cbc:CityName>City</cbc:CityName>" Not to be changed
                var I_32_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "39").Trim() + "1234" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "40").Trim(); //"<cbc:PostalZone>23232</cbc:PostalZone>" Not to be changed
                var I_32_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "41").Trim() + "fgff" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "42").Trim(); //"<cbc:CountrySubentity>region</cbc:CountrySubentity>" Not to be changed
                var I_33_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "43").Trim() + "Hafr albaten" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "44").Trim();//"<cbc:CityName>Quaiba</cbc:CityName>" Not to be changed
                var I_33_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "45").Trim() + "12345" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "46").Trim();//"<cbc:PostalZone>23336</cbc:PostalZone>" Not to be changed
                var I_33_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "47").Trim() + "test" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "48").Trim();//"<cbc:CountrySubentity>District1</cbc:CountrySubentity>" Not to be changed
                var I_34_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "49").Trim(); //"</cac:PostalAddress>" Not to be changed
                var I_34_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "50").Trim() + "SA" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "51").Trim();//"<cac:Country>" Not to be changed
                var I_35_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "52").Trim();//"<cbc:IdentificationCode>SA</cbc:IdentificationCode>"
                var I_35_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "53").Trim();//"</cac:Country>" Not to be changed
                var I_36_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "54").Trim();//"</cac:PartyIdentification>" Not to be changed

                //Tax
                var I_37_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "55").Trim() + Teidtax.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "56").Trim();//"<cac:PartyTaxScheme>" Not to be changed
                var I_38_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "57").Trim(); //"<cac:TaxScheme>" Not to be changed
                var I_39_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "58").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "59").Trim();//"<cbc:ID>VAT</cbc:ID>" Not to be changed
                var I_39_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "60").Trim();//"</cac:TaxScheme>" Not to be changed
                var I_40_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "61").Trim();//"</cac:PartyTaxScheme>" Not to be changed
                //LEGAL ELEMENT

                var I_41_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "62").Trim();//"<cac:PartyLegalEntity>" Not to be changed
                var I_42_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "63").Trim() + SecurityElement.Escape(cbcRegistrationNametext.Text.Trim()) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "64").Trim();//"<cbc:RegistrationName>French</cbc:RegistrationName>" Not to be changed
                var I_42_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "65").Trim();//"</cac:PartyLegalEntity>" Not to be changed 
                var I_43_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "66").Trim();//"</cac:Party>" Not to be changed
                var I_43_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "67").Trim();//"</cac:AccountingSupplierParty>" Not to be changed

                //ACCOUNTING CUSTOMER 

                var I_44_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "68").Trim();//"<cac:AccountingCustomerParty>" Not to be changed
                var I_44_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "69").Trim();//"<cac:Party>" Not to be changed
                var I_45_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "70").Trim();//"<cac:PartyIdentification>" Not to be changed
                var I_45_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "71").Trim() + "2345" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "72").Trim(); //"<cbc:ID schemeID=NAT>454</cbc:ID>" Not to be changed
                var I_46_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "73").Trim();//"<cac:PostalAddress>" Not to be changed
                var I_46_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "74").Trim();//"<cbc:StreetName>street name</cbc:StreetName>" Not to be changed
                var I_46_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "75").Trim() + "baaoun" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "76").Trim();
                var I_47_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "77").Trim() + "sdsd" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "78").Trim(); //"<cbc:AdditionalStreetName>ddd</cbc:AdditionalStreetName>" Not to be changed
                var I_47_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "79").Trim() + "3353" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "80").Trim();//"<cbc:BuildingNumber>23434</cbc:BuildingNumber>" Not to be changed
                var I_48_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "81").Trim() + "3434" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "82").Trim();//"<cbc:PlotIdentification>4353</cbc:PlotIdentification>" Not to be changed

                //ADDRESS

                var I_50_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "83").Trim() + "fgff" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "84").Trim();//"<cbc:CitySubdivisionName>Disdsdsd</cbc:CitySubdivisionName>" Not to be changed
                var I_51_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "85").Trim() + "Dhurma" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "86").Trim();//"<cbc:CityName>sdsd</cbc:CityName>" Not to be changed
                var I_51_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "87").Trim() + "34534" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "88").Trim();//"<cbc:PostalZone>23532</cbc:PostalZone>" Not to be changed
                var I_51_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "89").Trim() + "ulhk" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "90").Trim(); //"<cbc:CountrySubentity>District21</cbc:CountrySubentity>" Not to be changed
                var I_52_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "91").Trim(); //"</cac:PostalAddress>" Not to be changed
                var I_52_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "92").Trim() + "SA" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "93").Trim();//"<cac:Country>" Not to be changed
                var I_53_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "94").Trim();//"<cbc:IdentificationCode>SA</cbc:IdentificationCode>" Not to be changed
                var I_53_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "95").Trim();//"</cac:Country>" Not to be changed
                var I_54_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "96").Trim();//"</cac:PartyIdentification>" Not to be changed
                //Customer Tax
                var i_55_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "97").Trim();//"<cac:PartyTaxScheme>" Not to be changed
                var I_56_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "98").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "99").Trim();
                var I_57_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "100").Trim();
                var I_57_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "101").Trim();
                var I_58_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "102").Trim();

                //LEGAL ELEMENT

                var I_60_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "103").Trim() + "sdsa" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "104").Trim();//" <cac:PartyLegalEntity> Not to be changed
                var I_61_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "105").Trim();//<cbc:RegistrationName>property</cbc:RegistrationName>" Not to be changed
                var I_61_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "106").Trim();//</cac:PartyLegalEntity>" Not to be changed
                var I_62_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "107").Trim();//</cac:Party>" Not to be changed
                var I_62_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "108").Trim();//</cac:AccountingCustomerParty>" Not to be changed

                var I_63_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "109").Trim() + TextActualDeliveryDate.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "110").Trim();//"<cac:Delivery> <cbc:ActualDeliveryDate>"2022-06-14"</cbc:ActualDeliveryDate>" Not to be changed 
                var I_63_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "111").Trim() + TextBLatestDeliveryDate.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "112").Trim();//"<cbc:LatestDeliveryDate>"2022-06-14" </cbc:LatestDeliveryDate>" Not to be changed
                var I_63_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "113").Trim();//"<cac:DeliveryLocation>" 
                var I_63_4 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "114").Trim();//"</cac:Delivery>" Not to be changed 
                //PaymentMeansCode   10
                var I_64_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "115").Trim() + CombocacPaymentMeans.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "116").Trim();//"<cac:PaymentMeans> <cbc:PaymentMeansCode>10</cbc:PaymentMeansCode>" Not to be changed 
                var I_64_2 = "<cbc:InstructionNote>" + SecurityElement.Escape(InstructionNote.Text.Trim()) + "</cbc:InstructionNote>"; //= "<cbc:InstructionNote>Returned items</cbc:InstructionNote>"  
                var I_64_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "117").Trim();//" </cac:PaymentMeans>" Not to be changed
                var I_65_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "118").Trim();//<cac:AllowanceCharge>"Not to be changed 
                var I_65_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "119").Trim() + "1" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "120").Trim();//"<cbc:ChargeIndicator>false</cbc:ChargeIndicator>" Not to be changed

                var I_66_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "121").Trim() + "false" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "122").Trim();//<cbc:AllowanceChargeReason>" discount</cbc:AllowanceChargeReason>" Not to be changed
                var I_66_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "123").Trim() + "discount" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "124").Trim(); //"<cbc:AllowanceChargeReason>" discount</cbc:AllowanceChargeReason>" Not to be changed
                var I_67_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "125").Trim() + TexcbcAllowanceTotalAmountcurrencyIDSAR.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "126").Trim();//"<cbc:Amount currencyID="SAR">11</cbc:Amount>" Not to be changed
                var I_67_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "127").Trim();//" <cac:TaxCategory> " Not to be changed
                var I_69_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "128").Trim() + CombTAXRE.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "129").Trim();//"<cbc:ID>S</cbc:ID>" Not to be changed 
                var I_69_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "130").Trim() + TextPercent.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "131").Trim();//"<cbc:Percent>15</cbc:Percent>" Not to be changed
                var I_70_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "132").Trim();
                var I_71_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "133").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "134").Trim(); //"<cbc:ID>VAT</cbc:ID>" Not to be changed
                var I_71_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "135").Trim(); //"</cac:TaxScheme>" Not to be changed
                var I_72_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "136").Trim();//"</cac:TaxCategory>" Not to be changed
                var I_72_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "137").Trim();//"</cac:AllowanceCharge>" Not to be changed
                var I_73_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "138").Trim();//"<cac:TaxTotal>" Not to be changed
                var I_73_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "139").Trim() + TexTaxTotal.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "140").Trim();//"<cbc:TaxAmount currencyID="SAR">144.0</cbc:TaxAmount>" Not to be changed
                var I_73_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "141").Trim();//"<cac:TaxSubtotal>" Not to be changed
                // The tax-exclusive total, which has the discount off once whether column 3 or the
                // totals took it. Uses double and the current culture for parsing. With the
                // default 964.00 this gives 964, written by ToString() without fixed decimals,
                // whereas the other amounts are fixed at two places.
                var TaxableAmount = double.Parse(TexcbcTaxExclusiveAmountcurrencyIDSAR.Text);
                var I_74_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "142").Trim() + TaxableAmount.ToString().Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "143").Trim(); //"<cbc:TaxableAmount currencyID="SAR">864</cbc:TaxableAmount>" Not to be changed
                var I_75_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "144").Trim() + TexTaxTotal.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "145").Trim();//"<cbc:TaxAmount currencyID="SAR">144</cbc:TaxAmount>" Not to be changed
                var I_76_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "146").Trim();//"<cac:TaxCategory>" Not to be changed
                var I_77_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "147").Trim() + CombTAXRE.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "148").Trim();//"<cbc:ID>S</cbc:ID>" Not to be changed
                var I_77_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "149").Trim() + TextPercent.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "150").Trim();//"<cbc:Percent>15</cbc:Percent>" Not to be changed
                var I_78_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "151").Trim();//"<cac:TaxScheme>" Not to be changed
                var I_79_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "152").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "153").Trim();//"<cbc:ID>VAT</cbc:ID>" Not to be changed
                var I_79_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "154").Trim();//"</cac:TaxScheme>" Not to be changed
                var I_80_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "155").Trim();//"</cac:TaxCategory> Not to be changed
                var I_81_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "156").Trim(); //"</cac:TaxSubtotal>" Not to be changed
                var I_81_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "157").Trim();//"</cac:TaxTotal>" Not to be changed
                var I_81_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "158").Trim();
                var I_82_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "159").Trim() + TexTaxTotal.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "160").Trim();
                var I_83_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "161").Trim();
                var I_85_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "162").Trim();
                // This is the sum of column 3 (before the discount with Checkasm), unlike the
                // TaxSubtotal amount at I_74_1, which is the tax-exclusive total.
                var I_85_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "163").Trim() + TexTaxableAmount.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "164").Trim();//"<cbc:TaxableAmount currencyID="SAR">964.00</cbc:TaxableAmount>" Not to be changed 
                var I_87_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "165").Trim() + TexcbcTaxExclusiveAmountcurrencyIDSAR.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "166").Trim();//"<cbc:TaxExclusiveAmount currencyID="SAR">964</cbc:TaxExclusiveAmount>" Not to be changed
                var I_87_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "167").Trim() + TextcbcTaxInclusiveAmountcurrencyIDSAR.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "168").Trim();//"<cbc:TaxInclusiveAmount currencyID="SAR">1108.90</cbc:TaxInclusiveAmount>" Not to be changed
                var I_87_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "169").Trim() + TexcbcAllowanceTotalAmountcurrencyIDSAR.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "170").Trim();//"<cbc:AllowanceTotalAmount currencyID="SAR">3</cbc:AllowanceTotalAmount>" Not to be changed
                var I_87_4 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "171").Trim() + TextcbcPrepaidAmountcurrencyIDSAR.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "172").Trim();//"<cbc:PrepaidAmount currencyID="SAR">0.00</cbc:PrepaidAmount>" Not to be changed
                var I_87_5 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "173").Trim() + TexcbcPayableAmountcurrencyIDSAR.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "174").Trim();//"<cbc:PayableAmount currencyID="SAR">1108.90</cbc:PayableAmount>" Not to be changed
                var I_89_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "175").Trim();
                //InvoiceLine

                Databarcood.AllowUserToAddRows = false;
                var I_90_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "176").Trim();
                lineNo = 0;
                fatora_line = "";
                // One InvoiceLine block per remaining row; lineNo is 1-based and becomes the line
                // ID. Column indices used: 0 name, 1 and 2 quantity/price, 3 taxable, 4 discount,
                // 5 rate, 6 tax, 7 total.
                for (int All = 0; All <= Databarcood.RowCount - 1; All++) {
                    lineNo += 1;
                    string I_90_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "177").Trim() + Convert.ToString(lineNo) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "178").Trim();
                    // The InvoicedQuantity element takes column 2 ("Quantity"); column 1 ("unit
                    // price") goes to PriceAmount.
                    var I_93_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "179").Trim() + Convert.ToString(Databarcood[2, All].Value) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "180").Trim(); //"<cbc:InvoicedQuantity unitCode="PCE">2.00</cbc:InvoicedQuantity>" Not to be changed & unitCode="PCE" no change
                    var I_94_1 = Convert.ToDouble(Databarcood[3, All].Value);
                    var I_94_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "181").Trim() + I_94_1.ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "182").Trim();//<cbc:LineExtensionAmount currencyID="SAR">22.90</cbc:LineExtensionAmount>" Not to be changed
                    var I_95_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "183").Trim();
                    if (Cheline.Checked) {

                        // TextPercent applies to every line here, ignoring each row's own rate in
                        // column 5. Example: taxable 968 at 15 gives tax 145.20.
                        PRISV = Convert.ToDouble(TextPercent.Text);
                        ValueTax = Convert.ToDouble(Databarcood[3, All].Value) * PRISV / 100;
                        cbcTaxAmountcurrencyIDSARNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "184").Trim() + ValueTax.ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "185").Trim(); // '<cbc:TaxAmount currencyID="SAR">144.90</cbc:TaxAmount>" Not to be changed
                    }
                    else {
                        ValueTax = Convert.ToDouble(Databarcood[6, All].Value);
                        cbcTaxAmountcurrencyIDSARNEW = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "184").Trim() + Databarcood[6, All].Value + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "185").Trim();   // '<cbc:TaxAmount currencyID="SAR">144.90</cbc:TaxAmount>" Not to be changed
                    }

                    // ValueTax is the line's tax, from TextPercent with Cheline, else from column 6.
                    // Example: 968 + 145.20 = 1113.20.
                    if (Chectottax.Checked) {
                        ValueTaxandTotal = Convert.ToDouble(Databarcood[3, All].Value) + ValueTax;
                        cbcRoundingAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "186").Trim() + ValueTaxandTotal.ToString("0.00") + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "187").Trim();
                    }
                    else {
                        // Column 7 is copied as text, so whatever format the grid holds goes into
                        // the XML unchanged.
                        cbcRoundingAmountcurrencyIDSAR = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "186").Trim() + Convert.ToString(Databarcood[7, All].Value) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "187").Trim();
                    }

                    var I_96_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "188").Trim();
                    var I_96_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "189").Trim();
                    var I_96_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "190").Trim() + SecurityElement.Escape(Convert.ToString(Databarcood[0, All].Value)) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "191").Trim(); //"<cbc:Name>product</cbc:Name> Not to be changed
                    var I_96_4 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "192").Trim(); //"<cac:ClassifiedTaxCategory>" Not to be changed
                    var I_96_5 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "193").Trim() + CombTAXRE.Text.Trim() + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "194").Trim();//"<cbc:ID>S</cbc:ID>" Not to be changed
                    var I_97_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "195").Trim() + Convert.ToString(Databarcood[5, All].Value) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "196").Trim();//"<cbc:Percent>15</cbc:Percent>" Not to be changed
                    var I_97_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "197").Trim();//"<cac:TaxScheme>" Not to be changed
                    var I_98_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "198").Trim() + "VAT" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "199").Trim(); //"<cbc:ID>VAT</cbc:ID>" Not to be changed
                    var I_98_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "200").Trim();//"</cac:TaxScheme>" Not to be changed
                    var I_99_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "201").Trim();//"</cac:ClassifiedTaxCategory>" Not to be changed
                    var I_99_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "202").Trim();//"</cac:Item>" Not to be changed
                    var I_99_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "203").Trim();
                    var I_99_4 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "204").Trim() + Convert.ToString(Databarcood[1, All].Value) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "205").Trim();
                    var I_100_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "206").Trim();
                    var I_100_2 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "207").Trim() + "false" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "208").Trim();//"<cbc:ChargeIndicator>false</cbc:ChargeIndicator>" Not to be changed
                    var I_100_3 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "209").Trim() + "discount" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "210").Trim(); //"<cbc:AllowanceChargeReason>discount</cbc:AllowanceChargeReason>" Not to be changed
                    var I_100_4 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "211").Trim() + Convert.ToString(Databarcood[4, All].Value) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "212").Trim();
                    var I_100_5 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "213").Trim();
                    var I_100_6 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "214").Trim();
                    var I_100_7 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "215").Trim();
                    fatora_line = fatora_line + I_90_1.Trim() + "\r\n" + I_90_2.Trim() + "\r\n" + I_93_1.Trim() + "\r\n" + I_94_2.Trim() + "\r\n" + I_95_1.Trim() + "\r\n" + cbcTaxAmountcurrencyIDSARNEW.Trim() + "\r\n" + cbcRoundingAmountcurrencyIDSAR.Trim() + "\r\n" + I_96_1.Trim() + "\r\n" + I_96_2.Trim() + "\r\n" + I_96_3.Trim() + "\r\n" + I_96_4.Trim() + "\r\n" + I_96_5.Trim() + "\r\n" + I_97_1.Trim() + "\r\n" + I_97_2.Trim() + "\r\n" + I_98_1.Trim() + "\r\n" + I_98_2.Trim() + "\r\n" + I_99_1.Trim() + "\r\n" + I_99_2.Trim() + "\r\n" + I_99_3.Trim() + "\r\n" + I_99_4.Trim() + "\r\n" + I_100_1.Trim() + "\r\n" + I_100_2.Trim() + "\r\n" + I_100_3.Trim() + "\r\n" + I_100_4.Trim() + "\r\n" + I_100_5.Trim() + "\r\n" + I_100_6.Trim() + "\r\n" + I_100_7.Trim() + "\r\n";
                }

                //'<cac:InvoiceLine>.....................</cac:InvoiceLine>
                var I_17_1 = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "216").Trim();
                // Any text outside O, E, Z and S leaves the exemption fields at their values from
                // the previous run, because they are form fields.
                if (CombTAXRE.Text == "E" || CombTAXRE.Text == "O" || CombTAXRE.Text == "Z") {
                    // The exemption code is fixed for E, O and Z; only the reason text comes from
                    // the user. That reason is TexASKZEROR, whose default is an Arabic placeholder
                    // sentence.
                    cbcTaxExemptionReasonCode = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "217").Trim() + "VATEX-SA-29-7" + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "218").Trim();
                    cbcTaxExemptionReason = GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "219").Trim() + SecurityElement.Escape(TexASKZEROR.Text.Trim()) + GetSettingItem("InvoiceConfig/InvoiceConfig.ini", "220").Trim();
                }
                else if (CombTAXRE.Text == "S") {
                    cbcTaxExemptionReasonCode = "";
                    cbcTaxExemptionReason = "";
                }

                // The order of concatenation is the element order of the XML, and the config keys
                // are numbered to match it. The exemption pair is inserted both in the
                // AllowanceCharge and in the TaxSubtotal TaxCategory.
                XML02 = Versionid.Trim() + "\r\n" + VersionCours.Trim() + "\r\n" + profileid.Trim() + "\r\n" + invoiceIdid.Trim() + "\r\n" + guidid.Trim() + "\r\n" + dateid.Trim() + "\r\n" + timeid.Trim() + "\r\n" + InvoiceTypeCodeCOMid.Trim() + "\r\n" + currenade.Trim() + "\r\n" + currenaid.Trim() + "\r\n" + B01_1.Trim() + "\r\n" + B01_2.Trim() + "\r\n" + B01_3.Trim() + "\r\n" + B01_4 + "\r\n" + B01_5 + "\r\n" + I_18_1.Trim() + "\r\n" + I_18_2.Trim() + "\r\n" + I_18_3.Trim() + "\r\n" + i_18_4.Trim() + "\r\n" + I_19_1.Trim() + "\r\n" + I_19_2.Trim() + "\r\n" + I_19_3.Trim() + "\r\n" + I_20_1.Trim() + "\r\n" + I_20_2.Trim() + "\r\n" + I_20_3.Trim() + "\r\n" + I_24_1.Trim() + "\r\n" + I_24_2.Trim() + "\r\n" + I_24_3.Trim() + "\r\n" + I_24_4.Trim() + "\r\n" + I_24_5.Trim() + "\r\n" + I_24_6.Trim() + "\r\n" + I_26_1.Trim() + "\r\n" + I_26_2.Trim() + "\r\n" + I_27_1.Trim() + "\r\n" + I_27_2.Trim() + "\r\n" + I_28_1.Trim() + "\r\n" + I_28_2.Trim() + "\r\n" + I_28_3.Trim() + "\r\n" + i_29_1.Trim() + "\r\n" + I_29_2.Trim() + "\r\n" + I_30_1.Trim() + "\r\n" + I_31_1.Trim() + "\r\n" + I_32_1.Trim() + "\r\n" + I_32_2.Trim() + "\r\n" + I_32_3.Trim() + "\r\n" + I_33_1.Trim() + "\r\n" + I_33_2.Trim() + "\r\n" + I_33_3.Trim() + "\r\n" + I_34_1.Trim() + "\r\n" + I_34_2.Trim() + "\r\n" + I_35_1.Trim() + "\r\n" + I_35_2.Trim() + "\r\n" + I_36_1.Trim() + "\r\n" + I_37_1.Trim() + "\r\n" + I_38_1.Trim() + "\r\n" + I_39_1.Trim() + "\r\n" + I_39_2.Trim() + "\r\n" + I_40_1.Trim() + "\r\n" + I_41_1.Trim() + "\r\n" + I_42_1.Trim() + "\r\n" + I_42_2.Trim() + "\r\n" + I_43_1.Trim() + "\r\n" + I_43_2.Trim() + "\r\n" + I_44_1.Trim() + "\r\n" + I_44_2.Trim() + "\r\n" + I_45_1.Trim() + "\r\n" + I_45_2.Trim() + "\r\n" + I_46_1.Trim() + "\r\n" + I_46_2.Trim() + "\r\n" + I_46_3.Trim() + "\r\n" + I_47_1.Trim() + "\r\n" + I_47_2.Trim() + "\r\n" + I_48_1.Trim() + "\r\n" + I_50_1.Trim() + "\r\n" + I_51_1.Trim() + "\r\n" + I_51_2.Trim() + "\r\n" + I_51_3.Trim() + "\r\n" + I_52_1.Trim() + "\r\n" + I_52_2.Trim() + "\r\n" + I_53_1.Trim() + "\r\n" + I_53_2.Trim() + "\r\n" + I_54_1.Trim() + "\r\n" + i_55_1.Trim() + "\r\n" + I_56_1.Trim() + "\r\n" + I_57_1.Trim() + "\r\n" + I_57_2.Trim() + "\r\n" + I_58_1.Trim() + "\r\n" + I_60_1.Trim() + "\r\n" + I_61_1.Trim() + "\r\n" + I_61_2.Trim() + "\r\n" + I_62_1.Trim() + "\r\n" + I_62_2.Trim() + "\r\n" + I_63_1.Trim() + "\r\n" + I_63_2.Trim() + "\r\n" + I_63_3.Trim() + "\r\n" + I_63_4.Trim() + "\r\n" + I_64_1.Trim() + "\r\n" + I_64_2.Trim() + "\r\n" + I_64_3.Trim() + "\r\n" + I_65_1.Trim() + "\r\n" + I_65_2.Trim() + "\r\n" + I_66_1.Trim() + "\r\n" + I_66_2.Trim() + "\r\n" + I_67_1.Trim() + "\r\n" + I_67_2.Trim() + "\r\n" + I_69_1.Trim() + "\r\n" + I_69_2.Trim() + "\r\n" + cbcTaxExemptionReasonCode + "\r\n" + cbcTaxExemptionReason + "\r\n" + I_70_1.Trim() + "\r\n" + I_71_1.Trim() + "\r\n" + I_71_2.Trim() + "\r\n" + I_72_1.Trim() + "\r\n" + I_72_2.Trim() + "\r\n" + I_73_1.Trim() + "\r\n" + I_73_2.Trim() + "\r\n" + I_73_3.Trim() + "\r\n" + I_74_1.Trim() + "\r\n" + I_75_1.Trim() + "\r\n" + I_76_1.Trim() + "\r\n" + I_77_1.Trim() + "\r\n" + I_77_2.Trim() + "\r\n" + cbcTaxExemptionReasonCode + "\r\n" + cbcTaxExemptionReason + "\r\n" + I_78_1.Trim() + "\r\n" + I_79_1.Trim() + "\r\n" + I_79_2.Trim() + "\r\n" + I_80_1.Trim() + "\r\n" + I_81_1.Trim() + "\r\n" + I_81_2.Trim() + "\r\n" + I_81_3.Trim() + "\r\n" + I_82_1.Trim() + "\r\n" + I_83_1.Trim() + "\r\n" + I_85_1.Trim() + "\r\n" + I_85_2.Trim() + "\r\n" + I_87_1.Trim() + "\r\n" + I_87_2.Trim() + "\r\n" + I_87_3.Trim() + "\r\n" + I_87_4.Trim() + "\r\n" + I_87_5.Trim() + "\r\n" + I_89_1.Trim() + "\r\n" + fatora_line + I_17_1.Trim();
                FATORA.Text = XML02;
                if (FATORA.Text.Length > 10) {
                    var sFatora = FATORA.Text.Trim();
                    var Filepath = Application.StartupPath + @"\Xml_File\Smulation";
                    // "hh" is a 12-hour clock with no AM/PM, and resolution is one second, so two
                    // runs in the same second or twelve hours apart on the same date overwrite the
                    // same file.
                    var Newfilename = DateTime.Now.ToString("yyyy-MM-dd-hhmmss");
                    Newfilename = Newfilename + ".xml";
                    if (!Directory.Exists(Filepath)) {
                        Directory.CreateDirectory(Filepath);
                    }

                    // Patchuser is set before the write; if WriteAllText throws, the path still
                    // points at a file that was not written.
                    Patchuser.Text = Filepath + "\\" + Newfilename;
                    File.WriteAllText(Filepath + "\\" + Newfilename, sFatora);
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message + " XML Page Error");
            }

        }


        public void FATORA_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e) {

        }

        public void TextBox1_DoubleClick(object sender, System.EventArgs e) {

        }
        /// <summary>
        /// A method to open an XML document to be tested.
        /// </summary>
        public void Button8_Click(System.Object sender, System.EventArgs e) {
            try {
                OpenFileDialog_XML.Title = "Set XML File";
                OpenFileDialog_XML.Filter = "XML (*.XML;*.xml)|*.XML;*.xml|All files (*.*)|*.*";
                OpenFileDialog_XML.DefaultExt = "xml";
                OpenFileDialog_XML.FilterIndex = 1;
                OpenFileDialog_XML.FileName = "";
                if (OpenFileDialog_XML.ShowDialog() == DialogResult.OK) {
                    // Get the path and file name
                    sFilePath = OpenFileDialog_XML.FileName;
                    // Check if the file exists
                    if (!File.Exists(sFilePath)) {
                        return;
                    }

                    Patchuser.Text = sFilePath;
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        public void invoiceXML_Load(object sender, System.EventArgs e) {

        }

        public void Databarcood_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {

            try {
                decimal AllowanceTotal = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[4].Value);
                // Calculate TotalAmount (with or without discount)
                if (Checkasm.Checked) {
                    Databarcood.Rows[e.RowIndex].Cells[3].Value = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[1].Value) * Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[2].Value);
                    Databarcood.Columns[3].DefaultCellStyle.Format = "N2";
                }
                else {
                    Databarcood.Rows[e.RowIndex].Cells[3].Value = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[1].Value) * Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[2].Value) - AllowanceTotal;
                    Databarcood.Columns[3].DefaultCellStyle.Format = "N2";
                }

                // Calculate TaxAmount
                decimal TaxAmount = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[3].Value) * Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[5].Value) / 100;
                Databarcood.Rows[e.RowIndex].Cells[6].Value = TaxAmount.ToString("0.00");
                // Calculate TotalAmount (with TaxAmount)
                decimal TotalAmount = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[3].Value) + Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[6].Value);
                Databarcood.Rows[e.RowIndex].Cells[7].Value = TotalAmount.ToString("0.00");
                // Sum of TotalAmount in all rows
                decimal SumTotalAmount = default;
                for (int i = 0; i < Databarcood.RowCount; i++) {
                    // This loop and the next sum the same column 3. TaxableAmount and TaxExclusive
                    // differ only by the allowance the second takes off with Checkasm.
                    SumTotalAmount = SumTotalAmount + Convert.ToDecimal(Databarcood.Rows[i].Cells[3].Value); // 
                }

                TexTaxableAmount.Text = SumTotalAmount.ToString("0.00");
                // Sum of TaxRate in all rows
                decimal SumTaxRate = default;
                for (int i = 0; i < Databarcood.RowCount; i++) {
                    SumTaxRate = SumTaxRate + Convert.ToDecimal(Databarcood.Rows[i].Cells[3].Value);
                }

                // Sum of Discount in all rows
                decimal SumTotalAllowance = default;
                for (int i = 0; i < Databarcood.RowCount; i++) {
                    SumTotalAllowance = SumTotalAllowance + Convert.ToDecimal(Databarcood.Rows[i].Cells[4].Value);
                }

                TexcbcAllowanceTotalAmountcurrencyIDSAR.Text = SumTotalAllowance.ToString("0.00");
                // Without Checkasm the discount is already off column 3, so the totals take it off
                // only with Checkasm.
                decimal x = Checkasm.Checked ? Convert.ToDecimal(TexcbcAllowanceTotalAmountcurrencyIDSAR.Text) : 0;
                TexcbcTaxExclusiveAmountcurrencyIDSAR.Text = (SumTaxRate - x).ToString("0.00");
                // Sum of TaxAmount in all rows
                decimal SumTaxAmount = default;
                for (int i = 0; i < Databarcood.RowCount; i++) {
                    SumTaxAmount = SumTaxAmount + Convert.ToDecimal(Databarcood.Rows[i].Cells[6].Value);
                }

                TexTaxTotal.Text = SumTaxAmount.ToString("0.00");
                // Sum of TotalAmount in all rows
                decimal SumTotalAmount1 = default;
                for (int i = 0; i < Databarcood.RowCount; i++) {
                    SumTotalAmount1 = SumTotalAmount1 + Convert.ToDecimal(Databarcood.Rows[i].Cells[7].Value);
                }

                decimal Z = Checkasm.Checked ? Convert.ToDecimal(TexcbcAllowanceTotalAmountcurrencyIDSAR.Text) : 0;
                // Payable and inclusive are computed the same way, sum of column 7 less the
                // allowance with Checkasm. Example: 1113.20 - 2.00 = 1111.20.
                TexcbcPayableAmountcurrencyIDSAR.Text = (SumTotalAmount1 - Z).ToString("0.00");
                // Sum of TotalAmount in all rows
                decimal SumTotalAmount2 = default;
                for (int i = 0; i < Databarcood.RowCount; i++) {
                    SumTotalAmount2 = SumTotalAmount2 + Convert.ToDecimal(Databarcood.Rows[i].Cells[7].Value);
                }

                decimal Z1 = Checkasm.Checked ? Convert.ToDecimal(TexcbcAllowanceTotalAmountcurrencyIDSAR.Text) : 0;
                TextcbcTaxInclusiveAmountcurrencyIDSAR.Text = (SumTotalAmount2 - Z1).ToString("0.00");
            }
            catch (Exception ex) {
                // Any parse failure in the recalculation lands here. A culture that uses comma as
                // the decimal separator fails on the dotted values that ToString("0.00") writes.
                MessageBox.Show("تأكد عدم ادخال قيم حرفية أو العبث بطرق الادخال كالفواصل المعكوفة , استخدم النقطة. للفصل بين الهلل غير مقبول ادخال عمليات غير منطقية " + Environment.NewLine + " Make sure not to enter literal values or tamper with input methods. It is not acceptable to enter illogical operations", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        public void Databarcood_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            try {
                decimal AllowanceTotal = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[4].Value);
                // Calculate TotalAmount (with or without discount)
                if (Checkasm.Checked) {
                    Databarcood.Rows[e.RowIndex].Cells[3].Value = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[1].Value) * Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[2].Value);
                    Databarcood.Columns[3].DefaultCellStyle.Format = "N2";
                }
                else {
                    Databarcood.Rows[e.RowIndex].Cells[3].Value = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[1].Value) * Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[2].Value) - AllowanceTotal;
                    Databarcood.Columns[3].DefaultCellStyle.Format = "N2";
                }

                // Calculate TaxAmount
                decimal TaxAmount = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[3].Value) * Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[5].Value) / 100;
                Databarcood.Rows[e.RowIndex].Cells[6].Value = TaxAmount.ToString("0.00");
                // Calculate TotalAmount (with TaxAmount)
                decimal TotalAmount = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[3].Value) + Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[6].Value);
                Databarcood.Rows[e.RowIndex].Cells[7].Value = TotalAmount.ToString("0.00");
                // Sum of TotalAmount in all rows
                decimal SumTotalAmount = default;
                for (int i = 0, loopTo = Databarcood.RowCount - 1; i <= loopTo; i++) {
                    SumTotalAmount = SumTotalAmount + Convert.ToDecimal(Databarcood.Rows[i].Cells[3].Value); // 
                }

                TexTaxableAmount.Text = SumTotalAmount.ToString("0.00");
                // Sum of TaxRate in all rows
                decimal SumTaxRate = default;
                for (int i = 0, loopTo1 = Databarcood.RowCount - 1; i <= loopTo1; i++) {
                    SumTaxRate = SumTaxRate + Convert.ToDecimal(Databarcood.Rows[i].Cells[3].Value);
                }

                // Sum of Discount in all rows
                decimal SumTotalAllowance = default;
                for (int i = 0, loopTo2 = Databarcood.RowCount - 1; i <= loopTo2; i++) {
                    SumTotalAllowance = SumTotalAllowance + Convert.ToDecimal(Databarcood.Rows[i].Cells[4].Value);
                }

                TexcbcAllowanceTotalAmountcurrencyIDSAR.Text = SumTotalAllowance.ToString("0.00");
                // Without Checkasm the discount is already off column 3, so the totals take it off
                // only with Checkasm.
                decimal x = Checkasm.Checked ? Convert.ToDecimal(TexcbcAllowanceTotalAmountcurrencyIDSAR.Text) : 0;
                TexcbcTaxExclusiveAmountcurrencyIDSAR.Text = (SumTaxRate - x).ToString("0.00");
                // Sum of TaxAmount in all rows
                decimal SumTaxAmount = default;
                for (int i = 0, loopTo3 = Databarcood.RowCount - 1; i <= loopTo3; i++) {
                    SumTaxAmount = SumTaxAmount + Convert.ToDecimal(Databarcood.Rows[i].Cells[6].Value);
                }

                // Unlike the other handlers, the tax total is not fixed to two decimals here. A
                // sum such as 145.200 keeps the decimal's own scale and flows into the XML as
                // written.
                TexTaxTotal.Text = SumTaxAmount.ToString();
                // Sum of TotalAmount in all rows
                decimal SumTotalAmount1 = default;
                for (int i = 0, loopTo4 = Databarcood.RowCount - 1; i <= loopTo4; i++) {
                    SumTotalAmount1 = SumTotalAmount1 + Convert.ToDecimal(Databarcood.Rows[i].Cells[7].Value);
                }

                decimal Z = Checkasm.Checked ? Convert.ToDecimal(TexcbcAllowanceTotalAmountcurrencyIDSAR.Text) : 0;
                TexcbcPayableAmountcurrencyIDSAR.Text = (SumTotalAmount1 - Z).ToString("0.00");
                // Sum of TotalAmount in all rows
                double SumTotalAmount2 = 0d;
                // From this point double is used instead of decimal, so the inclusive total can
                // differ in the last cent from the decimal payable total before rounding to two
                // places.
                for (int i = 0; i <= Databarcood.RowCount - 1; i++) {
                    SumTotalAmount2 = SumTotalAmount2 + Convert.ToDouble(Databarcood.Rows[i].Cells[7].Value);
                }

                var Z1 = Checkasm.Checked ? double.Parse(TexcbcAllowanceTotalAmountcurrencyIDSAR.Text) : 0d;
                TextcbcTaxInclusiveAmountcurrencyIDSAR.Text = (SumTotalAmount2 - Z1).ToString("0.00");
            }
            catch (Exception ex) {
                MessageBox.Show("تأكد عدم ادخال قيم حرفية أو العبث بطرق الادخال كالفواصل المعكوفة , استخدم النقطة. للفصل بين الهلل غير مقبول ادخال عمليات غير منطقية " + Environment.NewLine + " Make sure not to enter literal values or tamper with input methods. It is not acceptable to enter illogical operations ", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }


        }

        public void Databarcood_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            try {
                decimal AllowanceTotal = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[4].Value);
                // Calculate TotalAmount (with discount)
                Databarcood.Rows[e.RowIndex].Cells[3].Value = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[1].Value) * Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[2].Value) - AllowanceTotal;
                Databarcood.Columns[3].DefaultCellStyle.Format = "N2";
                // Calculate TaxAmount
                decimal TaxAmount = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[3].Value) * Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[5].Value) / 100;
                Databarcood.Rows[e.RowIndex].Cells[6].Value = TaxAmount.ToString("0.00");
                // Calculate TotalAmount (with TaxAmount)
                decimal TotalAmount = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[3].Value) + Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[6].Value);
                Databarcood.Rows[e.RowIndex].Cells[7].Value = TotalAmount.ToString("0.00");
                // Sum of TotalAmount in all rows
                decimal SumTotalAmount = default;
                for (int i = 0, loopTo = Databarcood.RowCount - 1; i <= loopTo; i++) {
                    SumTotalAmount = SumTotalAmount + Convert.ToDecimal(Databarcood.Rows[i].Cells[3].Value); // 
                }

                TexTaxableAmount.Text = SumTotalAmount.ToString("0.00");
                // Sum of TaxRate in all rows
                decimal SumTaxRate = default;
                for (int i = 0, loopTo1 = Databarcood.RowCount - 1; i <= loopTo1; i++) {
                    SumTaxRate = SumTaxRate + Convert.ToDecimal(Databarcood.Rows[i].Cells[3].Value);
                }

                // Sum of Discount in all rows
                decimal SumTotalAllowance = default;
                for (int i = 0, loopTo2 = Databarcood.RowCount - 1; i <= loopTo2; i++) {
                    SumTotalAllowance = SumTotalAllowance + Convert.ToDecimal(Databarcood.Rows[i].Cells[4].Value);
                }

                TexcbcAllowanceTotalAmountcurrencyIDSAR.Text = SumTotalAllowance.ToString("0.00");
                // The discount is already off column 3, so the totals take nothing more off.
                decimal x = 0;
                TexcbcTaxExclusiveAmountcurrencyIDSAR.Text = (SumTaxRate - x).ToString("0.00");
                // Sum of TaxAmount in all rows
                decimal SumTaxAmount = default;
                for (int i = 0, loopTo3 = Databarcood.RowCount - 1; i <= loopTo3; i++) {
                    SumTaxAmount = SumTaxAmount + Convert.ToDecimal(Databarcood.Rows[i].Cells[6].Value);
                }

                TexTaxTotal.Text = SumTaxAmount.ToString("0.00");
                // Sum of TotalAmount in all rows
                decimal SumTotalAmount1 = default;
                for (int i = 0, loopTo4 = Databarcood.RowCount - 1; i <= loopTo4; i++) {
                    SumTotalAmount1 = SumTotalAmount1 + Convert.ToDecimal(Databarcood.Rows[i].Cells[7].Value);
                }

                decimal Z = 0;
                TexcbcPayableAmountcurrencyIDSAR.Text = (SumTotalAmount1 - Z).ToString("0.00");
                // Sum of TotalAmount in all rows
                double SumTotalAmount2 = 0d;
                for (int i = 0; i <= Databarcood.RowCount - 1; i++) {
                    SumTotalAmount2 = SumTotalAmount2 + Convert.ToDouble(Databarcood.Rows[i].Cells[7].Value);
                }

                var Z1 = 0d;
                TextcbcTaxInclusiveAmountcurrencyIDSAR.Text = (SumTotalAmount2 - Z1).ToString("0.00");
            }
            catch (Exception ex) {
                MessageBox.Show("تأكد عدم ادخال قيم حرفية أو العبث بطرق الادخال كالفواصل المعكوفة , استخدم النقطة. للفصل بين الهلل غير مقبول ادخال عمليات غير منطقية " + Environment.NewLine + " Make sure not to enter literal values or tamper with input methods. It is not acceptable to enter illogical operations ", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }
        public void certificateContent_TextChanged(object sender, System.EventArgs e) {

        }

        public void privateKey_TextChanged(object sender, System.EventArgs e) {

        }

        public void Databarcood_CellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            try {
                decimal AllowanceTotal = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[4].Value);
                // Calculate TotalAmount (with discount)
                Databarcood.Rows[e.RowIndex].Cells[3].Value = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[1].Value) * Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[2].Value) - AllowanceTotal;
                Databarcood.Columns[3].DefaultCellStyle.Format = "N2";
                // Calculate TaxAmount
                decimal TaxAmount = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[3].Value) * Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[5].Value) / 100;
                Databarcood.Rows[e.RowIndex].Cells[6].Value = TaxAmount.ToString("0.00");
                // Calculate TotalAmount (with TaxAmount)
                decimal TotalAmount = Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[3].Value) + Convert.ToDecimal(Databarcood.Rows[e.RowIndex].Cells[6].Value);
                Databarcood.Rows[e.RowIndex].Cells[7].Value = TotalAmount.ToString("0.00");
                // Sum of TotalAmount in all rows
                decimal SumTotalAmount = default;
                for (int i = 0, loopTo = Databarcood.RowCount - 1; i <= loopTo; i++) {
                    SumTotalAmount = SumTotalAmount + Convert.ToDecimal(Databarcood.Rows[i].Cells[3].Value); // 
                }

                TexTaxableAmount.Text = SumTotalAmount.ToString("0.00");
                // Sum of TaxRate in all rows
                decimal SumTaxRate = default;
                for (int i = 0, loopTo1 = Databarcood.RowCount - 1; i <= loopTo1; i++) {
                    SumTaxRate = SumTaxRate + Convert.ToDecimal(Databarcood.Rows[i].Cells[3].Value);
                }

                // Sum of Discount in all rows
                decimal SumTotalAllowance = default;
                for (int i = 0, loopTo2 = Databarcood.RowCount - 1; i <= loopTo2; i++) {
                    SumTotalAllowance = SumTotalAllowance + Convert.ToDecimal(Databarcood.Rows[i].Cells[4].Value);
                }

                TexcbcAllowanceTotalAmountcurrencyIDSAR.Text = SumTotalAllowance.ToString("0.00");
                // The discount is already off column 3, so the totals take nothing more off.
                decimal x = 0;
                TexcbcTaxExclusiveAmountcurrencyIDSAR.Text = (SumTaxRate - x).ToString("0.00");
                // Sum of TaxAmount in all rows
                decimal SumTaxAmount = default;
                for (int i = 0, loopTo3 = Databarcood.RowCount - 1; i <= loopTo3; i++) {
                    SumTaxAmount = SumTaxAmount + Convert.ToDecimal(Databarcood.Rows[i].Cells[6].Value);
                }

                TexTaxTotal.Text = SumTaxAmount.ToString("0.00");
                // Sum of TotalAmount in all rows
                decimal SumTotalAmount1 = default;
                for (int i = 0, loopTo4 = Databarcood.RowCount - 1; i <= loopTo4; i++) {
                    SumTotalAmount1 = SumTotalAmount1 + Convert.ToDecimal(Databarcood.Rows[i].Cells[7].Value);
                }

                decimal Z = 0;
                TexcbcPayableAmountcurrencyIDSAR.Text = (SumTotalAmount1 - Z).ToString("0.00");
                // Sum of TotalAmount in all rows
                double SumTotalAmount2 = 0d;
                for (int i = 0; i <= Databarcood.RowCount - 1; i++) {
                    SumTotalAmount2 = SumTotalAmount2 + Convert.ToDouble(Databarcood.Rows[i].Cells[7].Value);
                }

                var Z1 = 0d;
                TextcbcTaxInclusiveAmountcurrencyIDSAR.Text = (SumTotalAmount2 - Z1).ToString("0.00");
            }
            catch (Exception ex) {
                MessageBox.Show("تأكد عدم ادخال قيم حرفية أو العبث بطرق الادخال كالفواصل المعكوفة , استخدم النقطة. للفصل بين الهلل غير مقبول ادخال عمليات غير منطقية " + Environment.NewLine + " Make sure not to enter literal values or tamper with input methods. It is not acceptable to enter illogical operations ", "تنبيه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        public void ButREP_Click(object sender, System.EventArgs e) {
            // All three of signed XML, UUID and hash must be filled; they are sent together and
            // must belong to the same invoice. UUIDte is refreshed by Button7, so generating again
            // after signing mismatches them.
            if (TextBox1.Text.Trim() == "" || UUIDte.Text.Trim() == "" || TextH.Text.Trim() == "") {
                Interaction.MsgBox("لم توقع الفاتورة لكي تشاركها (:" + '\r' + '\n' + " You didn't sign the bill in order to share it (: ", MsgBoxStyle.Critical, "تنبيه");
            }
            else {
                Form1.Default.Show();
                Form1.Default.TabControl1.SelectTab("TabPage3");
                Form1.Default.uuid.Text = UUIDte.Text.Trim();
                Form1.Default.invoiceHash.Text = TextH.Text.Trim();
                var invoice = TextBox1.Text.Trim();
                // The signed XML is sent as UTF-8 Base64; EncodeBase64 returns null on failure,
                // which is then assigned to the field.
                Form1.Default.invoice.Text = EncodeBase64(invoice);
                Form1.Default.ButtV2.PerformClick();
                // This form closes after handing off, and the FormClosed handler clears the shared
                // default instance only when this is that instance.
                Close();
            }
        }

        public void Butsaveqr_Click(object sender, System.EventArgs e) {
            try {
                var saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
                if (imgQR.Image == null) {
                }
                else {
                    saveFileDialog1.Filter = "JPEG|*.jpg|Bitmap|*.bmp|Gif|*.gif|PNG|*.png";
                    saveFileDialog1.Title = "Enter code QR";
                    // The suggested name uses the 12-hour "hh" without AM/PM.
                    saveFileDialog1.FileName = Guid.NewGuid().ToString() + DateTime.Now.ToString("-MMyyyyhh");
                    saveFileDialog1.ShowDialog();
                    if (saveFileDialog1.FileName != "") {
                        // FilterIndex is 1-based and follows the filter order JPEG, Bitmap, Gif,
                        // PNG.
                        switch (saveFileDialog1.FilterIndex) {
                            case 1:
                                imgQR.Image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                            case 2:
                                imgQR.Image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                            break;
                            case 3:
                                imgQR.Image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                            break;
                            case 4:
                                imgQR.Image.Save(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex) {
            }
        }

        public void Label29_Click(object sender, System.EventArgs e) {
            Microsoft.VisualBasic.Interaction.MsgBox(" Do Not modify the file so As Not To change the systematic sequence Of the UBL document " + "\r\n" + "لا تعدل على الملف حتى لا يتغير التسلسل النظامي لصيقة المعيار العالمي UBL "  + "\r\n" +   "You can only edit here" + "\r\n" + "0211010" + "\r\n" + "Simplified tax invoice = 0211010 & Tax bill =  0111010  ", Microsoft.VisualBasic.MsgBoxStyle.Information, "Important alert تنبيه مهم");
            System.Diagnostics.Process.Start("InvoiceConfig");
            System.Diagnostics.Process.Start("InvoiceConfig\\InvoiceConfig.ini");
        }

        public void InvoiceTypeCodeCOM_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (InvoiceTypeCodeCOM.Text.Trim() == "383" || InvoiceTypeCodeCOM.Text.Trim() == "381") {
                Referencetotheinvoice.Enabled = true;
                InstructionNote.Enabled = true;
                Referencetotheinvoice.Text = "Invoice Number 1; Invoice Issue Date " + DateTime.Now.ToString("yyyy-MM-dd");
                InstructionNote.Text = "Returned items";
            }
            else {
                // Both branches enable the fields; for types other than 381 and 383 the values
                // become the literal "NONE", which is still written into the BillingReference and
                // InstructionNote elements.
                Referencetotheinvoice.Enabled = true;
                InstructionNote.Enabled = true;
                Referencetotheinvoice.Text = "NONE";
                InstructionNote.Text = "NONE";
            }
        }

        public void Button9_Click(object sender, System.EventArgs e) {
            Microsoft.VisualBasic.Interaction.MsgBox("الشهادة المستخدمة المقبولة هنا يتم استخلاصها بعد توقيع ملف السي اس ار ولا يتم قبول اي شهادة اخرى ما لم توقع  قبل استخدامها" + "\r\n" + "The certificate used And accepted here Is extracted after signing the CSR file, And any other certificate Is Not accepted unless it Is signed before using it.", Microsoft.VisualBasic.MsgBoxStyle.Exclamation);
            OpenFileDialog1.Title = "Please Select TEXT File";
            OpenFileDialog1.Filter = "Text File|*.txt|Text File|*.csr";
            OpenFileDialog1.FileName = "taxpayer.csr";
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK) {
                certificateContent.Text = "";
                foreach (string line in System.IO.File.ReadLines(OpenFileDialog1.FileName)) {
                    // Lines are joined with no separator, so PEM headers and body run together.
                    // The file replaces what the box held.
                    certificateContent.Text += line;
                }
            }
        }

        public void Button10_Click(object sender, System.EventArgs e) {
            Microsoft.VisualBasic.Interaction.MsgBox("تاكد عدم شمول المفتاح الخاص فراغات ولا بداية الفوتر او  نهاية الهيدر" + "\r\n" + "Make sure that the private key does Not include any spaces Or the beginning of the footer Or the end of the header", Microsoft.VisualBasic.MsgBoxStyle.Exclamation);
            OpenFileDialog2.Title = "Please Select TEXT File";
            OpenFileDialog2.Filter = "Text File|*.txt|Text File|*.pem";
            OpenFileDialog2.FileName = "privatekey.pem";
            if (OpenFileDialog2.ShowDialog() == DialogResult.OK) {
                privateKey.Text = "";
                foreach (string line in System.IO.File.ReadLines(OpenFileDialog2.FileName)) {
                    // Same join-without-newline behaviour as the certificate loader; the file
                    // replaces the box's placeholder value.
                    privateKey.Text += line;
                }
            }
        }

        public void Buttcle_Click(object sender, System.EventArgs e) {
            if (TextBox1.Text.Trim() == "" || UUIDte.Text.Trim() == "" || TextH.Text.Trim() == "") {
                Interaction.MsgBox("لم توقع الفاتورة لكي تشاركها (" + '\r' + '\n' + " You didn't sign the bill in order to share it (: ", MsgBoxStyle.Critical, "تنبيه");
            }
            else {
                Form1.Default.Show();
                Form1.Default.TabControl1.SelectTab("TabPage3");
                Form1.Default.uuid_CLR.Text = UUIDte.Text.Trim();
                Form1.Default.invoiceHash_CLR.Text = TextH.Text.Trim();
                var invoice = TextBox1.Text.Trim();
                Form1.Default.CLEARED.Text = EncodeBase64(invoice);
                Form1.Default.Button5.PerformClick();
                Close();
            }
        }

        public void Bsher_Click(object sender, System.EventArgs e) {
            if (TextBox1.Text.Trim() == "" || UUIDte.Text.Trim() == "" || TextH.Text.Trim() == "") {
                Interaction.MsgBox("لم توقع الفاتورة لكي تشاركها يجب توقيع الست فواتير بالشكل الصحيح (:" + '\r' + '\n' + " You didn't sign the bill in order to share it (: ", MsgBoxStyle.Critical, "تنبيه");
            }
            else {
                Form1.Default.Show();
                Form1.Default.TabControl1.SelectTab("TabPage5");
                Form1.Default.uuid2.Text = UUIDte.Text.Trim();
                Form1.Default.invoiceHash2.Text = TextH.Text.Trim();
                var invoice = TextBox1.Text.Trim();
                Form1.Default.invoice2.Text = EncodeBase64(invoice);
                Form1.Default.Button4.PerformClick();
                // The share path keeps this form open and appends each type code shared, so the
                // side box lists what has been sent in this session.
                TextSharedTypeCodes.Text += InvoiceTypeCodeCOM.Text + '\r' + '\n';
            }
        }

        public void CombTAXRE_SelectedIndexChanged(object sender, EventArgs e) {
            switch (CombTAXRE.Text.Trim()) {
				case "O":
					TexASKZEROR.Visible = true;
					break;
					
				case "E":
					TexASKZEROR.Visible = true;	
					break;
					
				 case "Z":
					TexASKZEROR.Visible = true;
					break;
					// Only S reaches this branch from the list. It clears the reason so that no
					// exemption reason remains from an earlier choice.
					default:
						TexASKZEROR.Text = "";
						TexASKZEROR.Visible = false;
						break;
				
			}
		}
	}
}
