using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.ListManager;

namespace Misazo.MeldeVan.Module.Views.ListManager;

using ListItem = ListManagerView.ListItem;

public partial class ListManagerViewCommand
{
    #region Empty implementation

    private partial class DefaultImplementation : IListManagerViewCommand
    {
    }

    #endregion
}
