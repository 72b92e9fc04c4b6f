using System;
using System.Collections.Generic;

namespace PharmacyIntegrationTrack.WebServices.Models
{
    /// <summary>
    /// One scanned item: either the QR code text, or GTIN, expiry date, batch and serial entered by hand.
    /// </summary>
    public class ProductModel
    {
        public string QrCode { get; set; }
        public string GTIN { get; set; }
        public DateTime XD { get; set; }
        public string BN { get; set; }
        public string SN { get; set; }
    }

    /// <summary>
    /// A product as the services know it, with the QR text it was read from.
    /// </summary>
    public class Product
    {
        public string GTIN { get; set; }
        public DateTime XD { get; set; }
        public bool XDSpecified { get; set; }
        public string BN { get; set; }
        public string SN { get; set; }
        public string QrCode { get; set; }
    }

    /// <summary>
    /// A result code with its text from the error code list, against the barcode it belongs to.
    /// </summary>
    public class ResultCodeViewModel
    {
        public string BarCode { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }

    public class RsdResultModel
    {
        public string NotificationId { get; set; }
        public List<ResultCodeViewModel> ProductList { get; set; }
    }

    public class CredentialsModel
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
