/*
 * Two string constants used as workspace names: one for modal windows and one for the main
 * workspace.
 */
namespace Misazo.MeldeVan.Infrastructure.Constants
{
    public class WorkspaceNames
    {
        public const string ModalWindows = "ModalWindows";
        public const string MainWorkspace = "MainWorkspace";
    }
}
