/*
 * Carries the outcome of downloading a project: the project, whether the download succeeded, and
 * an error code.
 */
namespace Misazo.MeldeVan.Application.GeminiConnected.Models
{
    using Misazo.MeldeVan.Domain.Entities;
    public class DownloadProjectResult
    {
        public Project Project { get; init; }
        public bool Success { get; init; }
        public DownloadProjectErrorCode ErrorCode { get; init; }
    }
}
