using Misazo.MeldeVan.Module.Views.Gallery;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementPicture;

/// <summary>
/// The gallery command for the pictures of a measurement item; it adds no members of its own.
/// </summary>
public interface IMeasurementItemGalleryViewCommand : IGalleryViewCommand
{
}
