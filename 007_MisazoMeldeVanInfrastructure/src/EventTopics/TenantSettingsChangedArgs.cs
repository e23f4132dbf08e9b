/*
 * Has no properties, so a receiver learns nothing beyond the type.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class TenantSettingsChangedArgs
    {
    }
}
