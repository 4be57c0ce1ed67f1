// Stand-in for the ThoughtWorks.QRCode library, which no registry serves: only the types and
// members frmMain uses. Decoding is real, handed on to ZXing.Net.
using System;
using System.Collections.Generic;
using System.Drawing;
using ThoughtWorks.QRCode.Codec.Data;
using ThoughtWorks.QRCode.Codec.Util;
using ZXing;

namespace ThoughtWorks.QRCode.Codec.Data
{
    /// <summary>A bitmap that may hold a QR code.</summary>
    public class QRCodeBitmapImage
    {
        public QRCodeBitmapImage(Bitmap image)
        {
            Image = image;
        }

        internal Bitmap Image { get; }
    }
}

namespace ThoughtWorks.QRCode.Codec.Util
{
    /// <summary>Thrown when the image holds no readable QR code.</summary>
    public class DecodingFailedException : Exception
    {
        public DecodingFailedException(string message) : base(message)
        {
        }
    }
}

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeDecoder
    {
        /// <summary>Returns the text of the QR code in the image, or throws DecodingFailedException.</summary>
        public string decode(QRCodeBitmapImage qrCodeImage)
        {
            BarcodeReader reader = new BarcodeReader();
            reader.Options.PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.QR_CODE };
            reader.Options.TryHarder = true;
            Result result = reader.Decode(qrCodeImage.Image);
            if (result == null)
            {
                throw new DecodingFailedException("No QR code found in the image.");
            }
            return result.Text;
        }
    }
}
