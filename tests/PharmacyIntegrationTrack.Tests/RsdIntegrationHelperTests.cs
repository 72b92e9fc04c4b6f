/*
 * Drives RsdIntegrationHelper end to end. Each test first picks a user with As, which the helper
 * keeps for the calls that follow. It then stocks fresh serial numbers through Supply and takes
 * them through sale, deactivation, dispatch, transfer, export, import and package flows, asserting
 * the per-product result codes each step returns. Every serial starts with Run, so products from
 * earlier runs never collide with this run's. QR codes are built as GS1 text, and the last two
 * tests check QrReader's parsing of that text on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using PharmacyIntegrationTrack.WebServices;
using PharmacyIntegrationTrack.WebServices.Models;
using RsdIntegration.Services;
using Xunit;

// RsdIntegrationHelper against the stand-in stubs/RsdServices (started by stubs/start.sh).
public class RsdIntegrationHelperTests
{
    /// <summary>
    /// The one GTIN that every QR code carries, and the GLNs that sender, receiver, holder and
    /// stakeholder fields are compared against; Warehouse is the sender expected for warehouse1's
    /// dispatches.
    /// </summary>
    const string Gtin = "06281100000107", Pharmacy = "6281100000014", Pharmacy2 = "6281100000021", Warehouse = "6281100000038", Insurer = "6281100000069";
    /// <summary>
    /// Hex tick count taken once per run; Stock appends a tag, so Stock(user, "S") yields Run + "S"
    /// and each run's serials are new to the services.
    /// </summary>
    static readonly string Run = DateTime.Now.Ticks.ToString("x");

    /// <summary>
    /// The password is the user name with its first letter upper-cased plus "Pass", so "pharmacy1"
    /// logs in with "Pharmacy1Pass"; an empty user name would throw on user[0].
    /// </summary>
    static Task As(string user) => RsdIntegrationHelper.SetCurrentCredentials(new CredentialsModel { UserName = user, Password = char.ToUpper(user[0]) + user.Substring(1) + "Pass" });
    /// <summary>
    /// GS1 element string: AI 01 with the GTIN, AI 17 with the expiry, AI 10 with batch L77, then
    /// the group separator that ends the variable-length batch, and AI 21 with the serial.
    /// </summary>
    static string Qr(string sn) => "01" + Gtin + "17271231" + "10L77" + "\u001d" + "21" + sn;
    /// <summary>
    /// One ProductModel per serial, carrying only its QR code, in the form the helper's
    /// multi-product requests take.
    /// </summary>
    static List<ProductModel> Scan(params string[] sns) => sns.Select(s => new ProductModel { QrCode = Qr(s) }).ToList();
    /// <summary>
    /// Joins the per-product codes in list order, so a two-product answer reads "00000,00000" and
    /// any reordering fails the comparison.
    /// </summary>
    static string Codes(RsdResultModel r) => string.Join(",", r.ProductList.Select(p => p.Code));

    /// <summary>A new product in the user's stock, through Supply.</summary>
    static async Task<string> Stock(string user, string tag)
    {
        // Credentials are set first, so the supplied product lands in this user's stock and the
        // test's later calls keep running as this user.
        await As(user);
        var sn = Run + tag;
        // Supply takes a single product and answers with a top-level Code rather than a product
        // list.
        var r = await RsdIntegrationHelper.Supply(new SupplyModel { MD = new DateTime(2025, 1, 1), Product = new ProductModel { QrCode = Qr(sn) } });
        // A refused supply fails the test here, so every later assertion starts from a product
        // known to be in stock.
        Assert.Equal("00000", r.Code);
        return sn;
    }

    [Fact]
    public async Task Sale_IsRefusedOnceSold_AndCancelRestoresIt()
    {
        // pharmacy1 stays the current user for the whole test.
        var sn = await Stock("pharmacy1", "S");
        // The helper's own error table must hold the code and text that the repeated sale is
        // expected to return.
        Assert.Contains(RsdIntegrationHelper.ERRORCODELIST, e => e.Code == "10204" && e.Description == "Product has already been sold");
        // The same sale model is sent three times; its prescription id is what a cancel has to
        // match.
        var sale = new PharmacySaleModel { PRESCRIPTIONID = "RX" + Run, TOGLN = Insurer, PRESCRIPTIONDATE = DateTime.Today, Products = Scan(sn) };
        var first = await RsdIntegrationHelper.PharmacySale(sale);
        // A successful line echoes the scanned QR text back as BarCode.
        Assert.Equal((Qr(sn), "00000", "Success"), (first.ProductList[0].BarCode, first.ProductList[0].Code, first.ProductList[0].Description));
        var again = await RsdIntegrationHelper.PharmacySale(sale);
        Assert.Equal(("10204", "Product has already been sold"), (again.ProductList[0].Code, again.ProductList[0].Description));
        // Each call gets its own notification id, including a refused one.
        Assert.NotEqual(first.NotificationId, again.NotificationId);
        // A cancel that names a different prescription id is refused with 10206 and leaves the
        // sale in place, as the next cancel shows.
        var wrong = await RsdIntegrationHelper.PharmacyCancelSale(new PharmacyCancelSaleModel { PRESCRIPTIONID = "other", TOGLN = Insurer, Products = Scan(sn) });
        Assert.Equal("10206", Codes(wrong));
        var cancel = await RsdIntegrationHelper.PharmacyCancelSale(new PharmacyCancelSaleModel { PRESCRIPTIONID = "RX" + Run, TOGLN = Insurer, Products = Scan(sn) });
        Assert.Equal("00000", Codes(cancel));
        // Once the sale is cancelled, the product can be sold again with the very same model.
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.PharmacySale(sale)));
    }

    [Fact]
    public async Task Deactivated_IsRefused_UntilDeactivationCancelled()
    {
        var sn = await Stock("pharmacy1", "D");
        var sale = new PharmacySaleModel { PRESCRIPTIONID = "RXD" + Run, TOGLN = Insurer, Products = Scan(sn) };
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.Deactivation(new DeactivationModel { DeactivationReason = "30", Explanation = "broken", Products = Scan(sn) })));
        // While deactivated, the product is refused for sale with 10205.
        Assert.Equal("10205", Codes(await RsdIntegrationHelper.PharmacySale(sale)));
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.DeactivationCancel(new DeactivationCancelModel { Products = Scan(sn) })));
        // The second cancel finds no deactivation left to undo and gets 10206, the same code a
        // mismatched sale cancel gets.
        Assert.Equal("10206", Codes(await RsdIntegrationHelper.DeactivationCancel(new DeactivationCancelModel { Products = Scan(sn) })));
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.PharmacySale(sale)));
    }

    [Fact]
    public async Task Dispatch_Detail_AcceptDispatch_CheckStatus()
    {
        var a = await Stock("warehouse1", "W1");
        var b = await Stock("warehouse1", "W2");
        // The dispatch notification id is kept, because the receiver's detail and accept calls
        // look the dispatch up by it.
        var dispatch = await RsdIntegrationHelper.Dispatch(new DispatchModel { TOGLN = Pharmacy, Products = Scan(a, b) });
        Assert.Equal("00000,00000", Codes(dispatch));
        // Only b's dispatch is cancelled; b still appears in the notification's detail but is no
        // longer returned by AcceptDispatch.
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.DispatchCancel(new DispatchCancelModel { Products = Scan(b) })));

        // Detail and accept are requested by the receiving pharmacy.
        await As("pharmacy1");
        var detail = await RsdIntegrationHelper.DispatchDetail(new DispatchDetailModel { DispatchNotificationId = dispatch.NotificationId });
        // The notification date is compared by day only.
        Assert.Equal((Warehouse, Pharmacy, DateTime.Today), (detail.FromGLN, detail.ToGLN, detail.NotificationDate.Date));
        // The detail lists both serials in dispatch order, including the cancelled one.
        Assert.Equal(new[] { a, b }, detail.ProductList.Select(p => p.SN));
        // XD is parsed from the AI 17 expiry inside Qr.
        Assert.Equal(new DateTime(2027, 12, 31), detail.ProductList[0].XD);
        var accepted = await RsdIntegrationHelper.AcceptDispatch(new AcceptDispatchModel { DispatchNotificationId = dispatch.NotificationId });
        // Accept returns only the product that is still under dispatch.
        Assert.Equal(new[] { a }, accepted.ProductList.Select(p => p.SN));
        // Accepting the same notification a second time returns an empty list, not an error.
        Assert.Empty((await RsdIntegrationHelper.AcceptDispatch(new AcceptDispatchModel { DispatchNotificationId = dispatch.NotificationId })).ProductList);

        // The third serial was never supplied.
        var status = await RsdIntegrationHelper.CheckStatus(new CheckStatusModel { Products = Scan(a, b, Run + "none") });
        // GLN1 holds the current holder: a is with the pharmacy after acceptance, b is back at the
        // warehouse after its cancel, and the unknown serial gives null.
        Assert.Equal(new[] { Pharmacy, Warehouse, null }, status.ProductList.Select(p => p.GLN1));
        // XDSpecified marks that XD was filled in.
        Assert.True(status.ProductList[0].XDSpecified);
    }

    [Fact]
    public async Task Transfer_Accept_Return()
    {
        var sn = await Stock("pharmacy1", "T");
        // Transfer, cancel, then transfer again all succeed; a further transfer of a product
        // already under transfer is refused with 10210.
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.Transfer(new TransferModel { TOGLN = Pharmacy2, Products = Scan(sn) })));
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.TransferCancel(new TransferCancelModel { Products = Scan(sn) })));
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.Transfer(new TransferModel { TOGLN = Pharmacy2, Products = Scan(sn) })));
        Assert.Equal("10210", Codes(await RsdIntegrationHelper.Transfer(new TransferModel { TOGLN = Pharmacy2, Products = Scan(sn) })));

        // The receiving pharmacy accepts; accepting again is refused with 10207.
        await As("pharmacy2");
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.Accept(new AcceptModel { Products = Scan(sn) })));
        Assert.Equal("10207", Codes(await RsdIntegrationHelper.Accept(new AcceptModel { Products = Scan(sn) })));
        // Return sends the product back to Pharmacy, which must then accept it like any incoming
        // transfer.
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.Return(new ReturnModel { TOGLN = Pharmacy, Products = Scan(sn) })));
        await As("pharmacy1");
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.Accept(new AcceptModel { Products = Scan(sn) })));
    }

    [Fact]
    public async Task Export_Consume_Import_Supply_AndTheirCancels()
    {
        var sn = await Stock("pharmacy1", "E");
        // p is reused for every call, so all of them address the same serial.
        var p = Scan(sn);
        // While the product is exported, Consume is refused with 10210.
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.Export(new ExportModel { CountryCode = "AE", Products = p })));
        Assert.Equal("10210", Codes(await RsdIntegrationHelper.Consume(new ConsumeModel { Products = p })));
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.ExportCancel(new ExportCancelModel { Products = p })));
        // The second export cancel has nothing left to undo and gets 10206.
        Assert.Equal("10206", Codes(await RsdIntegrationHelper.ExportCancel(new ExportCancelModel { Products = p })));
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.Consume(new ConsumeModel { Products = p })));
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.ConsumeCancel(new ConsumeCancelModel { Products = p })));
        // ImportCancel on a product that was supplied and never imported gets 10206.
        Assert.Equal("10206", Codes(await RsdIntegrationHelper.ImportCancel(new ImportCancelModel { Products = p })));
        // SupplyCancel removes the product; a second SupplyCancel gets 10201.
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.SupplyCancel(new SupplyCancelModel { Products = p })));
        Assert.Equal("10201", Codes(await RsdIntegrationHelper.SupplyCancel(new SupplyCancelModel { Products = p })));

        // Import, like Supply, takes one product and answers with a single top-level code.
        var imported = new ImportModel { MD = new DateTime(2025, 1, 1), Product = Scan(Run + "I")[0] };
        var import = await RsdIntegrationHelper.Import(imported);
        Assert.Equal(("00000", "Success"), (import.Code, import.Description));
        // Importing the same model again is refused with 10202.
        Assert.Equal("10202", (await RsdIntegrationHelper.Import(imported)).Code);
        Assert.Equal("00000", Codes(await RsdIntegrationHelper.ImportCancel(new ImportCancelModel { Products = Scan(Run + "I") })));
    }

    [Fact]
    public async Task ServiceFault_BecomesCodeAndDescription()
    {
        await As("pharmacy1");
        // An unregistered receiver GLN makes the service fault; the helper rethrows it as a plain
        // Exception.
        var ex = await Assert.ThrowsAsync<Exception>(() => RsdIntegrationHelper.Dispatch(new DispatchModel { TOGLN = "0000000000000", Products = Scan(Run + "F") }));
        // The message is the fault's code and text, joined by a colon.
        Assert.Equal("20101:Receiver GLN is not a registered stakeholder", ex.Message);
    }

    [Fact]
    public async Task Lists()
    {
        await As("pharmacy1");
        // ListOfValues is synchronous; status and stakeholder-type codes are looked up by name
        // rather than written into the test.
        var values = RsdIntegrationHelper.ListOfValues();
        var passive = await RsdIntegrationHelper.DrugLists(new DrugListModel { DRUGSTATUS = values.DrugStatus.Single(i => i.Name == "Passive").Code });
        Assert.Equal(new[] { "06281100000121" }, passive.Select(d => d.GTIN));
        // With DRUGSTATUS "-1" the list holds three drugs, more than the single passive one.
        Assert.Equal(3, (await RsdIntegrationHelper.DrugLists(new DrugListModel { DRUGSTATUS = "-1" })).Length);
        Assert.Contains(await RsdIntegrationHelper.CountryList(), c => c.CountryCode == "SA" && c.CountryName == "Saudi Arabia");
        // Cities come grouped by region, each region carrying its own CityList.
        var makkah = (await RsdIntegrationHelper.CityList()).RegionList.Single(r => r.RegionName == "Makkah");
        Assert.Equal(new[] { "201", "202" }, makkah.CityList.Select(c => c.CityId));

        var pharmacies = new StackeholderListModel { CityId = "101", StackeholderType = values.StackeholderType.Single(i => i.Name == "Pharmacy").Code };
        Assert.Equal(new[] { Pharmacy }, (await RsdIntegrationHelper.StackeholderList(pharmacies)).Select(s => s.GLN));
        // Setting GetAll on the same model adds inactive stakeholders, which come after the active
        // one.
        pharmacies.GetAll = true;
        var all = await RsdIntegrationHelper.StackeholderList(pharmacies);
        Assert.Equal(new[] { true, false }, all.Select(s => s.IsActive));
        Assert.Equal("Riyadh", all[0].CityName);
    }

    [Fact]
    public async Task Package_Upload_Query_Download_WithMd5()
    {
        // Run in the content makes each run's package bytes, and so its checksum, unique.
        var bytes = Encoding.UTF8.GetBytes("package " + Run);
        // Expected checksum: MD5 of the raw bytes as 32 lowercase hex characters.
        var md5 = string.Concat(MD5.Create().ComputeHash(bytes).Select(b => b.ToString("x2")));
        await As("warehouse1");
        // The file travels as base64, while the returned checksum is computed over the decoded
        // bytes.
        var up = await RsdIntegrationHelper.PackageUpload(new PackageUploadModel { File = Convert.ToBase64String(bytes), TOGLN = Pharmacy });
        Assert.Equal(md5, up.MD5CHECKSUM);

        await As("pharmacy1");
        var query = new PackageQueryModel { StartDate = DateTime.Today, EndDate = DateTime.Today, FromGLN = Warehouse };
        var waiting = (await RsdIntegrationHelper.PackageQuery(query)).TranferDetailsList.Single(t => t.TransferId == up.TransferId);
        // Before any download, FirstTransferDate is default(DateTime).
        Assert.Equal((md5, Pharmacy, default(DateTime)), (waiting.MD5CHECKSUM, waiting.TOGLN, waiting.FirstTransferDate));
        var down = await RsdIntegrationHelper.PackageDownload(new PackageDownloadModel { TransferId = up.TransferId });
        Assert.Equal((Convert.ToBase64String(bytes), md5), (down.File, down.MD5CHECKSUM));
        // After a download, the default query no longer lists the transfer; GetAll brings it back
        // with the download day as FirstTransferDate.
        Assert.DoesNotContain((await RsdIntegrationHelper.PackageQuery(query)).TranferDetailsList, t => t.TransferId == up.TransferId);
        query.GetAll = true;
        var done = (await RsdIntegrationHelper.PackageQuery(query)).TranferDetailsList.Single(t => t.TransferId == up.TransferId);
        Assert.Equal(DateTime.Today, done.FirstTransferDate.Date);
    }

    /// <summary>
    /// Four spellings of one code: no separators at all, a separator only after the batch, serial
    /// before batch, and a leading separator with separators throughout.
    /// </summary>
    [Theory]
    [InlineData("01062811000001071727123110L7721S9")]
    [InlineData("01062811000001071727123110L77\u001d21S9")]
    [InlineData("010628110000010717271231" + "21S9\u001d10L77")]
    [InlineData("\u001d010628110000010717271231\u001d10L77\u001d21S9")]
    public void QrReader_ReadsGs1Text_WithAndWithoutSeparators(string text)
    {
        var spec = QrReader.GetCodeSpec(text);
        // GetCodeSpec returns a map keyed by AI, and every spelling must yield the same values.
        Assert.Equal((Gtin, "L77", "S9"), (spec["01"], spec["10"], spec["21"]));
        // FormatXD turns the six-digit YYMMDD value of AI 17 into a DateTime.
        Assert.Equal(new DateTime(2027, 12, 31), QrReader.FormatXD(spec["17"]));
    }

    [Fact]
    public void QrReader_SeparatorEndsBatchOrSerial_ExpiryMayComeLast_NoExpiryThrows()
    {
        // A group separator ends a variable-length batch or serial, and the expiry may come before
        // or after them.
        var specs = new[] { "17271231" + "10A21\u001d21S10", "17271231" + "21S10\u001d10A21", "10A21\u001d21S10\u001d" + "17271231" }.Select(t => QrReader.GetCodeSpec("01" + Gtin + t));
        // AI 17 keeps its raw six digits in the map.
        Assert.All(specs, s => Assert.Equal(("A21", "S10", "271231"), (s["10"], s["21"], s["17"])));
        // Both texts throw ArgumentOutOfRangeException: one has no AI 17 at all, and the other has
        // an AI 17 value that is rejected.
        foreach (var noExpiry in new[] { "10L77\u001d21S9", "17991399" + "10L77\u001d21S9" })
            Assert.Throws<ArgumentOutOfRangeException>(() => QrReader.GetCodeSpec("01" + Gtin + noExpiry));
    }
}
