/*
 * Empty standalone class that holds no project id or workspace.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ShowHoursRegistryArgs
    {
    }
}
