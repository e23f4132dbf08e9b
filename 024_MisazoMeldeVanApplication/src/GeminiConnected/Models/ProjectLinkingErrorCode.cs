/*
 * Error codes for linking projects; None means no error, and the others name the blocking
 * condition.
 */
namespace Misazo.MeldeVan.Application.GeminiConnected.Models;

public enum ProjectLinkingErrorCode
{
    None = 0,
    ProjectIsNotEmpty = 1,
    IsMasterProject = 2,
    HasMasterProject = 3,
}
