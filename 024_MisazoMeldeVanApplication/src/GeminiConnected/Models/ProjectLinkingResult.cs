/*
 * Reports whether a project-linking attempt succeeded and, if it did not, which error code
 * applies.
 */
namespace Misazo.MeldeVan.Application.GeminiConnected.Models
{
    public class ProjectLinkingResult
    {
        public bool Success { get; init; }
        public ProjectLinkingErrorCode ErrorCode { get; init; }
    }
}
