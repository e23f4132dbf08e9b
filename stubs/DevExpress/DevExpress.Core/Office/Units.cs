// Stand-in for DevExpress (no registry serves it), written from the project's callers.
using System;
using System.Drawing;
using System.IO;

namespace DevExpress.Office.Utils
{
    /// <summary>Unit conversions; a document unit is 1/300 inch.</summary>
    public static partial class Units
    {
        const float DocumentsPerInch = 300f;
        public static float PixelsToDocumentsF(float value, float dpi) => value * DocumentsPerInch / dpi;
        public static int PixelsToDocuments(int value, float dpi) => (int)Math.Round(PixelsToDocumentsF(value, dpi));
        public static float DocumentsToPixelsF(float value, float dpi) => value * dpi / DocumentsPerInch;
        public static int DocumentsToPixels(int value, float dpi) => (int)Math.Round(DocumentsToPixelsF(value, dpi));
        public static float InchesToDocumentsF(float value) => value * DocumentsPerInch;
        public static float DocumentsToInchesF(float value) => value / DocumentsPerInch;
        public static float MillimetersToDocumentsF(float value) => value * DocumentsPerInch / 25.4f;
        public static float DocumentsToMillimetersF(float value) => value * 25.4f / DocumentsPerInch;
        public static float PointsToDocumentsF(float value) => value * DocumentsPerInch / 72f;
        public static float DocumentsToPointsF(float value) => value * 72f / DocumentsPerInch;
        public static float CentimetersToDocumentsF(float value) => value * DocumentsPerInch / 2.54f;
        public static float TwipsToDocumentsF(float value) => value * DocumentsPerInch / 1440f;
        public static float DocumentsToTwipsF(float value) => value * 1440f / DocumentsPerInch;
    }

    /// <summary>An image kept as bytes or as a System.Drawing image; each is made from the other only when asked for.</summary>
    public partial class OfficeImage : IDisposable
    {
        byte[] _bytes;
        Image _image;
        public OfficeImage(Image image) { _image = image; }
        public OfficeImage(byte[] bytes) { _bytes = bytes ?? Array.Empty<byte>(); }

        public static OfficeImage CreateImage(Stream stream) { using var ms = new MemoryStream(); stream.CopyTo(ms); return new OfficeImage(ms.ToArray()); }
        public static OfficeImage CreateImage(Image image) => new OfficeImage(image);

        public Image NativeImage
        {
            get
            {
                if (_image == null && _bytes != null && _bytes.Length > 0)
                    _image = Image.FromStream(new MemoryStream(_bytes));
                return _image;
            }
        }

        public Size SizeInPixels { get; set; }
        public SizeF SizeInDocuments => new SizeF(Units.PixelsToDocumentsF(SizeInPixels.Width, 96), Units.PixelsToDocumentsF(SizeInPixels.Height, 96));
        public OfficeImageFormat RawFormat => _bytes != null ? FormatOf(_bytes) : OfficeImageFormat.Png;

        /// <summary>The image bytes (PNG when made from a System.Drawing image); empty when they cannot be had.</summary>
        public byte[] GetImageBytesSafe(OfficeImageFormat format = OfficeImageFormat.Png)
        {
            // The format argument is ignored in this stub: stored bytes are returned unchanged,
            // and an image is always saved as PNG. DevExpress instead returns the bytes in the
            // requested format.
            if (_bytes != null) return _bytes;
            try
            {
                using var ms = new MemoryStream();
                _image?.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return _bytes = ms.ToArray();
            }
            catch (Exception) { return Array.Empty<byte>(); }
        }
        public byte[] GetImageBytes(OfficeImageFormat format) => GetImageBytesSafe(format);

        internal static OfficeImageFormat FormatOf(byte[] b) =>
            b.Length > 3 && b[0] == 0xFF && b[1] == 0xD8 ? OfficeImageFormat.Jpeg
            : b.Length > 3 && b[0] == 0x89 && b[1] == 0x50 ? OfficeImageFormat.Png
            : b.Length > 3 && b[0] == 0x01 && b[1] == 0x00 && b[2] == 0x00 && b[3] == 0x00 ? OfficeImageFormat.Emf
            : b.Length > 3 && b[0] == 0xD7 && b[1] == 0xCD ? OfficeImageFormat.Wmf
            : b.Length > 1 && b[0] == 0x42 && b[1] == 0x4D ? OfficeImageFormat.Bmp
            : OfficeImageFormat.Png;

        public void Dispose() => _image?.Dispose();
    }

    public enum OfficeImageFormat { None, Bmp, Emf, Exif, Gif, Icon, Jpeg, MemoryBmp, Png, Tiff, Wmf }
}
