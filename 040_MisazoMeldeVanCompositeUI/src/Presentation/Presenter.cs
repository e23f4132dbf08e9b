namespace Misazo.MeldeVan.CompositeUI.Presentation;

/// <summary>
/// Base of every presenter. Invoke and InvokeAsync run work on the view's UI thread, so handlers of
/// events that arrive on other threads can touch the view.
/// </summary>
public abstract class Presenter<TView> : IPresenter<TView>
    where TView : IView
{
    protected Presenter(TView view)
    {
        View = view;
    }

    public TView View { get; }

    /// <summary>
    /// True once the view is disposed or being disposed; late callbacks check it before touching
    /// the view.
    /// </summary>
    protected bool IsViewDisposed => View is Control { IsDisposed: true } or Control { Disposing: true };

    protected void Invoke(Action action)
    {
        if (View is Control { InvokeRequired: true } control)
        {
            control.Invoke(action);
        }
        else
        {
            action();
        }
    }

    /// <summary>
    /// Completes when the work has finished on the UI thread.
    /// </summary>
    protected Task InvokeAsync(Func<CancellationToken, Task> action)
    {
        if (View is not Control { InvokeRequired: true } control)
        {
            return action(CancellationToken.None);
        }

        var completion = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        control.BeginInvoke(async () =>
        {
            try
            {
                await action(CancellationToken.None);
                completion.SetResult();
            }
            catch (OperationCanceledException)
            {
                completion.SetCanceled();
            }
            catch (Exception ex)
            {
                completion.SetException(ex);
            }
        });
        return completion.Task;
    }
}
