/*
 * Declares a gallery view tied to one measurement item, created through a parameterless presenter
 * factory.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.Gallery;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementPicture
{
    public delegate IPresenter<IMeasurementItemGalleryView> MeasurementItemGalleryFactory();

    public interface IMeasurementItemGalleryView:
        IViewWithCommand<IMeasurementItemGalleryViewCommand>, 
        IGalleryView
    {
        Guid? MeasurementItemId { get; }

        /// <summary>
        /// The id is nullable, matching the type of MeasurementItemId.
        /// </summary>
        Task LoadPicturesAsync(Guid? measurementItemId);
   }
}
