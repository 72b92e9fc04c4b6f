/*
 * Tests for the older invoice builder Cls_Invo_Xml and for Create_QR, run from the program's
 * output folder. The tests cover the whole path: build the invoice XML, save it, and sign it with
 * a certificate and key. The signed file is then checked for its digest, signature, QR payload and
 * validator verdict. Ui.Answering runs an action and returns the notices it raised, and the tests
 * match on those texts. Ui.Guard is held for each test instance and released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Xunit;
using WindowsFormsApp1;

namespace RalteRex.Tests
{
    /// <summary>The older builder WindowsFormsApp1.Cls_Invo_Xml and Create_QR.</summary>
    public class OlderBuilderTests : IDisposable
    {
        /// <summary>
        /// xunit makes a new instance per test, so each test gets its own guard and Dispose
        /// releases it.
        /// </summary>
        readonly IDisposable guard = Ui.Guard();

        public OlderBuilderTests()
        {
            // The builder reads its template from the current folder, so every test starts in the
            // program's bin folder.
            Directory.SetCurrentDirectory(InvoiceWindowTests.Bin);
            // A WinForms context on the test thread would take xunit's continuations and never run them.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public void Dispose() => guard.Dispose();

        /// <summary>
        /// The fixture invoice is INV-7, issued at 09:30 on 2024-05-01. Its lines are 2 × 5 = 10
        /// plus 1.50 tax, and 20 plus 3.00 tax, giving 30.00 taxable, 4.50 tax and 34.50 in total.
        /// "pens &amp; ink" checks that an ampersand survives XML escaping.
        /// </summary>
        static Cls_Invo_Xml Invoice() => new Cls_Invo_Xml("INV-7", new DateTime(2024, 5, 1, 9, 30, 0), "388", "6", "",
            "1010101010", "300000000000003", "2024-05-01", "2024-05-02", "10", "0.00", "S", "15",
            "4.50", "30.00", "30.00", "34.50", "0.00", "34.50", new List<Cls_Invo_Xml_D>
            {
                new Cls_Invo_Xml_D { counter = 1, Item_name = "pens & ink", Quantity = 2, Unit_Price = 5, Taxable_Amount = 10, Tax_Rate = 15, Tax_Amount = 1.5m, Total_Amount_WithTax = 11.5m },
                new Cls_Invo_Xml_D { counter = 2, Item_name = "book", Quantity = 1, Unit_Price = 20, Taxable_Amount = 20, Tax_Rate = 15, Tax_Amount = 3, Total_Amount_WithTax = 23 },
            });

        [Fact]
        public void Builds_saves_signs_hashes_and_QR_codes_an_invoice()
        {
            var x = Invoice();
            string saved = Keys.File_("older.xml"), signed = Keys.File_("older-signed.xml");
            // Xml_Save returns the path it wrote, and the saved path given to Answering must come
            // back unchanged.
            Assert.Contains("XML Page new Generated !", Ui.Answering(() => Assert.Equal(saved, x.Xml_Save()), saved));
            var doc = Xml.Load(saved);
            Assert.Equal("INV-7", Xml.Text(doc, "/*/cbc:ID"));
            Assert.Equal("09:30:00", Xml.Text(doc, "/*/cbc:IssueTime"));
            // The PIH reference must hold what Xml.Pih derives from the "6" passed to the builder.
            Assert.Equal(Xml.Pih("6"), Xml.Text(doc, "//cac:AdditionalDocumentReference[cbc:ID='PIH']//cbc:EmbeddedDocumentBinaryObject"));
            Assert.Equal("pens & ink", Xml.Text(doc, "//cac:InvoiceLine[cbc:ID='1']/cac:Item/cbc:Name"));
            Assert.Equal("book", Xml.Text(doc, "//cac:InvoiceLine[cbc:ID='2']/cac:Item/cbc:Name"));
            // The unsigned file carries exactly one SignatureMethod element.
            Assert.Equal(1, doc.GetElementsByTagName("cbc:SignatureMethod").Count);

            // Patchuser tells signing which file to read, and after signing it points at the
            // signed file.
            x.Patchuser = saved;
            x.certificateContent = Keys.Body("a.crt");
            x.privateKey = Keys.Body("a.key");
            bool ok = false;
            Ui.Answering(() => ok = x.Signing_E_Invoice(), signed);
            Assert.True(ok);
            Assert.Equal(signed, x.Patchuser);
            doc = Xml.Load(signed);
            Assert.Equal(x.P_HASH, Xml.Text(doc, "//ds:Reference[@Id='invoiceSignedData']/ds:DigestValue"));
            // The DigestValue equals P_HASH, and OpenSSL confirms the SignatureValue against the
            // certificate over that hash.
            Assert.True(Keys.OpensslVerifies("a.crt", x.P_HASH, Xml.Text(doc, "//ds:SignatureValue")));
            // The QR payload is TLV: tag 1 is the seller, 3 the timestamp, 4 the total with tax,
            // and 6 the invoice hash.
            var tags = Xml.Tlv(x.P_TextQR);
            Assert.Equal("Sample Trading Company", tags[1]);
            Assert.Equal("2024-05-01T09:30:00", tags[3]);
            Assert.Equal("34.50", tags[4]);
            Assert.Equal(x.P_HASH, tags[6]);
            Assert.Equal(x.P_TextQR, Ui.ReadQr(x.P_imgQR));
            // The SDK validator must accept the signed file with the same certificate and PIH.
            Assert.Equal("The invoice is valid.", new SDKNETFrameWorkLib.BLL.EInvoiceValidator().ValidateEInvoice(signed, x.certificateContent, Xml.Pih("6")).ErrorMessage);
        }

        [Fact]
        public void Signing_without_a_key_shows_the_notice_and_returns_false()
        {
            var x = Invoice();
            x.certificateContent = Keys.Body("a.crt");
            // A key of only whitespace counts as missing, so signing stops before touching any
            // file.
            x.privateKey = " ";
            bool ok = true;
            Assert.Contains("X509 AND privateKey !!! Please complete value Compliance CSID (Certificate)", Ui.Answering(() => ok = x.Signing_E_Invoice()));
            Assert.False(ok);

            // A certificate given as the key: signing fails, and so does the call.
            File.WriteAllText(x.Patchuser = Keys.File_("older-unsigned.xml"), x.XML02);
            // Writing XML02 to a real file leaves the key as the only fault.
            x.privateKey = Keys.Body("a.crt");
            ok = true;
            Assert.Contains("XML Page Error Fatora empty  ! ", Ui.Answering(() => ok = x.Signing_E_Invoice()));
            Assert.False(ok);
        }

        [Fact]
        public void The_issue_date_is_Gregorian_under_any_culture_and_a_missing_template_is_reported()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // th-TH defaults to the Buddhist calendar, where culture-sensitive formatting would
            // print 2567 instead of 2024. The culture is restored in finally.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
            try { Assert.Contains("<cbc:IssueDate>2024-05-01</cbc:IssueDate>", Invoice().XML02); }
            finally { Thread.CurrentThread.CurrentCulture = culture; }

            // Outside the program's folder InvoiceConfig is missing: its error reaches the caller.
            Directory.SetCurrentDirectory(Keys.Dir);
            Exception error = null;
            // Exactly one notice is raised, and the exception is recorded, not thrown.
            try { Assert.Single(Ui.Answering(() => error = Record.Exception(() => Invoice()))); }
            finally { Directory.SetCurrentDirectory(InvoiceWindowTests.Bin); }
            // IsAssignableFrom also accepts subclasses such as FileNotFoundException.
            Assert.IsAssignableFrom<IOException>(error);
        }

        [Fact]
        public void Create_QR_draws_the_text_at_the_asked_scale()
        {
            // The Arabic word checks that non-ASCII text round-trips through the code.
            string text = "Seller شركة 300000000000003 34.50";
            var image = Create_QR.GenerarQR_Click(0, text);
            Assert.Equal(text, Ui.ReadQr(image));
            // Scale 0 gives the same width as scale 2, and scale 4 doubles it.
            Assert.Equal(Create_QR.GenerarQR_Click(2, text).Width, image.Width);
            Assert.Equal(2 * image.Width, Create_QR.GenerarQR_Click(4, text).Width);

            System.Drawing.Bitmap tooLong = image;
            // 3000 characters is beyond what a QR code can hold, so a notice is shown and null is
            // returned.
            Assert.NotEmpty(Ui.Answering(() => tooLong = Create_QR.GenerarQR_Click(2, new string('x', 3000))));
            Assert.Null(tooLong);
        }
    }
}
