/*
 * Adds no members of its own, so every value comes from ProjectArgs.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class CopyProjectArgs : ProjectArgs
{
}
