/*
 * Error codes for downloading a project; None means no error.
 */
namespace Misazo.MeldeVan.Application.GeminiConnected.Models;

public enum DownloadProjectErrorCode
{
    None = 0,
    ProjectIsNotEmpty = 1,
}
