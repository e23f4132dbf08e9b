/*
 * Nests a private implementation of the gallery command interface, with no members of its own,
 * inside the partial command class.
 */
using Misazo.MeldeVan.Module.Views.Gallery;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementPicture
{
    public partial class MeasurementItemGalleryViewCommand:
        IMeasurementItemGalleryViewCommand
    {
        #region DefaultImplementation

        private class DefaultImplementation :
            IMeasurementItemGalleryViewCommand
        {
        }
        #endregion
    }
}
