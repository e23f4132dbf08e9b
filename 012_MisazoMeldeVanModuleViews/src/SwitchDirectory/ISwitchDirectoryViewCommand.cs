/*
 * Declares the switch-directory view's command contract; its one ready hook returns a completed
 * task unless overridden.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.Generator;
using ICommand = Misazo.MeldeVan.CompositeUI.Presentation.ICommand;

namespace Misazo.MeldeVan.Module.Views.SwitchDirectory;

[DelegatingContractImplementation]
public interface ISwitchDirectoryViewCommand : ICommand
{
    Task ViewReadyAsync() { return Task.CompletedTask; }
}
