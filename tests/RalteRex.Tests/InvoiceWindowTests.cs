/*
 * Drives the invoiceXML window by calling its button and grid handlers directly and checks its
 * fields and the XML files it writes. Each test gets a new window with the working folder set to
 * Bin, where the window finds its configuration files. Build adds a second line and runs Button7
 * to write the invoice; Sign loads a certificate and key and runs Button6, which signs that file
 * and moves Patchuser to the signed copy. The later checks in Buttons 1, 3, 4 and 5 read whatever
 * file Patchuser names, so pointing it at a changed copy tries a tampered invoice. Dialogs go
 * through Ui.Answering, which supplies the answers and returns the notices shown.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace RalteRex.Tests
{
    /// <summary>The invoiceXML window, driven through its own handlers.</summary>
    public class InvoiceWindowTests : IDisposable
    {
        // The test folder (not xunit's shadow copy), where the program and InvoiceConfig are.
        internal static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A new window for each test.
        /// </summary>
        readonly invoiceXML f;
        /// <summary>
        /// Made with each instance and disposed first in Dispose.
        /// </summary>
        readonly IDisposable guard = Ui.Guard();

        public InvoiceWindowTests()
        {
            // The window reads InvoiceConfig/*.ini relative to the working folder.
            Directory.SetCurrentDirectory(Bin);
            // A WinForms context on the test thread would take xunit's continuations and never run them.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            // The window reads its configuration when it is constructed, so the working folder
            // must be set first.
            f = new invoiceXML();
        }

        public void Dispose()
        {
            guard.Dispose();
            f.Dispose();
            // Cleared so no later window or program run sees this one.
            invoiceXML.Default = null;
        }

        /// <summary>Button7 on the seeded line plus a second one.</summary>
        void Build(string pih = "0")
        {
            f.Databarcood.Rows.Add(new[] { "item 2", "10.00", "3.00", "30.00", "0.00", "15.00", "4.50", "34.50" });
            // ComPIH sets the previous invoice hash, which Xml.Pih turns into the expected
            // embedded value.
            f.ComPIH.Text = pih;
            f.Button7_Click(null, null);
        }

        void Sign(string cert = "a.crt", string key = "a.key")
        {
            // Keys.Body gives the file's body in the form the window's fields take.
            f.certificateContent.Text = Keys.Body(cert);
            f.privateKey.Text = Keys.Body(key);
            // Button6 signs the file Button7 wrote, so Build must run first.
            f.Button6_Click(null, null);
        }

        [Fact]
        public void Start_command_runs_and_the_window_shows_title_and_seeded_line()
        {
            // Runs the program as its own Mono process; staying up for 5 seconds counts as a
            // start, an exit as a failure.
            var app = Process.Start(new ProcessStartInfo("mono", "RalteRex.exe") { WorkingDirectory = Bin, UseShellExecute = false });
            // WaitForExit returns false on timeout, so stillUp is true when the program is still
            // running.
            bool stillUp = !app.WaitForExit(5000);
            if (stillUp) app.Kill();
            // The exit code is read only when the program has exited.
            Assert.True(stillUp, "the program exited with " + (stillUp ? 0 : app.ExitCode));

            // This is the Default window of this process, not the child's.
            invoiceXML w = invoiceXML.Default;
            w.Show();
            // Lets the window's load handling run before its title and grid are read.
            Application.DoEvents();
            Assert.Equal("invoiceXML OAS3 UBL2 <cbc:InvoiceTypeCode name=\"0200000\">", w.Text);
            Assert.Equal("item 1", w.Databarcood.Rows[0].Cells[0].Value);
            Assert.Equal("15.00", w.Databarcood.Rows[0].Cells[5].Value);
            w.Close();
        }

        [Fact]
        public void Button7_writes_the_invoice_of_the_grid_and_fields()
        {
            // The supplier tax number, expected in CompanyID.
            f.Teidtax.Text = "311111111100003";
            // Text with an ampersand stays text.
            f.Databarcood.Rows[0].Cells[0].Value = "pens & paper";
            f.cbcRegistrationNametext.Text = "A & B Trading";
            // Build("7") sets the PIH to "7".
            Build("7");
            string path = f.Patchuser.Text;
            Assert.Contains("Xml_File", path);
            // The file on disk is exactly the FATORA text, trimmed.
            Assert.Equal(f.FATORA.Text.Trim(), File.ReadAllText(path));
            var doc = Xml.Load(path);
            Assert.Equal(2, Xml.Count(doc, "InvoiceLine"));
            Assert.Equal(f.UUIDte.Text, Xml.Text(doc, "/*/cbc:UUID"));
            // Button7 writes 388 as the type code, with name 0200000 on it.
            Assert.Equal("388", Xml.Text(doc, "/*/cbc:InvoiceTypeCode"));
            Assert.Equal(Xml.Pih("7"), Xml.Text(doc, "//cac:AdditionalDocumentReference[cbc:ID='PIH']//cbc:EmbeddedDocumentBinaryObject"));
            Assert.Equal("311111111100003", Xml.Text(doc, "//cac:AccountingSupplierParty//cbc:CompanyID"));
            Assert.Equal("A & B Trading", Xml.Text(doc, "//cac:AccountingSupplierParty//cbc:RegistrationName"));
            // The seeded line: the quantity (22) and unit price (44) columns as their headers name them.
            Assert.Equal("pens & paper", Xml.Text(doc, "//cac:InvoiceLine[cbc:ID='1']/cac:Item/cbc:Name"));
            // Column 2 reaches InvoicedQuantity and column 1 PriceAmount; item 2 shows the same,
            // 3.00 and 10.00.
            Assert.Equal("22.00", Xml.Text(doc, "//cac:InvoiceLine[cbc:ID='1']/cbc:InvoicedQuantity"));
            Assert.Equal("44.00", Xml.Text(doc, "//cac:InvoiceLine[cbc:ID='1']/cac:Price/cbc:PriceAmount"));
            Assert.Equal("item 2", Xml.Text(doc, "//cac:InvoiceLine[cbc:ID='2']/cac:Item/cbc:Name"));
            Assert.Equal("3.00", Xml.Text(doc, "//cac:InvoiceLine[cbc:ID='2']/cbc:InvoicedQuantity"));
            Assert.Equal("10.00", Xml.Text(doc, "//cac:InvoiceLine[cbc:ID='2']/cac:Price/cbc:PriceAmount"));
            // "Add tax with invoice line" is ticked: the line tax is the taxable amount at TextPercent.
            Assert.Equal("4.50", Xml.Text(doc, "//cac:InvoiceLine[cbc:ID='2']/cac:TaxTotal/cbc:TaxAmount"));
            Assert.Equal("964", Xml.Text(doc, "//cac:TaxSubtotal/cbc:TaxableAmount"));
            Assert.Equal("0200000", doc.GetElementsByTagName("cbc:InvoiceTypeCode")[0].Attributes["name"].Value);
            // The unsigned invoice already carries one SignatureMethod element.
            Assert.Equal(1, doc.GetElementsByTagName("cbc:SignatureMethod").Count);

            // The line's own tax (column 6) with "Add the tax with the total" alone: 968.00 + 144.90.
            f.Cheline.Checked = false;
            // With the line option off, the line's own column 6 tax is used.
            f.Chectottax.Checked = true;
            f.Button7_Click(null, null);
            // Read from the new file Patchuser now names.
            Assert.Equal("1112.90", Xml.Text(Xml.Load(f.Patchuser.Text), "//cac:InvoiceLine[cbc:ID='1']/cac:TaxTotal/cbc:RoundingAmount"));

            // Under a culture whose calendar is not the Gregorian one, the dates are still Gregorian.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // th-TH uses the Thai Buddhist calendar by default, whose year differs from the
            // Gregorian one.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                // A window made under the Thai culture, disposed before the culture is restored.
                using (var thai = new invoiceXML())
                {
                    thai.Button7_Click(null, null);
                    doc = Xml.Load(thai.Patchuser.Text);
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = culture; }
            // The invariant culture gives the Gregorian year to compare with.
            string today = DateTime.Now.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            Assert.Equal(today, Xml.Text(doc, "/*/cbc:IssueDate"));
            Assert.Equal(today, Xml.Text(doc, "//cbc:ActualDeliveryDate"));
        }

        [Fact]
        public void Button6_signs_then_hash_QR_text_and_image_follow_and_the_image_saves()
        {
            Build();
            Sign();
            // Button6 saves the signed copy beside the invoice and points Patchuser at it.
            Assert.EndsWith("-Signed.xml", f.Patchuser.Text);
            var doc = Xml.Load(f.Patchuser.Text);
            // TextH, the invoice hash, is the digest the signature's invoice reference carries.
            Assert.Equal(f.TextH.Text, Xml.Text(doc, "//ds:Reference[@Id='invoiceSignedData']/ds:DigestValue"));
            // openssl checks the signature value over that hash with the certificate.
            Assert.True(Keys.OpensslVerifies("a.crt", f.TextH.Text, Xml.Text(doc, "//ds:SignatureValue")));
            // Button1 hashes the signed invoice the same saved with LF and with CRLF line ends.
            string hash = f.TextH.Text, signed = f.Patchuser.Text, lf = File.ReadAllText(signed).Replace("\r\n", "\n");
            foreach (string text in new[] { lf, lf.Replace("\n", "\r\n") })
            {
                // Each copy goes to the same scratch file, which Button1 reads through Patchuser.
                f.Patchuser.Text = Keys.File_("line-ends.xml");
                File.WriteAllText(f.Patchuser.Text, text);
                f.Button1_Click(null, null);
                Assert.Equal(hash, f.TextH.Text);
            }
            // Points Patchuser back at the signed file for the checks below.
            f.Patchuser.Text = signed;

            // Xml.Tlv splits the QR text into tag values: 1 seller name, 2 VAT number, 4 total
            // with VAT, 6 invoice hash.
            var tags = Xml.Tlv(f.TextQR.Text);
            Assert.Equal("Example Trading Company", tags[1]);
            Assert.Equal("300075588700003", tags[2]);
            Assert.Equal(f.TextcbcTaxInclusiveAmountcurrencyIDSAR.Text, tags[4]);
            Assert.Equal(f.TextH.Text, tags[6]);
            // The same QR text is embedded in the XML and drawn in imgQR.
            Assert.Equal(f.TextQR.Text, Xml.Text(doc, "//cac:AdditionalDocumentReference[cbc:ID='QR']//cbc:EmbeddedDocumentBinaryObject"));
            Assert.Equal(f.TextQR.Text, Ui.ReadQr(f.imgQR.Image));

            string saved = Keys.File_("qr.jpg");
            // The save dialog is answered with saved, so the image is written there and read back.
            Ui.Answering(() => f.Butsaveqr_Click(null, null), saved);
            using (var image = System.Drawing.Image.FromFile(saved))
                Assert.Equal(f.TextQR.Text, Ui.ReadQr(image));
        }

        [Fact]
        public void Buttons_3_4_5_pass_a_signed_invoice_and_fail_a_tampered_copy()
        {
            Build();
            Sign();
            // Button3 checks the hash, Button4 the QR and Button5 the whole invoice, each writing
            // its result to TextBox1.
            f.Button3_Click(null, null);
            Assert.Equal("The invoice hash is valid.", f.TextBox1.Text);
            f.Button4_Click(null, null);
            Assert.Equal("The QR code is valid.", f.TextBox1.Text);
            f.Button5_Click(null, null);
            Assert.Equal("The invoice is valid.", f.TextBox1.Text);

            string tampered = Keys.File_("tampered.xml");
            // Changing one item name after signing must break the hash and QR tag 6.
            File.WriteAllText(tampered, File.ReadAllText(f.Patchuser.Text).Replace("<cbc:Name>item 2</cbc:Name>", "<cbc:Name>item 3</cbc:Name>"));
            f.Patchuser.Text = tampered;
            f.Button3_Click(null, null);
            Assert.Contains("differs from the signed hash", f.TextBox1.Text);
            f.Button4_Click(null, null);
            Assert.Equal("QR tags 6 do not match the invoice.", f.TextBox1.Text);
            f.Button5_Click(null, null);
            Assert.Contains("differs from the signed hash", f.TextBox1.Text);
        }

        [Fact]
        public void Button5_fails_a_wrong_certificate_key_or_previous_invoice_hash()
        {
            // Signed with a key that does not belong to a.crt, and with PIH "1".
            Build("1");
            Sign("a.crt", "b.key");
            f.Button5_Click(null, null);
            Assert.Contains("The signature does not verify", f.TextBox1.Text);
            // The notice also reports the previous invoice hash in use.
            Assert.Contains("The previous invoice hash (PIH) " + Xml.Pih("1"), f.TextBox1.Text);
            // The hash check does not use the key, so it still passes.
            f.Button3_Click(null, null);
            Assert.Equal("The invoice hash is valid.", f.TextBox1.Text);

            // A different certificate makes Button5 report that the invoice was not signed with
            // it.
            f.certificateContent.Text = Keys.Body("b.crt");
            f.Button5_Click(null, null);
            Assert.Contains("not signed with the given certificate", f.TextBox1.Text);
        }

        [Fact]
        public void Buttons_8_9_10_load_the_files_and_Label29_shows_its_notice()
        {
            Build();
            string built = f.Patchuser.Text;
            // Cleared so Button8 must set it from the open dialog.
            f.Patchuser.Text = "";
            Ui.Answering(() => f.Button8_Click(null, null), built);
            Assert.Equal(built, f.Patchuser.Text);
            // Button9 runs twice, each answered with a.crt; the first notice mentions the
            // certificate.
            var notices = Ui.Answering(() => { f.Button9_Click(null, null); f.Button9_Click(null, null); }, Keys.File_("a.crt"), Keys.File_("a.crt"));
            Assert.Contains("certificate", notices[0]);
            // The loaded text is the file's lines joined without line breaks.
            Assert.Equal(string.Concat(File.ReadAllLines(Keys.File_("a.crt"))), f.certificateContent.Text);
            Ui.Answering(() => f.Button10_Click(null, null), Keys.File_("a.key"));
            Assert.Equal(string.Concat(File.ReadAllLines(Keys.File_("a.key"))), f.privateKey.Text);

            // The certificate and key loaded on a fresh window sign the loaded invoice.
            f.Button6_Click(null, null);
            f.Button5_Click(null, null);
            Assert.Equal("The invoice is valid.", f.TextBox1.Text);

            // Label29 tells what may be edited, then hands the template to the desktop's opener, which
            // Debian's Mono 6.8 never starts (its shell-execute fallback to xdg-open is skipped).
            Exception opened = null;
            // Record.Exception keeps a failure to open the template from ending the test, after
            // the notice has been shown.
            notices = Ui.Answering(() => opened = Record.Exception(() => f.Label29_Click(null, null)));
            Assert.Contains("0211010", notices[0]);
            // Either the opener started or the platform refused it with a Win32Exception.
            Assert.True(opened == null || opened is System.ComponentModel.Win32Exception);
        }

        [Fact]
        public void Cell_events_recalculate_lines_and_totals_and_reject_letters()
        {
            f.Databarcood.Rows.Clear();
            // Columns run name, price, quantity, line amount, discount, VAT %, tax, total; the
            // zero cells are filled in by the handlers.
            f.Databarcood.Rows.Add(new[] { "a", "10.00", "2.00", "0", "1.00", "15.00", "0", "0" });
            f.Databarcood.Rows.Add(new[] { "b", "5.00", "4.00", "0", "0.00", "15.00", "0", "0" });
            // One event per line: the end of an edit on the first, a click on the second.
            f.Databarcood_CellEndEdit(f.Databarcood, new DataGridViewCellEventArgs(2, 0));
            f.Databarcood_CellClick(f.Databarcood, new DataGridViewCellEventArgs(2, 1));
            // Line a: 10 × 2 − 1 discount = 19, tax 19 × 15% = 2.85, total 21.85; line b: 5 × 4 =
            // 20, tax 3.00, total 23.00.
            Assert.Equal(19m, f.Databarcood.Rows[0].Cells[3].Value);
            Assert.Equal("2.85", f.Databarcood.Rows[0].Cells[6].Value);
            Assert.Equal("21.85", f.Databarcood.Rows[0].Cells[7].Value);
            Assert.Equal("3.00", f.Databarcood.Rows[1].Cells[6].Value);
            Assert.Equal("23.00", f.Databarcood.Rows[1].Cells[7].Value);
            // Taxable 19 + 20 = 39.00 and tax 2.85 + 3.00 = 5.85; with Checkasm ticked the 1.00
            // discount also comes off the total, giving 38.00 and a payable 38.00 + 5.85 = 43.85.
            Assert.Equal("39.00", f.TexTaxableAmount.Text);
            Assert.Equal("5.85", f.TexTaxTotal.Text);
            Assert.Equal("1.00", f.TexcbcAllowanceTotalAmountcurrencyIDSAR.Text);
            Assert.Equal("38.00", f.TexcbcTaxExclusiveAmountcurrencyIDSAR.Text);
            Assert.Equal("43.85", f.TexcbcPayableAmountcurrencyIDSAR.Text);
            Assert.Equal("43.85", f.TextcbcTaxInclusiveAmountcurrencyIDSAR.Text);

            // Without "Remove the discount from the total", and after an edit (which always takes it
            // off the line), the discount is off column 3 once and not off the totals again.
            f.Checkasm.Checked = false;
            // Both handlers must give the same result.
            foreach (DataGridViewCellEventHandler handler in new DataGridViewCellEventHandler[] { f.Databarcood_CellClick, f.Databarcood_CellEndEdit })
            {
                handler(f.Databarcood, new DataGridViewCellEventArgs(2, 0));
                Assert.Equal(19m, f.Databarcood.Rows[0].Cells[3].Value);
                Assert.Equal("39.00", f.TexcbcTaxExclusiveAmountcurrencyIDSAR.Text);
                // Without the second discount: 39.00 + 5.85 = 44.85.
                Assert.Equal("44.85", f.TexcbcPayableAmountcurrencyIDSAR.Text);
                Assert.Equal("44.85", f.TextcbcTaxInclusiveAmountcurrencyIDSAR.Text);
            }
            f.Button7_Click(null, null);
            // Button7 writes the grid's taxable total, 39.
            Assert.Equal("39", Xml.Text(Xml.Load(f.Patchuser.Text), "//cac:TaxSubtotal/cbc:TaxableAmount"));

            // A non-numeric price on line b.
            f.Databarcood.Rows[1].Cells[1].Value = "five";
            var notices = Ui.Answering(() => f.Databarcood_CellEndEdit(f.Databarcood, new DataGridViewCellEventArgs(1, 1)));
            Assert.Contains("Make sure not to enter literal values", notices[0]);
            // The rejected edit leaves the totals as they were.
            Assert.Equal("44.85", f.TexcbcPayableAmountcurrencyIDSAR.Text);
        }
    }
}
