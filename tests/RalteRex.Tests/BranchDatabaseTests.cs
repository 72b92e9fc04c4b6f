/*
 * Runs the program's database code against a SQL Server database seeded by each test through the
 * Sql and Invoice helpers. Company resets the company, item, account and settings rows most tests
 * depend on. Loaders such as Fill_Comp, Get_datainv and GetSysVersion copy rows into static
 * fields, so a test reloads them after changing rows. The invoice tests build, save, sign and send
 * invoice XML through Cls_RalteRex_Inv, with message boxes answered by Ui.Answering. They then
 * check the XML file, the stored QR and clearance columns, and Form1's result text, and CloseForm1
 * drops the shared form between sends.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using RalteRex.DbClasses.linqC;
using RalteRex.DbClasses.New_Classes;
using RalteRex.DbClasses.Zatca;
using RalteRex.Forms;
using RalteRex.SharedV;
using Xunit;
using static RalteRex.Tests.DbTestData;

namespace RalteRex.Tests
{
    /// <summary>
    /// The program's database side against the SQL Server stand-in.
    /// </summary>
    public class BranchDatabaseTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one.
        /// </summary>
        public BranchDatabaseTests()
        {
            // The invoice builder reads InvoiceConfig/*.ini relative to the working folder.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// Delete-then-insert makes every call leave the same rows: company id 1, items I1 and I2
        /// with VAT symbol S, buyer account 1022100 with no VAT number, VAT account 1099, and
        /// settings pointing TaxAcc at 1099.
        /// </summary>
        static void Company()
        {
            Sql("delete from T_Company");
            // Certificate and key start as Keys.Body files; the invoice test later overwrites them
            // with onboarding results.
            Sql("insert into T_Company (Cop_ID, CopNam, Tax_no, Crn, Adder, BuildingNumber, Symbl, Cop_ID_App, Type_Conection, OTP, CSID_End, CSID_Authorization_End, Certificate, privet_Key) " +
                "values (1, @p0, '399999999900003', '1010010000', 'Riyadh', '1234', '12345', 7, 2, 123456, 'csid-end', 'auth-end', @p1, @p2)",
                "Test Company", Keys.Body("a.crt"), Keys.Body("a.key"));
            Sql("delete from T_Items where Itm_No in ('I1', 'I2')");
            Sql("insert into T_Items (Itm_No, Vat_Types_Symbol) values ('I1', 'S'), ('I2', 'S')");
            // Deleting by number or by id removes both kinds of leftover that could clash with the
            // insert.
            Sql("delete from T_AccDef where AccDef_No in ('1022100', '1099') or AccDef_ID in (99, 100)");
            // The buyer's Arabic name goes in as a parameter; the search form and the invoice XML
            // read it back.
            Sql("insert into T_AccDef (AccDef_No, AccDef_ID, Arb_Des, Eng_Des, ParAcc, AccCat, Adders, CR_no, TaxNo) values " +
                "('1022100', 100, @p0, 'Buyer', '1022', 4, 'Jeddah', '4030000000', ''), ('1099', 99, 'VAT', 'VAT', '10', 1, '', '', '311111111111113')", "مشتري");
            Sql("delete from T_SYSSETTING");
            Sql("insert into T_SYSSETTING (SYSSETTING_ID, TaxAcc) values (1, '1099')");
        }

        [Fact]
        public void Company_invoice_data_version_and_settings_come_from_the_database()
        {
            Company();
            // Fill_Comp copies the company row into static fields on Cls_T_Company and
            // CSID_Certificate, and they keep those values until it runs again.
            Cls_T_Company.Fill_Comp();
            Assert.Equal("Test Company", Cls_T_Company.CopNam);
            Assert.Equal(7, Cls_T_Company.Cop_ID_App);
            Assert.Equal(123456, Cls_T_Company.OTP);
            Assert.Equal("auth-end", CSID_Certificate.CSID_Authorization);

            // Invoice returns the new InvHed_ID; the amounts are a 115 total made of 100 plus 15
            // tax.
            int id = Invoice("T1401", 1, "1022100", 115, 100, 15);
            Sql("update T_INVHED set IsTaxUse = 0 where InvHed_ID = @p0", id);
            SqlConnection con = new SqlConnection(SharedSV.BranchCS);
            // Get_datainv reads on the given connection into static fields; VatNo is the TaxNo of
            // VAT account 1099 named in T_SYSSETTING, not the company's Tax_no.
            Assert.True(Local_Cls_Functions.Get_datainv(id.ToString(), "Test Company", con));
            Assert.Equal("311111111111113", Local_Cls_Functions.VatNo);
            Assert.Equal(new DateTime(2024, 3, 5, 13, 45, 10), Local_Cls_Functions.Timestamp);
            // With IsTaxUse off, the total is the 100 net amount and the tax is 0.
            Assert.Equal("100", Local_Cls_Functions.TotalInvoice);
            Assert.Equal("0", Local_Cls_Functions.TotalTaxAmount);
            // Setting IsTaxLines brings the tax back to 15 even though IsTaxUse stays 0, so
            // Get_datainv has to be called again to see it.
            Sql("update T_INVHED set IsTaxLines = 1 where InvHed_ID = @p0", id);
            Local_Cls_Functions.Get_datainv(id.ToString(), "Test Company", con);
            Assert.Equal("15", Local_Cls_Functions.TotalTaxAmount);

            Sql("delete from tb_version");
            Sql("insert into tb_version (dbv) values ('36')");
            // GetSysVersion copies dbv from tb_version into SharedSV.currentDbVersion as text.
            Local_Cls_Functions.GetSysVersion();
            Assert.Equal("36", SharedSV.currentDbVersion);

            Sql("delete from T_WhatsUpSeting");
            // The bit columns become booleans; Sale is the only one set, and the assertion reads
            // it back.
            Sql("insert into T_WhatsUpSeting (Active, Phon_Numper, Key_Contry, Send_PDF, Ext, Res, Sale, Sale_Ret, Push, Push_Ret, Rpt_Acc) values (1, '0551234567', '966', 0, 0, 0, 1, 0, 0, 0, 0)");
            Local_Cls_Functions.Get_WhatsUpSeting();
            Assert.Equal("0551234567", Local_Cls_Functions.P_WhatsUpSeting.Phon_Numper);
            Assert.True(Local_Cls_Functions.P_WhatsUpSeting.Sale);
        }

        [Fact]
        public void Balance_sums_unlocked_lines_each_rounded_by_user_and_day()
        {
            Sql("delete from T_GDDET where AccNo = '1033'");
            string today = DateTime.Now.ToString("yyyy/MM/dd");
            // Each row is date, user, lock, value; the last is locked and the fourth is an old
            // date.
            foreach (object[] h in new[] { new object[] { today, 5, 0, 10.004 }, new object[] { today, 5, 0, 0.004 }, new object[] { today, 6, 0, 20 }, new object[] { "2020/01/01", 5, 0, 40 }, new object[] { today, 5, 1, 80 } })
            {
                Sql("insert into T_GDHEAD (gdTyp, gdGDate, gdUser, gdLok, CompanyID) values (1, @p0, @p1, @p2, 1)", h[0], h[1], h[2]);
                // max(gdhead_ID) ties each detail line to the header inserted just before it.
                Sql("insert into T_GDDET (gdID, AccNo, gdValue) values ((select max(gdhead_ID) from T_GDHEAD), '1033', @p0)", h[3]);
            }
            // With the date filter off, every unlocked line counts: 10.004 + 0.004 + 20 + 40 comes
            // to 70, and the locked 80 is never included.
            Assert.Equal(70, Local_Cls_Functions.Get_Acc_Balance("1033", 0, true));
            // By default only today's lines count: 10.004 + 0.004 + 20 gives 30.
            Assert.Equal(30, Local_Cls_Functions.Get_Acc_Balance("1033"));
            // User 5 alone today gives 10.
            Assert.Equal(10, Local_Cls_Functions.Get_Acc_Balance("1033", 5));
            // An unknown account gives 0 rather than an error.
            Assert.Equal(0, Local_Cls_Functions.Get_Acc_Balance("no-such-account", 0, true));
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under ar-SA the current calendar is Hijri, yet the balance must still match rows
            // stored with Gregorian dates; finally restores the culture so other tests are
            // unaffected.
            CultureInfo.CurrentCulture = new CultureInfo("ar-SA"); // Hijri calendar
            try { Assert.Equal(30, Local_Cls_Functions.Get_Acc_Balance("1033")); }
            finally { CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void A_company_row_that_cannot_be_read_and_a_failed_command_reach_the_caller()
        {
            Company();
            // A null OTP makes Fill_Comp throw InvalidCastException, and the exception reaches the
            // caller.
            Sql("update T_Company set OTP = null");
            Assert.Throws<InvalidCastException>(() => Cls_T_Company.Fill_Comp());
            // Inserting I1 a second time breaks its key, and OprationDB lets the SqlException
            // through.
            Assert.ThrowsAny<SqlException>(() => new Cls_DBCon().OprationDB("insert into T_Items (Itm_No) values ('I1')"));
        }

        [Fact]
        public void Rounding_is_half_away_from_zero()
        {
            // Half away from zero: 2.345 becomes 2.35 and -2.345 becomes -2.35, where Math.Round's
            // default to-even rule would give 2.34.
            Assert.Equal(2.35m, Local_Cls_Functions.RoundToDecimalplaces(2.345m, 2));
            Assert.Equal(-2.35m, Local_Cls_Functions.RoundToDecimalplaces(-2.345m, 2));
            // Doubles round the same way: 2.5 becomes 3 rather than the to-even 2.
            Assert.Equal(3.0, Local_Cls_Functions.RoundToDoubleplaces(2.5, 0));
        }

        [Fact]
        public void Search_box_fills_the_picked_account()
        {
            Company();
            SharedSV.SSSTyp = 0;
            int ticks = 0;
            // Sesrch_Boxes only returns once the search form has closed, so a WinForms timer on
            // the same thread plays the user.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The user double-clicks the account's row; the form closes by itself after 5 s.
                SFrm_Search f = Application.OpenForms.OfType<SFrm_Search>().FirstOrDefault();
                // Every 100 ms the timer looks for the form and for the row of account 1022100.
                DataGridViewRow row = f?.dataGridView1.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => Convert.ToString(r.Cells["AccDef_No"].Value) == "1022100");
                if (row != null)
                    f.dataGridView1_CellDoubleClick(f.dataGridView1, new DataGridViewCellEventArgs(0, row.Index));
                else if (++ticks < 50)
                    return;
                else
                    f?.Close();
                // Reached after the double-click, or after 50 ticks (about 5 s) when the form is
                // closed without a pick; either way the polling stops.
                timer.Stop();
            };
            timer.Start();
            string name = "", no = "";
            Assert.True(Local_Cls_Functions.Sesrch_Boxes(ref name, ref no));
            Assert.Equal("1022100", no);
            Assert.Equal("مشتري", name);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is SFrm_Search);
            // AccTyp takes the picked account's AccCat, which is 4 for 1022100.
            Assert.Equal(4, SharedSV.AccTyp);
        }

        [Fact]
        public void Customers_are_numbered_stored_and_found_by_name()
        {
            // Removing every child of 1022 makes numbering start again at 1022001.
            Sql("delete from T_AccDef where ParAcc = '1022'");
            // The expected id is the highest AccDef_ID plus one.
            int next = Convert.ToInt32(Sql("select coalesce(max(AccDef_ID), 0) + 1 from T_AccDef"));
            Cls_Add_Customers_c c = new Cls_Add_Customers_c();
            c.Save_Costomer_Data("عميل جديد", "Riyadh", "0112345678", "0551111111", out string no, out int id);
            Assert.Equal("1022001", no);
            Assert.Equal(next, id);
            new Cls_Add_Customers_c().Save_Costomer_Data("Second", "", "", "", out no, out id);
            Assert.Equal("1022002", no);
            // A hand-made 1022009 makes the next number follow the highest existing one, 1022010,
            // rather than filling in 1022003.
            Sql("insert into T_AccDef (AccDef_No, AccDef_ID, Arb_Des, ParAcc) values ('1022009', @p0, 'Old', '1022')", id + 1);
            new Cls_Add_Customers_c().Save_Costomer_Data("Third", "", "", "", out no, out id);
            Assert.Equal("1022010", no);
            SqlConnection con = new SqlConnection(SharedSV.BranchCS);
            // Get_One_Value returns the first cell as text.
            Assert.Equal("3", Cls_Add_Customers_c.Get_One_Value("select count(*) from T_AccDef where ParAcc = '1022' and AccDef_No in ('1022001', '1022002', '1022010')", con));
            Assert.Equal("0551111111", Cls_Add_Customers_c.Get_One_Value("select Mobile from T_AccDef where AccDef_No = '1022001'", con));
            // A query with no row gives an empty string.
            Assert.Equal("", Cls_Add_Customers_c.Get_One_Value("select Mobile from T_AccDef where AccDef_No = 'none'", con));
            // The name lookup ignores surrounding spaces; an unknown name gives an empty string.
            Assert.Equal("1022001", c.Get_Cust_no_By_Name("  عميل جديد "));
            Assert.Equal("", c.Get_Cust_no_By_Name("nobody"));

            // ADD_PK_intty fails while the key is in place. Remov_PK_intty drops it and records
            // its columns in dt_PK_intty, after which ADD_PK_intty succeeds.
            Assert.False(c.ADD_PK_intty(con));
            Assert.True(c.Remov_PK_intty(con));
            Assert.Contains(c.dt_PK_intty.Rows.Cast<System.Data.DataRow>(), r => (string)r["TABLE_NAME"] == "T_AccDef" && (string)r["COLUMN_NAME"] == "AccDef_No");
            Assert.True(c.ADD_PK_intty(con));
            con.Close();
            Assert.False(c.Remov_PK_intty(con)); // the switches fail on a closed connection
        }

        [Theory]
        [InlineData(1, "Inv/T9001.xml", "388")]
        [InlineData(3, "Inv_r/T9003_r.xml", "381")]
        public void Invoice_from_the_database_is_built_saved_signed_and_reported(int invTyp, string file, string typeCode)
        {
            Company();
            string invNo = "T900" + invTyp;
            // Two lines, 2 x 50 and 1 x 100: 200 net, 30 tax, 230 in total.
            int id = Invoice(invNo, invTyp, "1022100", 230, 200, 30,
                new object[] { "I1", "Item one", 2, 50, 115, 15 }, new object[] { "I2", "Item two", 1, 100, 115, 15 });
            string path = Path.Combine(Application.StartupPath, "Xml_File", file);
            // The file is deleted first so that loading it later proves this send wrote it.
            File.Delete(path);
            // The company's certificate, key and reporting CSID, as issued by the gateway stand-in.
            Cls_Keys keys = GatewayTests.Onboarded.Value;
            Sql("update T_Company set Certificate = @p0, privet_Key = @p1, CSID_Authorization_End = @p2", GatewayTests.Certificate(keys.cst2),
                File.ReadAllText("64/privatekey.pem"), GatewayTests.Basic(keys.cst2, keys.P_secret).Substring(6));
            // Reloaded so the static company fields carry the onboarded certificate, key and
            // authorization.
            Cls_T_Company.Fill_Comp();

            bool sent = false;
            // Ui.Answering runs the send and returns the message boxes it answered; a successful
            // send shows none.
            var boxes = Ui.Answering(() => sent = new Cls_RalteRex_Inv().RalteRex_Inv(Load(id)));
            Assert.Empty(boxes);
            // If the send fails, Form1's result text is shown as the failure message.
            Assert.True(sent, Form1.Default?.TextResult.Text);
            // The gateway recomputed the hash of the invoice it was sent and reported it.
            Assert.Contains("\"reportingStatus\":\"REPORTED\"", Form1.Default.TextResult.Text);
            Assert.True(Convert.ToBoolean(Sql("select Is_CLEARED from T_INVHED where InvHed_ID = @p0", id)));
            // Xml.Tlv splits the stored QR into its fields; the entry at 4 is the 230.00 total.
            var qr = Xml.Tlv((string)Sql("select Zacat_QR from T_INVHED where InvHed_ID = @p0", id));
            Assert.Equal("230.00", qr[4]);

            XmlDocument x = new XmlDocument();
            x.Load(path);
            XmlNamespaceManager ns = new XmlNamespaceManager(x.NameTable);
            ns.AddNamespace("cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            ns.AddNamespace("cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            Assert.Equal(invNo, x.SelectSingleNode("/*/cbc:ID", ns).InnerText);
            Assert.Equal(typeCode, x.SelectSingleNode("//cbc:InvoiceTypeCode", ns).InnerText);
            Assert.True(Local_Cls_Functions.Is_Percon_Inv); // the buyer has no VAT number: simplified
            // The type name follows the buyer: 0200000 here, and 0100000 for the buyer with a VAT
            // number below.
            Assert.Equal("0200000", x.SelectSingleNode("//cbc:InvoiceTypeCode/@name", ns).Value);
            Assert.Equal(2, x.SelectNodes("//cac:InvoiceLine", ns).Count);
            Assert.Equal("200.00", x.SelectSingleNode("//cac:TaxSubtotal/cbc:TaxableAmount", ns).InnerText);
            // The line price is the unit price of 50, not the line total.
            Assert.Equal("50.00", x.SelectSingleNode("//cac:InvoiceLine[cbc:ID='I1']/cac:Price/cbc:PriceAmount", ns).InnerText);
            Assert.Equal("230.00", x.SelectSingleNode("//cac:LegalMonetaryTotal/cbc:PayableAmount", ns).InnerText);
            Assert.Equal("مشتري", x.SelectSingleNode("//cac:AccountingCustomerParty//cbc:RegistrationName", ns).InnerText);
            // Disposing Form1 lets the second send create and fill a new one.
            CloseForm1();

            // A buyer with a VAT number (standard) and an authorization the gateway never issued:
            // refused, and the row stays as it was.
            id = Invoice(invNo, invTyp, "1099", 230, 200, 30, new object[] { "I1", "Item one", 2, 50, 115, 15 });
            // An authorization built from a wrong secret makes the gateway answer 401.
            Sql("update T_Company set CSID_Authorization_End = @p0", GatewayTests.Basic(keys.cst2, "not the secret").Substring(6));
            Cls_T_Company.Fill_Comp();
            boxes = Ui.Answering(() => sent = new Cls_RalteRex_Inv().RalteRex_Inv(Load(id)));
            Assert.False(sent);
            Assert.StartsWith("401", Form1.Default.TextResult.Text);
            Assert.Equal(DBNull.Value, Sql("select Is_CLEARED from T_INVHED where InvHed_ID = @p0", id));
            Assert.Equal(DBNull.Value, Sql("select Zacat_QR from T_INVHED where InvHed_ID = @p0", id));
            // The XML is still written to the same path, since the invoice number is the same.
            Assert.Equal("0100000", Xml.Load(path).SelectSingleNode("//cbc:InvoiceTypeCode/@name", ns).Value);
            CloseForm1();
        }

        [Fact]
        public void A_midpoint_line_discount_has_one_allowance_amount_throughout()
        {
            Company();
            Cls_T_Company.Fill_Comp();
            // One line, 1 x 10.50, whose 5 % discount of 0.525 falls exactly on the midpoint.
            int id = Invoice("T9005", 1, "1022100", 11.47, 9.98, 1.49, new object[] { "I1", "Item one", 1, 10.50, 11.47, 15 });
            Sql("update T_INVDET set ItmDis = 5 where InvId = @p0", id);  // 5 % of 10.50 = 0.525
            string path = Path.Combine(Application.StartupPath, "Xml_File", "Inv", "T9005.xml");
            File.Delete(path);
            // The send's result is ignored; only the written XML is checked.
            Ui.Answering(() => new Cls_RalteRex_Inv().RalteRex_Inv(Load(id)));
            CloseForm1();
            XmlDocument x = new XmlDocument();
            x.Load(path);
            // The document's allowance, the line's allowance and the allowance total.
            Assert.Equal(new[] { "0.53", "0.53", "0.53" }, x.GetElementsByTagName("cbc:Amount").Cast<XmlNode>()
                .Concat(x.GetElementsByTagName("cbc:AllowanceTotalAmount").Cast<XmlNode>()).Select(n => n.InnerText));
        }

        /// <summary>
        /// A new data context on each call, so the header is read fresh from the database.
        /// </summary>
        static T_INVHED Load(int id) => new User_DataDataContext(SharedSV.BranchCS).T_INVHEDs.First(h => h.InvHed_ID == id);

        /// <summary>
        /// Form1.Default is a shared static; disposing it and setting it to null lets the next send
        /// create its own form.
        /// </summary>
        static void CloseForm1()
        {
            Form1.Default?.Dispose();
            Form1.Default = null;
        }

        [Fact]
        public void An_unhandled_invoice_type_is_neither_saved_nor_cleared()
        {
            Company();
            // Type 2 is a type RalteRex_Inv does not build: it returns false, writes no XML file
            // and leaves Is_CLEARED null.
            int id = Invoice("T9002", 2, "1022100", 115, 100, 15, new object[] { "I1", "Item one", 1, 100, 115, 15 });
            T_INVHED inv = new User_DataDataContext(SharedSV.BranchCS).T_INVHEDs.First(h => h.InvHed_ID == id);

            Assert.False(new Cls_RalteRex_Inv().RalteRex_Inv(inv));
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "Xml_File", "Inv", "T9002.xml")));
            Assert.Equal(DBNull.Value, Sql("select Is_CLEARED from T_INVHED where InvHed_ID = @p0", id));
        }
    }
}
