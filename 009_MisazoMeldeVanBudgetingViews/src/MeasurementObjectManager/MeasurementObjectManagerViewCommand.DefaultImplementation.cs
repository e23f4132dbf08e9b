/*
 * Nests a private implementation of the measurement object manager command interface, with no
 * members of its own, inside the partial command class.
 */
using Misazo.MeldeVan.Module.Views.ListManager;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementObjectManager
{
    public partial class MeasurementObjectManagerViewCommand:
        IMeasurementObjectManagerViewCommand
    {
        private class DefaultImplementation : 
            IMeasurementObjectManagerViewCommand
        {
        }
    }
}
