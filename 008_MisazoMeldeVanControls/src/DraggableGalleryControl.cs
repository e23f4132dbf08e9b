/*
 * Lets the user reorder gallery items by dragging one item onto another. A left press records the
 * point and the item under it. Moving past the system drag size starts a Move drag of that item.
 * Dropping it on another item moves it to that item's position and raises OrderChanged. Hit
 * testing goes through the companion gallery and view-info subclasses, which CreateGallery puts in
 * place.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;

namespace Misazo.MeldeVan.Controls;

/// <summary>
/// A GalleryControl whose items can be dragged to different positions.
/// </summary>
[SuppressMessage("Performance", "CA1812: Internal class is never instantiated.", Justification = "Used by WinFormsDesigner.")]
public sealed class DraggableGalleryControl : GalleryControl
{
    /// <summary>
    /// Sentinel meaning no press is pending; OnMouseMove starts no drag while _downPoint holds it.
    /// </summary>
    private static readonly Point InvalidPoint = new(-10000, -10000);
    private Point _downPoint;
    private GalleryItem _selectedItem;

    public DraggableGalleryControl()
    {
        _downPoint = InvalidPoint;
        AllowDrop = true;
        Gallery.ItemImageLayout = ImageLayoutMode.Squeeze;
    }

    public bool ReadOnly { get; set; }

    /// <summary>
    /// The cast holds because CreateGallery supplies a DraggableGalleryControlGallery; Content
    /// makes the designer serialize the gallery's settings.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public new DraggableGalleryControlGallery Gallery => (DraggableGalleryControlGallery)base.Gallery;

    public DraggableGalleryControlGalleryViewInfo GalleryInfo => (DraggableGalleryControlGalleryViewInfo)Gallery.GalleryInfo;

    public event EventHandler OrderChanged;

    protected override GalleryControlGallery CreateGallery() => new DraggableGalleryControlGallery(this);

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        // In read-only mode no press is recorded, so no drag can start from this control.
        if (e.Button == MouseButtons.Left && !ReadOnly)
        {
            _downPoint = e.Location;
            var hi = GalleryInfo.CalcGalleryHitInfo(e.Location);
            _selectedItem = hi.GalleryItem;
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        _downPoint = InvalidPoint;
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (_downPoint == InvalidPoint || _selectedItem == null)
        {
            return;
        }

        // A drag begins once the pointer moves further than SystemInformation.DragSize on either
        // axis, so small jitters during a click do not start one.
        if (Math.Abs(e.Location.X - _downPoint.X) > SystemInformation.DragSize.Width ||
            Math.Abs(e.Location.Y - _downPoint.Y) > SystemInformation.DragSize.Height)
        {
            // DoDragDrop runs the drag loop until the drop ends; clearing the state afterwards
            // keeps later moves from starting a second drag.
            DoDragDrop(_selectedItem, DragDropEffects.Move);
            _downPoint = InvalidPoint;
            _selectedItem = null;
        }
    }

    private GalleryItem GetDragItem(DragEventArgs e)
    {
        if (e.Data != null)
        {
            // The first format whose data is a GalleryItem wins.
            foreach (var format in e.Data.GetFormats())
            {
                //We can't find a better way to detect if it's a gallery item
                if (e.Data.GetData(format) is GalleryItem)
                {
                    return (GalleryItem)e.Data.GetData(format);
                }
            }
        }

        return null;
    }

    protected override void OnDragOver(DragEventArgs e)
    {
        base.OnDragOver(e);
        // File drops are left to the base handling.
        if (e.Data == null || e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            return;
        }

         if (GetDragItem(e) == null)
        {
            e.Effect = DragDropEffects.None;
        }
        var hi = GalleryInfo.CalcGalleryHitInfo(PointToClient(new Point(e.X, e.Y)));
        // Move is offered only while the pointer is over some gallery item.
        e.Effect = hi.GalleryItem == null ? DragDropEffects.None : DragDropEffects.Move;
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
        base.OnDragDrop(e);
        if (e.Data == null || e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            return;
        }

        var draggedItem = GetDragItem(e);
        if (draggedItem == null)
        {
            return;
        }

        var pt = PointToClient(new Point(e.X, e.Y));
        var hi = GalleryInfo.CalcGalleryHitInfo(pt);
        if (hi.GalleryItem == null || hi.GalleryItem == draggedItem)
        {
            return;
        }

        // The index is read before removal. For example, with A,B,C,D and A dropped on C,
        // dropIndex is 2, removal leaves B,C,D, and insertion gives B,C,A,D. With D dropped on B
        // the result is A,D,B,C.
        var dropIndex = hi.GalleryItem.GalleryGroup.Items.IndexOf(hi.GalleryItem);
        draggedItem.GalleryGroup.Items.Remove(draggedItem);
        hi.GalleryItem.GalleryGroup.Items.Insert(dropIndex, draggedItem);
        // Simulates a left-button release at the drop point, so _downPoint is reset and the base
        // control sees the press end.
        OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0));
        Refresh();
        OrderChanged?.Invoke(this, EventArgs.Empty);
    }
}
