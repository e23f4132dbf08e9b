/*
 * Carries a single Installed flag, which is false unless the creator sets it.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class StandardSavedArgs
{
    public bool Installed { get; set; }
}
