namespace Misazo.MeldeVan.CompositeUI.Presentation;

/// <summary>
/// Covariant, so a factory delegate returning IPresenter&lt;IXView&gt; can be handed out as
/// IPresenter&lt;IView&gt;.
/// </summary>
public interface IPresenter<out TView>
    where TView : IView
{
    TView View { get; }
}
