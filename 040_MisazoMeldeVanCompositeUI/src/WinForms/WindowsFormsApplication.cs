using Autofac;
using Microsoft.VisualStudio.Threading;

namespace Misazo.MeldeVan.CompositeUI.WinForms;

/// <summary>
/// Starts a WinForms program composed with Autofac: unhandled exceptions go to OnUnhandledException,
/// the shell form is created before the services are added (so they can refer to its workspaces),
/// building the container starts the modules, BeforeStart runs, and the shell's message loop runs
/// until it closes.
/// </summary>
public abstract class WindowsFormsApplication<TShell>
    where TShell : Form, new()
{
    private JoinableTaskFactory? _joinableTaskFactory;

    public TShell Shell { get; private set; } = null!;

    public void Run()
    {
        System.Windows.Forms.Application.ThreadException += (sender, e) => OnUnhandledException(sender, e.Exception);
        AppDomain.CurrentDomain.UnhandledException += (sender, e) => OnUnhandledException(sender, (e.ExceptionObject as Exception)!);
        TaskScheduler.UnobservedTaskException += (sender, e) =>
        {
            e.SetObserved();
            OnUnhandledException(sender ?? this, e.Exception);
        };

        // Creating the shell installs the WinForms synchronization context on this thread; the
        // joinable task context takes this thread as the UI thread from then on; presenters that
        // block on async work take its factory from the container.
        Shell = new TShell();
        _joinableTaskFactory = new JoinableTaskContext().Factory;

        var builder = new ContainerBuilder();
        builder.RegisterInstance(_joinableTaskFactory);
        AddServices(builder);
        using IContainer container = builder.Build();
        BeforeStart(container);
        System.Windows.Forms.Application.Run(Shell);
    }

    protected abstract void AddServices(ContainerBuilder builder);

    protected virtual void BeforeStart(IContainer container)
    {
    }

    protected virtual void OnUnhandledException(object sender, Exception ex)
    {
    }

    /// <summary>
    /// Runs asynchronous work to its end from the UI thread without deadlocking: continuations that
    /// need the UI thread run while this call waits.
    /// </summary>
    protected T InvokeSync<T>(Func<Task<T>> func)
    {
        return JoinableTaskFactory.Run(func);
    }

    protected void InvokeSync(Func<Task> func)
    {
        JoinableTaskFactory.Run(func);
    }

    private JoinableTaskFactory JoinableTaskFactory =>
        _joinableTaskFactory ??= new JoinableTaskContext().Factory;
}
