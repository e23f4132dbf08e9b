using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsNotification
{
    /// <summary>
    /// Builds the presenter from the addition spec alone, with no project.
    /// </summary>
    public delegate IPresenter<INsNotificationView> NsNotificationFactory(AdditionSpec spec);

    /// <summary>
    /// A notification form (NS 8405/8407/8417 variants) shown for one addition.
    /// </summary>
    public interface INsNotificationView : IViewWithCommand<INsNotificationViewCommand>
    {
    }
}
