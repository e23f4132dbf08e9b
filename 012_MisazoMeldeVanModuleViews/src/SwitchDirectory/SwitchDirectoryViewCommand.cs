/*
 * Adapts a presenter callback to the view command contract. Without a callback, ViewReadyAsync
 * falls back to the interface default, which returns a completed task.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.SwitchDirectory;

public class SwitchDirectoryViewCommand : ISwitchDirectoryViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly ISwitchDirectoryViewCommand _impl = new DefaultImplementation();

    public SwitchDirectoryViewCommand(Func<Task> viewReadyAsync = default)
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
    }

    public Task ViewReadyAsync()
    {
        return _viewReadyAsync();
    }

    class DefaultImplementation : ISwitchDirectoryViewCommand
    {
    }
}
