/*
 * Seven named organization states, with Unknown as zero and so the default value.
 */
namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

public enum OrganizationStatus
{
    Unknown,
    NotRegistered,
    NotFound,
    NotSelected,
    Active,
    Disabled,
    SiteDisabled
}
