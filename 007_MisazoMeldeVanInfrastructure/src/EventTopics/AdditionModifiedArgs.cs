/*
 * An empty class with no members, so it carries nothing beyond its type.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class AdditionModifiedArgs
{
}
