/*
 * ImageSharp helpers that prepare pictures for rich text: they apply the stored orientation,
 * shrink images to fit a box without enlarging them, set 96 dpi metadata and re-encode as JPEG at
 * quality 80. ConstrainImage works on byte arrays and is used by the document image pass,
 * AsOptimizedJpgAsync works on streams, and FitBounds resizes an image in place.
 */
using System.IO;
using System.Threading.Tasks;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Processing;
using Image = SixLabors.ImageSharp.Image;

namespace Misazo.MeldeVan.Text.Extensions
{
    public static class ImageExtensions
    {
        /// <summary>
        /// Scale down the picture to the specified size
        /// </summary>
        public static byte[] ConstrainImage(byte[] img, int width, int height)
        {
            using var image = Image.Load(img);
            Constrain(image, width, height);

            using var ms = new MemoryStream();
            image.SaveAsJpeg(ms, new JpegEncoder { Quality = 80 });

            return ms.ToArray();
        }

        private static void Constrain(Image image, int width, int height)
        {
            // Set dpi to 96
            image.Metadata.HorizontalResolution = 96;
            image.Metadata.VerticalResolution = 96;

            // AutoOrient runs first, so the limits below are compared with the image as displayed.
            // Max mode keeps the aspect ratio inside the box, and Math.Min prevents upscaling: a
            // 1200x800 image in a 600x600 box becomes 600x400, while a 300x200 image stays
            // 300x200.
            image.Mutate(e => e.AutoOrient());
            image.Mutate(e => e
                .Resize(new ResizeOptions
                {
                    Mode = ResizeMode.Max,
                    Size = new Size(Math.Min(width, image.Width), Math.Min(height, image.Height))
                }));
        }

        /// <summary>
        /// Make the picture suitable for placement in rich text
        /// </summary>
        public static async Task<Stream> AsOptimizedJpgAsync(
            this Stream stream,
            Action<Image> configure = null)
        {
            // The input is rewound, so the stream must be seekable, and it is not disposed here.
            // The XMP profile is dropped, and the optional callback can change the image before
            // encoding. The returned MemoryStream is rewound and belongs to the caller.
            stream.Position = 0;
            using var image = await Image.LoadAsync(stream).ConfigureAwait(false);
            image.Metadata.HorizontalResolution = 96;
            image.Metadata.VerticalResolution = 96;
            image.Metadata.XmpProfile = null;
            configure?.Invoke(image);

            var newStream = new MemoryStream();
            await image.SaveAsJpegAsync(newStream, new JpegEncoder { Quality = 80 }).ConfigureAwait(false);
            newStream.Position = 0;

            return newStream;

        }

        /// <summary>
        /// Make a picture fit into specified size 
        /// </summary>
        public static Image FitBounds(this Image image, int width, int height)
        {
            // Uses the same box rule as Constrain but with the Lanczos3 resampler; the image
            // passed in is changed in place and returned for chaining.
            image.Mutate(e => e.AutoOrient().Resize(new ResizeOptions
            {
                Mode = ResizeMode.Max,
                Sampler = KnownResamplers.Lanczos3,
                Size = new Size(Math.Min(width, image.Width), Math.Min(height, image.Height))
            }));

            return image;
        }
    }
}
