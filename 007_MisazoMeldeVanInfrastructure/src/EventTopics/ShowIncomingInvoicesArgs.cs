/*
 * Has no members and no base type other than object, so it is identified by type only.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics;

public class ShowIncomingInvoicesArgs
{
}
