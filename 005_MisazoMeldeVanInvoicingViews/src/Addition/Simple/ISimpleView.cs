using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Simple
{
    /// <summary>
    /// Takes no arguments, so the presenter gets no project or spec through this delegate.
    /// </summary>
    public delegate IPresenter<ISimpleView> SimpleFactory();

    /// <summary>
    /// The form of an addition under a simple contract.
    /// </summary>
    public interface ISimpleView : IViewWithCommand<ISimpleViewCommand>
    {
    }
}
