namespace Misazo.MeldeVan.CompositeUI.Presentation;

/// <summary>
/// A view that receives its command from the presenter.
/// </summary>
public interface IViewWithCommand<in TCommand> : IView
{
    void WithCommand(TCommand command);
}
