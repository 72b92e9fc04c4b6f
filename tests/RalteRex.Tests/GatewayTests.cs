/*
 * Drives the e-invoicing flow end to end against the gateway App.config points to: onboarding with
 * a key, CSR and compliance CSID the program makes, sending signed invoices from the invoiceXML
 * window through Form1, and reporting an invoice read from the database. Onboarding runs once,
 * through the Lazy Onboarded, and later tests reuse its certificate token, its secret and the
 * private key it leaves in 64\. Each test gets a new invoiceXML, and Dispose clears Form1.Default
 * and invoiceXML.Default so no window carries over. Within a send the order is fixed: Button7
 * builds the invoice, Button6 signs it, and Form1's Authorization is set before any send button.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using RalteRex.DbClasses.linqC;
using RalteRex.DbClasses.Zatca;
using RalteRex.SharedV;
using Xunit;

namespace RalteRex.Tests
{
    /// <summary>
    /// Onboarding, the sends through Form1 and the report of a database invoice, against
    /// the gateway stand-in that App.config names.
    /// </summary>
    public class GatewayTests : IDisposable
    {
        /// <summary>
        /// xunit makes a new class instance per test, so each test gets its own window.
        /// </summary>
        readonly invoiceXML f;
        readonly IDisposable guard = Ui.Guard();

        public GatewayTests()
        {
            // Cls_Keys and Csr_Config work in 64\ under the working folder, beside the openssl launcher.
            Directory.SetCurrentDirectory(InvoiceWindowTests.Bin);
            // Keeps WinForms from installing its synchronization context on the test thread when
            // the window is created.
            System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false;
            f = new invoiceXML();
        }

        public void Dispose()
        {
            guard.Dispose();
            f.Dispose();
            // The sends create Form1.Default; disposing and nulling it, and invoiceXML.Default,
            // makes the next test start from new windows.
            Form1.Default.Dispose();
            Form1.Default = null;
            invoiceXML.Default = null;
        }

        /// <summary>Key, CSR and compliance CSID as the program makes them, once for the class.</summary>
        internal static readonly Lazy<Cls_Keys> Onboarded = new Lazy<Cls_Keys>(() =>
        {
            // Removes keys, CSRs and certificates from earlier runs, keeping only the openssl
            // launcher, so each step reads only files it made.
            foreach (string old in Directory.GetFiles("64", "*.*")) if (!old.EndsWith("openssl.exe")) File.Delete(old);
            // WriteFile(2) uses the same index as Compliance_CSID(2) below and
            // Type_Conection_csids[2].
            new Csr_Config { Tax_no = "399999999900003", EmailAddress = "it@example.com", Owner_Name = "Riyadh Branch", Comp_Name = "Example Trading Company", CN = "EGS1-886431145" }.WriteFile(2);
            var keys = new Cls_Keys { OTP2 = "123345", Accept_Version = "V2" };
            // The && chain stops at the first step that returns false, leaving the later files
            // unmade and failing the assert.
            Assert.True(keys.Create_PrivetKey() && keys.Create_CSR() && keys.Create_CSRbase64Encoded4());
            string answer = keys.Compliance_CSID(2);
            // The answer is one JSON object; wrapping it in brackets lets the DataTable reader
            // parse it as an array.
            keys.cst2 = keys.Compliance_CSID_DataTable("[" + answer + "]"); // now the CSID (binarySecurityToken)
            // On failure the raw answer becomes the assert message.
            Assert.False(keys.cst2.StartsWith("Error"), answer);
            return keys;
        });

        /// <summary>
        /// The token is base64 of the certificate's base64 body, so one decode gives the PEM body
        /// text without its header and footer lines.
        /// </summary>
        internal static string Certificate(string token) => Encoding.ASCII.GetString(Convert.FromBase64String(token));

        /// <summary>
        /// HTTP Basic credentials are the token and secret joined by a colon and base64-encoded;
        /// token "t" with secret "s" gives "Basic dDpz".
        /// </summary>
        internal static string Basic(string token, string secret) =>
            "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(token + ":" + secret));

        /// <summary>Builds and signs an invoice in the window with the onboarded certificate and key.</summary>
        void BuildAndSign() => BuildAndSign(f);

        static void BuildAndSign(invoiceXML f)
        {
            // Adds a second line beside the seeded one, in the grid's column order.
            f.Databarcood.Rows.Add(new[] { "item 2", "10.00", "3.00", "30.00", "0.00", "15.00", "4.50", "34.50" });
            // Button7 writes the invoice XML that Button6 then signs, so the two cannot be
            // swapped.
            f.Button7_Click(null, null);
            f.certificateContent.Text = Certificate(Onboarded.Value.cst2);
            // The key file Create_PrivetKey wrote during onboarding.
            f.privateKey.Text = File.ReadAllText(@"64/privatekey.pem");
            f.Button6_Click(null, null);
            // Form1 sends with this header, so it must be set before any send.
            Form1.Default.Authorization.Text = Basic(Onboarded.Value.cst2, Onboarded.Value.P_secret);
        }

        [Fact]
        public void Onboarding_issues_a_CSID_over_the_CSR_key_and_the_production_CSID_parses()
        {
            Cls_Keys keys = Onboarded.Value;
            // Wraps the decoded body in PEM lines so openssl can read it as a certificate.
            File.WriteAllText(@"64/csid.pem", "-----BEGIN CERTIFICATE-----\n" + Certificate(keys.cst2) + "\n-----END CERTIFICATE-----\n");
            string subject = Keys.Openssl("x509 -in " + Path.GetFullPath("64/csid.pem") + " -noout -subject -issuer");
            Assert.Contains("O = Example Trading Company", subject);
            Assert.Contains("issuer=CN = e-invoicing gateway stand-in CA", subject);
            // The public key openssl derives from the private key must start with the
            // certificate's public key output, which ties the CSID to the CSR key.
            Assert.StartsWith(Keys.Openssl("x509 -in " + Path.GetFullPath("64/csid.pem") + " -noout -pubkey"),
                Keys.Openssl("ec -in " + Path.GetFullPath("64/privatekey.pem") + " -pubout"));
            Assert.NotEqual("", keys.P_secret);

            // The production CSID request, with the compliance CSID and its requestID; Output_End reads the answer.
            var web = new WebClient();
            web.Headers["Authorization"] = Basic(keys.cst2, keys.P_secret);
            web.Headers["Content-Type"] = "application/json";
            // The production request carries the compliance requestID under the compliance
            // credentials and goes straight over WebClient, not through the program's sending
            // code.
            string answer = web.UploadString(new Cls_URL().Type_Conection_csids[2], "{\"compliance_request_id\":\"" + keys.RequestID + "\"}");
            // The first entry Output_End reads carries the disposition, token and requestID.
            Output_End production = keys.Compliance_CSID_DataTable_End(answer)[0];
            Assert.Equal("ISSUED", production.dispositionMessage);
            // The production token and requestID are new, not the compliance ones sent back.
            Assert.NotEqual(keys.cst2, production.binarySecurityToken);
            Assert.NotEqual(keys.RequestID, production.requestID);
        }

        [Fact]
        public void A_signed_invoice_passes_compliance_through_Form1()
        {
            BuildAndSign();
            // Bsher_Click sends the signed invoice to the compliance check; ok_s reports success
            // and TextResult holds the answer.
            f.Bsher_Click(null, null);
            Assert.True(Form1.Default.ok_s, Form1.Default.TextResult.Text);
            Assert.Contains("\"status\":\"PASS\"", Form1.Default.TextResult.Text);

        }

        [Fact]
        public void Reporting_and_clearance_hand_the_invoice_to_Form1_and_the_program_runs_on()
        {
            // Runs the whole program twice, once sending for clearance and once for reporting.
            foreach (bool clearance in new[] { true, false })
            {
                // Cleared so that the window Program.Main opens is the Default read on the first
                // tick.
                invoiceXML.Default = null;
                invoiceXML window = null;
                string answer = null, sent = null, left = null;
                int step = 0;
                // Each tick runs one step of a small state machine, driven from the program's own
                // message loop, since ExecuteAssembly holds this thread until the program exits.
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();  // no second tick inside a modal box the step opens
                    // step++ compares the old value: the first tick sees 0, the second makes step
                    // 2, and any third tick falls to the last branch.
                    if (step++ == 0)
                    {
                        // The window Program.Main opened: build, sign and send; it closes itself.
                        window = invoiceXML.Default;
                        try
                        {
                            BuildAndSign(window);
                            // Clearance and reporting go out through different buttons; either one
                            // hands the invoice to Form1 and closes the window.
                            if (clearance) window.Buttcle_Click(null, null); else window.ButREP_Click(null, null);
                        }
                        catch (Exception ex) { left = ex.ToString(); }
                    }
                    else if (step == 2)
                    {
                        // A later turn of the message loop, with only Form1 open; closing it ends the program.
                        answer = Form1.Default.TextResult.Text;
                        // The invoice text Form1 sent, kept to compare with what the clearance
                        // answer returns.
                        sent = clearance ? Form1.Default.CLEARED.Text : Form1.Default.invoice.Text;
                        // Closing Form1, the last window, lets ExecuteAssembly return.
                        Form1.Default.Close();
                    }
                    else
                    {
                        // Still running: some window was left open.
                        left = string.Join(", ", System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Select(w => w.GetType().Name));
                        // Closing every form lets the program exit so the assert on left fails
                        // instead of the run hanging; ToList copies first because closing changes
                        // OpenForms.
                        foreach (var w in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToList()) w.Close();
                    }
                    // Restarted only after the step, and any modal box it opened, has finished.
                    timer.Start();
                };
                // Started once the program's message loop runs: Mono starts no timer on a thread without one.
                EventHandler start = null;
                // Removes itself on its first run so the timer starts once per run.
                start = (s, e) => { System.Windows.Forms.Application.Idle -= start; timer.Start(); };
                System.Windows.Forms.Application.Idle += start;
                // Runs RalteRex.exe's Main in this AppDomain, so its Form1.Default and
                // invoiceXML.Default are the same statics this test reads.
                AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(InvoiceWindowTests.Bin, "RalteRex.exe"));
                timer.Dispose();

                // left stays null only if the first step threw nothing and no third tick found
                // windows open.
                Assert.Null(left);
                Assert.True(window.IsDisposed);
                Assert.NotNull(answer);
                Assert.StartsWith("200", answer);
                if (clearance)
                {
                    // Skips the first five characters, the status prefix, to reach the JSON body.
                    var cleared = JObject.Parse(answer.Substring(5));
                    Assert.Equal("CLEARED", (string)cleared["clearanceStatus"]);
                    // The cleared invoice in the answer must be the text Form1 shows in CLEARED.
                    Assert.Equal(sent, (string)cleared["clearedInvoice"]);
                }
                else
                    Assert.Contains("\"reportingStatus\":\"REPORTED\"", answer);
            }
        }

        [Fact]
        public void A_hash_that_does_not_match_and_a_wrong_authorization_are_refused()
        {
            BuildAndSign();
            string hash = f.TextH.Text;
            // Changes the invoice text after signing, so the hash sent no longer matches it.
            f.TextBox1.Text = f.TextBox1.Text.Replace("<cbc:Name>item 2</cbc:Name>", "<cbc:Name>item 3</cbc:Name>");
            f.Bsher_Click(null, null);
            Assert.False(Form1.Default.ok_s);
            Assert.StartsWith("400", Form1.Default.TextResult.Text);
            // The refusal names the hash that was sent.
            Assert.Contains("The invoice hash " + hash + " is not the hash of the invoice", Form1.Default.TextResult.Text);

            // Right token, wrong secret: 401 is expected while the invoice is still the changed
            // one.
            Form1.Default.Authorization.Text = Basic(Onboarded.Value.cst2, "not the secret");
            f.Bsher_Click(null, null);
            Assert.False(Form1.Default.ok_s);
            Assert.StartsWith("401", Form1.Default.TextResult.Text);
        }
    
        [Fact]
        public void A_database_invoice_is_reported_with_its_own_UUID_and_one_that_fails_to_sign_is_not()
        {
            // The company as Fill_Comp leaves it, with the onboarded certificate, key and CSID.
            Cls_Keys keys = Onboarded.Value;
            // The ampersand checks that the company name is escaped in the XML.
            Cls_T_Company.CopNam = "Example & Sons";
            Cls_T_Company.Tax_no = "399999999900003";
            Cls_T_Company.Crn = "1010010000";
            Cls_T_Company.Type_Conection = 2;
            Cls_T_Company.Certificate = Certificate(keys.cst2);
            Cls_T_Company.privet_Key = File.ReadAllText(@"64/privatekey.pem");
            // Substring(6) drops "Basic ", so CSID_Authorization holds only the base64
            // credentials.
            CSID_Certificate.CSID_Authorization = Basic(keys.cst2, keys.P_secret).Substring(6);
            DbTestData.Sql("delete from T_Items where Itm_No = 'PEN1'");
            // The invoice line's item needs a T_Items row with its VAT category.
            DbTestData.Sql("insert into T_Items (Itm_No, Vat_Types_Symbol) values ('PEN1', 'S')");
            // Item number and name, then the line's amounts, which match the header's 115, 100 and
            // 15; the name's ampersand must survive into the XML.
            object[] line = { "PEN1", "pens & paper", 1, 100, 115, 15 };
            int id = DbTestData.Invoice("T9101", 1, "", 115, 100, 15, line);
            // Nulled so the send creates a new Form1 whose fields are read below.
            Form1.Default = null;

            bool sent = false;
            // No message box may open, and RalteRex_Inv must return true; the answer text is the
            // assert message.
            Assert.Empty(Ui.Answering(() => sent = new Cls_RalteRex_Inv().RalteRex_Inv(Load(id))));
            Assert.True(sent, Form1.Default.TextResult.Text);
            // The report is saved under the startup folder, named by the invoice number.
            var doc = Xml.Load(Path.Combine(System.Windows.Forms.Application.StartupPath, "Xml_File", "Inv", "T9101.xml"));
            Assert.Equal("pens & paper", Xml.Text(doc, "//cac:InvoiceLine/cac:Item/cbc:Name"));
            // The UUID sent is the one inside the saved XML.
            Assert.Equal(Xml.Text(doc, "/*/cbc:UUID"), Form1.Default.uuid.Text);

            // A certificate in place of the key: nothing is signed, so nothing is reported or marked.
            id = DbTestData.Invoice("T9101", 1, "", 115, 100, 15, line);
            // With a certificate body in the key field the invoice cannot be signed.
            Cls_T_Company.privet_Key = Keys.Body("a.crt");
            Assert.Contains("XML Page Error Fatora empty  ! ", Ui.Answering(() => sent = new Cls_RalteRex_Inv().RalteRex_Inv(Load(id))));
            Assert.False(sent);
            // Is_CLEARED stays NULL, so an invoice that was not sent is not marked.
            Assert.Equal(DBNull.Value, DbTestData.Sql("select Is_CLEARED from T_INVHED where InvHed_ID = @p0", id));
        }

        /// <summary>
        /// First throws if no header has that id; a new DataContext reads the current rows.
        /// </summary>
        static T_INVHED Load(int id) => new User_DataDataContext(SharedSV.BranchCS).T_INVHEDs.First(h => h.InvHed_ID == id);
    }
}
