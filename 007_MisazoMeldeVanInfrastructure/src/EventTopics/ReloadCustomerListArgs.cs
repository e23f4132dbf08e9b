/*
 * Class without members, so its type is the whole content of the message.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ReloadCustomerListArgs
    {
    }
}
