using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace FINA_ZatcaSDKIntegration.Helpers
{
    /// <summary>
    /// The QR payload of an invoice as TLV: tag 1 seller name, 2 VAT number, 3 time stamp, 4 invoice
    /// total with VAT, 5 VAT total; each value UTF-8 text after a one-byte tag and a one-byte length.
    /// </summary>
    public class TLVCls
    {
        private readonly string[] values;

        public TLVCls(string Seller, string VatNo, DateTime Time, double Total, double Vat)
        {
            values = new[] { Seller, VatNo, Time.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture),
                Total.ToString("0.00", CultureInfo.InvariantCulture), Vat.ToString("0.00", CultureInfo.InvariantCulture) };
        }

        public string ToBase64()
        {
            var stream = new MemoryStream();
            for (int i = 0; i < values.Length; i++)
            {
                byte[] value = Encoding.UTF8.GetBytes(values[i] ?? "");
                stream.WriteByte((byte)(i + 1));
                stream.WriteByte((byte)value.Length);
                stream.Write(value, 0, value.Length);
            }
            return Convert.ToBase64String(stream.ToArray());
        }
    }
}
