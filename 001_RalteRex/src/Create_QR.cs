/*
 * Renders a text string as a QR code bitmap at a caller-chosen pixel scale, encoding it as UTF-8
 * bytes with medium error correction and black modules on a white background.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;

namespace RalteRex
{
    public class Create_QR
    {
        public static System.Drawing.Bitmap GenerarQR_Click(int EscalaPixel, string Text_QR )
        {


            // A scale of 0 falls back to 2; negative values are passed to the encoder unchanged.
            if (EscalaPixel == 0)
            {
                EscalaPixel = 2;

            }
            System.Drawing.Bitmap imagenQR;
            QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
            qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            qrCodeEncoder.QRCodeScale = EscalaPixel;
            qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
            qrCodeEncoder.QRCodeVersion = 0;
            qrCodeEncoder.QRCodeBackgroundColor = Color.FromArgb(255, 255, 255);
            qrCodeEncoder.QRCodeForegroundColor = Color.FromArgb(0, 0, 0);
            try
            {
                imagenQR = qrCodeEncoder.Encode(Text_QR, Encoding.UTF8);
                return imagenQR;

            }
            catch (Exception ex)
            {
                // On encoder failure the message is shown in a message box and null is returned,
                // so callers have to check the bitmap before drawing or saving it.
                imagenQR = null;
                MessageBox.Show(ex.Message);
                return imagenQR;
            }

        }
    }
}
