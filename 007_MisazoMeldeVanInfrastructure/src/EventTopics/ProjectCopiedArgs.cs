/*
 * Memberless class, so only its runtime type tells receivers anything.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ProjectCopiedArgs
    {
    }
}
