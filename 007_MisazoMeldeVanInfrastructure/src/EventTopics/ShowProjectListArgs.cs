/*
 * Empty type carrying no data, so its type is the only information.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ShowProjectListArgs
    {
    }
}
