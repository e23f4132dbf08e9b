/*
 * Base user control that runs a staged load sequence, turns F5 key-ups into a throttled reload,
 * and releases its subscriptions, component fields and child controls when disposed. On Load the
 * registered before-ready tasks run one after another, then ViewReadyAsync, then IsViewReady
 * becomes true, then the after-ready tasks. ProcessKeyPreview raises F5KeyUp, which the
 * constructor's subscription throttles and routes to ReloadAsync. Everything passed to DisposeWith
 * shares one CompositeDisposable, which the Disposed handler set up in the constructor disposes.
 * Derived views also get message box helpers and shell link opening.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Controls;

[Localization("cfafd667-05fa-4592-82a2-78151d389a21")]
public partial class UserControlEx : XtraUserControl
{
    #region Public properties and events
    /// <summary>
    /// Raised from ProcessKeyPreview on each F5 key-up, before throttling.
    /// </summary>
    public event KeyEventHandler? F5KeyUp;
    /// <summary>
    /// Set to true once ViewReadyAsync completes and before the after-ready tasks start; it is
    /// never reset.
    /// </summary>
    public bool IsViewReady { get; private set; }
    #endregion

    #region Private properties and fields

    /// <summary>
    /// Per runtime type cache of instance fields whose declared type is a Component. It is filled
    /// on the first dispose of each type and shared by all instances.
    /// </summary>
    private static readonly Dictionary<Type, FieldInfo[]> Fields = new Dictionary<Type, FieldInfo[]>();
    private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();
    /// <summary>
    /// Read only when Load fires, in registration order, so tasks must be registered before then.
    /// </summary>
    private readonly List<Func<Task>> _beforeViewReadyTasks = new List<Func<Task>>();
    private readonly List<Func<Task>> _afterViewReadyTasks = new List<Func<Task>>();
    #endregion

    #region Constructors and destructors
    public UserControlEx()
    {
        InitializeComponent();

        DisposeWith(
            SubscribeToLoad(
                    async (_, _) =>
                    {
                        // Exceptions are swallowed only when ShouldIgnoreLifecycleException
                        // accepts them; anything else leaves the handler.
                        try
                        {
                            foreach (Func<Task> task in _beforeViewReadyTasks)
                            {
                                // Each task is awaited before the next one starts, so a throwing
                                // task stops the sequence before ViewReadyAsync.
                                await task();
                            }

                            await ViewReadyAsync();
                            IsViewReady = true;

                            foreach (Func<Task> task in _afterViewReadyTasks)
                            {
                                await task();
                            }
                        }
                        catch (Exception ex) when (ShouldIgnoreLifecycleException(ex))
                        {
                        }
                    }
                ),
            SubscribeToF5KeyUp(
                    (_, _) => ReloadAsync()
                )
        );

        // Subscriptions go first so no reload starts during teardown, then component fields, then
        // child controls, then the task lists.
        Disposed += (_, _) =>
        {
            if (!_compositeDisposable.IsDisposed)
            {
                _compositeDisposable.Dispose();
            }

            var controlType = GetType();

            if (!Fields.TryGetValue(controlType, out FieldInfo[]? fields))
            {
                // GetFields on the runtime type returns its own fields of any visibility and
                // inherited non-private ones, so private fields of base classes are not included.
                fields = controlType
                    .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(t => typeof(Component).IsAssignableFrom(t.FieldType))
                    .ToArray();
                Fields.Add(controlType, fields);
            }

            foreach (FieldInfo field in fields)
            {
                if (field.GetValue(this) is Component component)
                {
                    component.Dispose();
                }
            }

            // The IsDisposed check skips children that a component field above already disposed.
            foreach (var control in Controls.OfType<Control>())
            {
                if (!control.IsDisposed)
                {
                    control.Dispose();
                }
            }

            _beforeViewReadyTasks.Clear();
            _afterViewReadyTasks.Clear();
        };
    }
    #endregion

    #region Public methods

    protected override bool ProcessKeyPreview(ref Message m)
    {
        // For WM_KEYUP, WParam carries the virtual key code, which maps directly onto Keys.
        if (m.Msg == WinApi.WM_KEYUP)
        {
            var e = new KeyEventArgs((Keys)(int)m.WParam);

            if (e.KeyCode == Keys.F5)
            {
                F5KeyUp?.Invoke(this, e);
            }
        }

        // The base call always runs, so the key is never consumed here.
        return base.ProcessKeyPreview(ref m);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        // Without a handle the base handler is not called at all. With a handle it runs later on
        // the UI thread, outside the current resize.
        if (IsHandleCreated)
        {
            BeginInvoke(
                () => base.OnSizeChanged(e)
            );
        }
    }

    public virtual void ShowError(string msg, string? title = null)
    {
        XtraMessageBox.Show(msg, title ?? Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public virtual void ShowWarning(string msg, string? title = null)
    {
        XtraMessageBox.Show(msg, title ?? Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public virtual void ShowInfo(string msg, string? title = null)
    {
        XtraMessageBox.Show(msg, title ?? Properties.Resources.Info, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public bool ShowOkCancelQuestion(string msg, string? title = null)
    {
        return XtraMessageBox.Show(msg, title ?? Properties.Resources.Confirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
    }

    public bool ShowOkCancelWarning(string msg, string? title = null)
    {
        // Button2 makes Cancel the default, so pressing Enter does not confirm the warning.
        return XtraMessageBox.Show(msg, title ?? Properties.Resources.Warning, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK;
    }

    public bool ShowYesNoQuestion(string msg, string? title = null)
    {
        return XtraMessageBox.Show(msg, title ?? Properties.Resources.Confirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
    }

    public bool ShowYesNoWarning(string msg, string? title = null)
    {
        return XtraMessageBox.Show(msg, title ?? Properties.Resources.Warning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
    }

    public DialogResult ShowYesNoCancelWarning(string msg, string? title = null)
    {
        return XtraMessageBox.Show(msg, title ?? Properties.Resources.Warning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
    }

    public void OpenLink(string? link)
    {
        if (link is null)
        {
            return;
        }

        try
        {
            // UseShellExecute lets the shell open URLs and documents with their associated
            // program. Any failure is reported through ShowError.
            Process.Start(new ProcessStartInfo { FileName = link, UseShellExecute = true });
        }
        catch (Exception e)
        {
            ShowError(e.Message);
        }
    }

    /// <summary>
    /// Overridable so subclasses can wrap each task, as UserControlWithProgressBar does.
    /// </summary>
    public virtual void RunBeforeViewReady(Func<Task> task)
    {
        _beforeViewReadyTasks.Add(task);
    }

    public virtual void RunAfterViewReady(Func<Task> task)
    {
        _afterViewReadyTasks.Add(task);
    }

    protected virtual Task ViewReadyAsync()
    {
        return Task.CompletedTask;
    }

    public virtual Task ReloadAsync()
    {
        return Task.CompletedTask;
    }

    public void DisposeWith(params IDisposable[] disposables)
    {
        foreach (IDisposable disposable in disposables)
        {
            // The Contains check makes registering the same disposable twice a no-op.
            if (!_compositeDisposable.Contains(disposable))
            {
                _compositeDisposable.Add(disposable);
            }
        }
    }

    /// <summary>
    /// Each function is called only at disposal, and its result is disposed if it is not null, so a
    /// lambda reading a field releases whatever the field holds at that moment.
    /// </summary>
    public void DisposeWith(params Func<IDisposable?>[] disposables)
    {
        DisposeWith(disposables.Select(func => Disposable.Create(() => func()?.Dispose())).ToArray());
    }

    public void DisposeWith(Action action)
    {
        DisposeWith(Disposable.Create(action));
    }

    #endregion

    #region Private methods

    private IDisposable SubscribeToLoad(Func<object?, EventArgs, Task> handler)
    {
        var eventObservable = Observable.
            FromEventPattern<EventHandler, EventArgs>(
                h => Load += h,
                h => Load -= h);

        return eventObservable.
            SubscribeTask(
                c => handler(c.Sender, c.EventArgs)
            );
    }

    private IDisposable SubscribeToF5KeyUp(Func<object?, KeyEventArgs, Task> handler)
    {
        // Throttle emits only after 0.4 s without another F5, so three presses 0.1 s apart cause
        // one reload. Throttle emits on a scheduler thread, so ObserveOn returns to the
        // synchronization context captured in the constructor.
        var eventObservable = Observable.
            FromEventPattern<KeyEventHandler, KeyEventArgs>(
                h => F5KeyUp += h,
                h => F5KeyUp -= h).
            Throttle(TimeSpan.FromSeconds(0.4)).
            ObserveOn(SynchronizationContext.Current!);

        return eventObservable.
            SubscribeTask(
                c => handler(c.Sender, c.EventArgs)
            );
    }

    /// <summary>
    /// Example: an ObjectDisposedException from a load task after the view was closed is ignored,
    /// but the same exception while the control is alive propagates.
    /// </summary>
    private bool ShouldIgnoreLifecycleException(Exception exception)
    {
        return (IsDisposed || Disposing) &&
               (exception is ObjectDisposedException
                || exception is InvalidOperationException
                || exception is NullReferenceException
                || exception is TaskCanceledException);
    }
    #endregion
}
