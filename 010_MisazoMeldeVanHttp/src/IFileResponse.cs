using System.Threading.Tasks;

namespace Misazo.MeldeVan.Http
{
    /// <summary>
    /// A downloaded file.
    /// </summary>
    public interface IFileResponse
    {
        /// <summary>
        /// Read content as byte[]
        /// </summary>
        Task<byte[]> GetBytesAsync();

        /// <summary>
        /// Check if the file is an image file
        /// </summary>
        bool IsImage();

        /// <summary>
        /// Get file name
        /// </summary>
        string GetFileName();

        /// <summary>
        /// Get file extension
        /// </summary>
        string GetFileExtension();

        /// <summary>
        /// Get Mime type
        /// </summary>
        string GetMimeType();
    }
}
