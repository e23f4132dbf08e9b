/*
 * Empty class with no state, so only its type is meaningful.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class StartHostedServices
    {
    }
}
