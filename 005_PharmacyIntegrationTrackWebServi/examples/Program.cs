// Example: signs in to the track-and-trace services, reports the sale of two scanned packs and
// reads their status back. The endpoints are in App.config (the stand-in stubs/RsdServices).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PharmacyIntegrationTrack.WebServices;
using PharmacyIntegrationTrack.WebServices.Models;

public static class Program
{
    public static async Task Main()
    {
        await RsdIntegrationHelper.SetCurrentCredentials(new CredentialsModel { UserName = "pharmacy1", Password = "Pharmacy1Pass" });

        // GS1 text as a scanner reads it: 01 GTIN, 17 expiry (YYMMDD), 10 batch, 21 serial.
        var scanned = new List<ProductModel>
        {
            new ProductModel { QrCode = "01062811000001071727123110B240121EX0000001" },
            new ProductModel { QrCode = "01062811000001071727123110B240121EX0000002" },
        };
        var sale = await RsdIntegrationHelper.PharmacySale(new PharmacySaleModel
        {
            DOCTORID = "D-1001",
            PATIENTNATIONALID = "1012345678",
            PRESCRIPTIONDATE = DateTime.Today,
            PRESCRIPTIONID = "RX-2001",
            TOGLN = "6281100000069",
            Products = scanned,
        });
        Console.WriteLine($"Sale notification {sale.NotificationId}");
        foreach (var line in sale.ProductList)
            Console.WriteLine($"  {line.BarCode}: {line.Code} {line.Description}");

        var status = await RsdIntegrationHelper.CheckStatus(new CheckStatusModel { Products = scanned });
        foreach (var p in status.ProductList)
            Console.WriteLine($"  {p.GTIN} {p.SN} batch {p.BN} expires {p.XD:yyyy-MM-dd}: held by {p.GLN1}, to {p.GLN2}");
    }
}
