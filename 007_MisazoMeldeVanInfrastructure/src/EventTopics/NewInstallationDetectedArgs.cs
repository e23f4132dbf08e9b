/*
 * Declares no members, so receivers can react only to its type.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class NewInstallationDetectedArgs
    {
    }
}
