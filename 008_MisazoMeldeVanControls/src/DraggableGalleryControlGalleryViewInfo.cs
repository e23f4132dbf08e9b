/*
 * Exposes CalcHitInfo through a public method so the draggable gallery can find the item under a
 * client point.
 */
using System.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace Misazo.MeldeVan.Controls;

public class DraggableGalleryControlGalleryViewInfo : GalleryControlGalleryViewInfo
{
    public DraggableGalleryControlGalleryViewInfo(GalleryControlGallery gallery)
        : base(gallery)
    {
    }

    public RibbonHitInfo CalcGalleryHitInfo(Point pt) => CalcHitInfo(pt);
}
