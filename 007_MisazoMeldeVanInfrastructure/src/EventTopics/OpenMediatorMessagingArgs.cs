/*
 * Class with no members, so its type is its only information.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class OpenMediatorMessagingArgs
    {
    }
}
