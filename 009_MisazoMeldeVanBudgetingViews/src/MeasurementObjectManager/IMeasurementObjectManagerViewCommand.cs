using Misazo.MeldeVan.Module.Views.ListManager;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementObjectManager;

/// <summary>
/// The list manager's command for measurement objects; it adds no members of its own.
/// </summary>
public interface IMeasurementObjectManagerViewCommand : IListManagerViewCommand
{
}
