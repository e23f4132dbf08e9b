/*
 * Extends ProjectArgs with a ShowUnreadNotes flag, which is false unless the sender sets it.
 */
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Infrastructure.EventTopics
{
    public class ShowAdditionsArgs : ProjectArgs
    {
        public bool ShowUnreadNotes { get; set; }
    }
}
