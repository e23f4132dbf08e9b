/*
 * Inherits the workspace, project id and permission from ProjectArgs and adds nothing.
 */
namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ShowProdCodeStatArgs : ProjectArgs
    {
    }
}
