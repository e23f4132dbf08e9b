using System.ComponentModel;

namespace Misazo.MeldeVan.CompositeUI.Presentation;

/// <summary>
/// A screen part. Views are WinForms controls; these members are the ones the modules call
/// through the view interfaces. Disposing a view ends its presenter's lifetime scope.
/// </summary>
public interface IView : IComponent
{
    DockStyle Dock { get; set; }

    Size Size { get; }

    int Width { get; set; }

    int Height { get; set; }

    bool IsViewReady { get; }

    void CreateControl();

    void DisposeWith(params IDisposable[] disposables);

    void RunBeforeViewReady(Func<Task> task);

    void RunAfterViewReady(Func<Task> task);
}
