// Stand-in for ThoughtWorks.QRCode's QRCodeEncoder (the library is not served by any registry):
// only the members Create_QR calls. The symbol itself is made by QRCoder.
using System.Drawing;
using System.Text;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { BYTE }

        /// <summary>Same order as QRCoder's ECCLevel, so one maps onto the other.</summary>
        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; } = ENCODE_MODE.BYTE;
        /// <summary>Pixels per module.</summary>
        public int QRCodeScale { get; set; } = 4;
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;
        /// <summary>Symbol version 1 to 40; 0 picks the smallest that holds the data.</summary>
        public int QRCodeVersion { get; set; } = 0;
        public Color QRCodeBackgroundColor { get; set; } = Color.White;
        public Color QRCodeForegroundColor { get; set; } = Color.Black;

        /// <summary>Encodes the text's bytes in the given encoding (byte mode) and draws the symbol.</summary>
        public Bitmap Encode(string content, Encoding encoding)
        {
            var generator = new QRCodeGenerator();
            QRCodeData data = generator.CreateQrCode(content, (QRCodeGenerator.ECCLevel)QRCodeErrorCorrect,
                encoding is UTF8Encoding, false, QRCodeGenerator.EciMode.Default, QRCodeVersion > 0 ? QRCodeVersion : -1);
            return new QRCoder.QRCode(data).GetGraphic(QRCodeScale, QRCodeForegroundColor, QRCodeBackgroundColor, true);
        }
    }
}
