using System.Threading.Tasks;
using Flurl.Http;
using Misazo.MeldeVan.Http.Extensions;

namespace Misazo.MeldeVan.Http
{
    /// <summary>
    /// Specialized <see cref="IFileResponse"/> implementation,
    /// that can handle binary files, and can deduce mime type, file name and extension. 
    /// </summary>
    public class FileResponse : IFileResponse
    {
        IFlurlResponse _response;

        /// <summary>
        /// Create instance of the class
        /// </summary>
        /// <param name="response">A response to be wrapped</param>
        public FileResponse(IFlurlResponse response)
        {
            // The response is kept, not copied or read, so it must stay undisposed until every
            // getter has been called.
            _response = response;
        }

        /// <summary>
        /// Read content as byte[]
        /// </summary>
        /// <returns>File as byte[]</returns>
        public Task<byte[]> GetBytesAsync()
        {
            // Reads the body through Flurl; a second read depends on whether Flurl has buffered
            // the content.
            return _response.GetBytesAsync();
        }

        /// <summary>
        /// Check if the file is an image file
        /// </summary>
        /// <returns><c>True</c> if the file is an image file, <c>False</c> if not</returns>
        public bool IsImage()
        {
            // Every check reads the wrapped response message, so results follow its headers rather
            // than the downloaded bytes.
            return _response.ResponseMessage.IsImage();
        }

        /// <summary>
        /// Get file name
        /// </summary>
        /// <returns>Parsed file name</returns>
        public string GetFileName()
        {
            // File name, extension and MIME type come from the same response headers, so they can
            // disagree only as far as those headers do.
            return _response.ResponseMessage.GetFileName();
        }

        /// <summary>
        /// Get file extension
        /// </summary>
        /// <returns>Parsed file extension</returns>
        public string GetFileExtension()
        {
            return _response.ResponseMessage.GetFileExtension();
        }

        /// <summary>
        /// Get Mime type
        /// </summary>
        /// <returns>Mime type parsed from <c>content-type</c> header</returns>
        public string GetMimeType()
        {
            return _response.ResponseMessage.GetMimeType();
        }
    }
}
