/*
 * Empty record, so all instances compare equal by value.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public record NewUpdatesAvailableArgs { }
}
