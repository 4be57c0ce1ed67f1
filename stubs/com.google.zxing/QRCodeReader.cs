// Stand-in for the old com.google.zxing C# port, which no registry serves: only the types and
// members frmMain uses. Decoding is real, handed on to ZXing.Net.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace com.google.zxing
{
    public enum BarcodeFormat
    {
        QR_CODE
    }

    public enum DecodeHintType
    {
        POSSIBLE_FORMATS,
        TRY_HARDER,
        PURE_BARCODE,
        ASSUME_CODE_39_CHECK_DIGIT
    }

    /// <summary>The luminance of the top-left width x height pixels of a bitmap.</summary>
    public class RGBLuminanceSource
    {
        internal readonly ZXing.LuminanceSource Source;

        public RGBLuminanceSource(Bitmap bitmap, int width, int height)
        {
            Source = new ZXing.BitmapLuminanceSource(bitmap).crop(0, 0, width, height);
        }
    }

    public abstract class Binarizer
    {
        internal readonly ZXing.Binarizer Inner;

        internal Binarizer(ZXing.Binarizer inner)
        {
            Inner = inner;
        }
    }

    public class BinaryBitmap
    {
        internal readonly ZXing.BinaryBitmap Inner;

        public BinaryBitmap(Binarizer binarizer)
        {
            Inner = new ZXing.BinaryBitmap(binarizer.Inner);
        }
    }

    public class Result
    {
        internal Result(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }

    /// <summary>Thrown when the image holds no readable barcode.</summary>
    public class ReaderException : Exception
    {
        public ReaderException(string message) : base(message)
        {
        }
    }
}

namespace com.google.zxing.common
{
    public class HybridBinarizer : Binarizer
    {
        public HybridBinarizer(RGBLuminanceSource source) : base(new ZXing.Common.HybridBinarizer(source.Source))
        {
        }
    }
}

namespace com.google.zxing.qrcode
{
    public class QRCodeReader
    {
        /// <summary>
        /// Reads the QR code in the image, or throws ReaderException. Each hint's key is a DecodeHintType
        /// and turns that hint on; POSSIBLE_FORMATS holds a list of BarcodeFormat.
        /// </summary>
        public Result decode(BinaryBitmap image, Hashtable hints)
        {
            Dictionary<ZXing.DecodeHintType, object> zxingHints = new Dictionary<ZXing.DecodeHintType, object>();
            foreach (DictionaryEntry hint in hints)
            {
                ZXing.DecodeHintType type = (ZXing.DecodeHintType)Enum.Parse(typeof(ZXing.DecodeHintType), hint.Key.ToString());
                IEnumerable<BarcodeFormat> formats = hint.Value as IEnumerable<BarcodeFormat>;
                zxingHints[type] = formats == null ? (object)true : formats.Select(f => (ZXing.BarcodeFormat)Enum.Parse(typeof(ZXing.BarcodeFormat), f.ToString())).ToList();
            }
            ZXing.Result result = new ZXing.QrCode.QRCodeReader().decode(image.Inner, zxingHints);
            if (result == null)
            {
                throw new ReaderException("No QR code found in the image.");
            }
            return new Result(result.Text);
        }
    }
}
