/*
 * Gallery subclass whose job is to create the hit-testing view info used by
 * DraggableGalleryControl; the parameterless constructor serves the designer.
 */
using System.Diagnostics.CodeAnalysis;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace Misazo.MeldeVan.Controls;

[SuppressMessage("Performance", "CA1812: Internal class is never instantiated.", Justification = "Used by WinFormsDesigner.")]
public class DraggableGalleryControlGallery : GalleryControlGallery
{
    public DraggableGalleryControlGallery()
    {
    }

    public DraggableGalleryControlGallery(GalleryControl galleryControl)
        : base(galleryControl)
    {
    }

    /// <summary>
    /// The cast holds because CreateViewInfo below builds a DraggableGalleryControlGalleryViewInfo,
    /// which derives from this type.
    /// </summary>
    public new GalleryControlGalleryViewInfo GalleryInfo => (GalleryControlGalleryViewInfo)ViewInfo;

    protected override BaseGalleryViewInfo CreateViewInfo() => new DraggableGalleryControlGalleryViewInfo(this);
}
