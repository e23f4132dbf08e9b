using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.TimeRegistration;

/// <summary>
/// Command for the Time Registration view containing behavior such as Ready and Save.
/// </summary>
[DelegatingContractImplementation]
public interface ITimeRegistrationViewCommand : ICommand
{
    /// <summary>
    /// Called when a view implementing the <see cref="ITimeRegistrationViewCommand"/> interface is ready.
    /// </summary>
    Task ViewReadyAsync() => Task.CompletedTask;

    /// <summary>
    /// Check that the current user has write right to the specified right.
    /// </summary>
    /// <param name="right">The right.</param>
    /// <returns><c>true</c> if the user has write right, otherwise <c>false</c>.</returns>
    bool HasWriteRight(Right right) => false;

    /// <summary>
    /// Saves the settings.
    /// </summary>
    /// <returns>A <see cref="Task"/> representing the asynchronous operation.</returns>
    Task SaveAsync() => Task.CompletedTask;
}
