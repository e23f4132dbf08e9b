/*
 * Declares no members, so instances differ only by reference identity.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class OpenInternalSettings
    {

    }
}
