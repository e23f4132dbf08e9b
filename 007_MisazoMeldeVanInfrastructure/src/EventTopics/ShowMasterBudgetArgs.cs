/*
 * Derives from ProjectWorkspaceArgs, so it carries no user permission.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ShowMasterBudgetArgs : ProjectWorkspaceArgs
    {
    }
}
