using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.MediatorMessaging;

namespace Misazo.MeldeVan.Module.Views.MediatorMessaging;

public partial class MediatorMessagingViewCommand
{
    #region Empty implementation

    private partial class DefaultImplementation : IMediatorMessagingViewCommand
    {
    }

    #endregion
}
