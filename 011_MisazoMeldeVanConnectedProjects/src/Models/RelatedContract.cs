
/*
 * An empty class, so any JSON object read into it keeps nothing.
 */
namespace Misazo.MeldeVan.Connected.Projects.Models;

public class RelatedContract
{
}
