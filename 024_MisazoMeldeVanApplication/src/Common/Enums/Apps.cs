/*
 * Identifies the application in use: MeldeVan (0) or GeminiConnected (1).
 */
namespace Misazo.MeldeVan.Application.Common.Enums;

public enum Apps
{
    MeldeVan = 0,
    GeminiConnected = 1,
}
