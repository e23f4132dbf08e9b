/*
 * Holds one ShowOrganizationView flag, which is false unless set.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class ShowSettingsArgs
{
    public bool ShowOrganizationView { get; set; }
}
