/*
 * A WinForms user control shows pictures as thumbnails in one gallery group and lets the user add,
 * delete, reorder and re-caption them, passing each change to an IGalleryViewCommand. Files come
 * in by drag-drop or through the context menu's open dialog. Each file is checked with ImageSharp,
 * resized and re-encoded, stored through the command, then added as a gallery item whose Value
 * holds the picture Id. A right click records the item under the cursor, and the delete and edit
 * handlers later act on it. Mouse clicks do nothing until IsInitialized is set true.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Pbm;
using SixLabors.ImageSharp.Formats.Tga;
using SixLabors.ImageSharp.Formats.Webp;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Text.Extensions;
using InfrastructureResources = Misazo.MeldeVan.Infrastructure.Properties.Resources;
using IViewWithCommand = Misazo.MeldeVan.CompositeUI.Presentation.IViewWithCommand<Misazo.MeldeVan.Module.Views.Gallery.IGalleryViewCommand>;

namespace Misazo.MeldeVan.Module.Views.Gallery;

/// <summary>
/// Every member has a default body, so an implementer overrides only what it needs and the rest
/// return an empty list or a completed task.
/// </summary>
public interface IGalleryViewCommand : ICommand
{
    /// <summary>
    /// With the default empty list, LoadPicturesAsync leaves the gallery with no group, so
    /// HasPictures is false.
    /// </summary>
    Task<List<Picture>> GePicturesAsync()
        => Task.FromResult(new List<Picture>());

    /// <summary>
    /// Receives the Ids in the order the items now show in the first gallery group.
    /// </summary>
    Task ReOrderPicturesAsync(List<Guid> pictureIds)
        => Task.CompletedTask;

    Task AddPictureAsync(Picture picture)
        => Task.CompletedTask;

    Task DeletePictureAsync(Guid pictureId)
        => Task.CompletedTask;

    Task UpdatePictureTextAsync(Guid pictureId, string text)
        => Task.CompletedTask;
}

[Localization("ad630077-d421-4ce1-a726-e2710cadd887")]
// ReSharper disable once UnusedType.Global
public class GalleryView : UserControlWithProgressBar, IGalleryView, IViewWithCommand
{
    /// <summary>
    /// Set by the constructor and replaceable through WithCommand; handlers read it when they run,
    /// so a replacement applies to later actions.
    /// </summary>
    private IGalleryViewCommand _command;
    /// <summary>
    /// Item hit by the last right click, or null when that click missed an item; the delete and
    /// edit handlers skip their work when it is null.
    /// </summary>
    private GalleryItem _currentGalleryItem;
    /// <summary>
    /// Gates all mouse click handling; it is written only by the IsInitialized setter.
    /// </summary>
    private bool _isInitialized;

    private System.ComponentModel.IContainer components;
    private DraggableGalleryControl galleryControl1;
    private GalleryControlClient galleryControlClient1;
    private ContextMenuStrip contextMenuGallery;
    private ToolStripMenuItem addPictureToolStripMenuItem;
    private ToolStripMenuItem deletePictureToolStripMenuItem;
    private ToolStripMenuItem editDescriptionToolStripMenuItem;
    private GalleryControlClient galleryControlClient2;

    /// <summary>
    /// Starts with an empty handler, so raising it with no subscribers does nothing.
    /// </summary>
    public event EventHandler Changed = (_, _) => { };

    public void WithCommand(IGalleryViewCommand command)
    {
        _command = command;
    }

    public GalleryView(IGalleryViewCommand command)
    {
        _command = command;
        InitializeComponent();
        // The edit entry stays hidden until IsInitialized is set true.
        editDescriptionToolStripMenuItem.Visible = false;
        galleryControl1.OnAsyncDragDrop(galleryControl1_DragDropAsync);
        addPictureToolStripMenuItem.OnAsyncClick(addPictureToolStripMenuItem_ClickAsync);
        deletePictureToolStripMenuItem.OnAsyncClick(deletePictureToolStripMenuItem_ClickAsync);
        galleryControl1.OnAsyncOrderChanged(galleryControl1_OrderChangedAsync);
        editDescriptionToolStripMenuItem.OnAsyncClick(editDescriptionToolStripMenuItem_ClickAsync);
    }

    /// <summary>
    /// Only group 0 is ever filled, so an empty gallery and an empty first group both count as no
    /// pictures.
    /// </summary>
    public bool HasPictures => galleryControl1.Gallery.Groups.Count > 0 && galleryControl1.Gallery.Groups[0].Items.Count > 0;

    public bool ReadOnly
    {
        get => galleryControl1.ReadOnly;
        set => galleryControl1.ReadOnly = value;
    }

    public bool IsInitialized
    {
        set
        {
            _isInitialized = value;
            editDescriptionToolStripMenuItem.Visible = value;
        }
    }

    /// <summary>
    /// Only file lists get the Copy effect; the drop handler below likewise ignores any other data.
    /// </summary>
    private void galleryControl1_DragEnter(object sender, DragEventArgs e)
    {
        if (e.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            e.Effect = DragDropEffects.Copy;
        }
    }

    private Task galleryControl1_DragDropAsync(object sender, DragEventArgs e)
    {
        if (e.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop))
        {
            return WithProgressBarAsync(() => AddPictureFilesAsync((string[])e.Data.GetData(DataFormats.FileDrop)));
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Called after a drag reorder; collects item Values in display order, e.g. items A, B, C moved
    /// to C, A, B sends [C, A, B].
    /// </summary>
    private Task galleryControl1_OrderChangedAsync(object sender, EventArgs e)
    {
        if (galleryControl1.Gallery.Groups.Count > 0)
        {
            var ids = new List<Guid>();
            foreach (GalleryItem item in galleryControl1.Gallery.Groups[0].Items)
            {
                // Each Value is a Guid because AddGalleryGroupItem stores the picture Id there.
                ids.Add((Guid)item.Value);
            }

            return WithProgressBarAsync(() => _command.ReOrderPicturesAsync(ids));
        }

        return Task.CompletedTask;
    }

    private void galleryControl1_MouseClick(object sender, MouseEventArgs e)
    {
        if (_isInitialized)
        {
            // The hit test uses the current cursor position, converted to control coordinates,
            // rather than e.Location.
            var pCursor = galleryControl1.PointToClient(Cursor.Position);
            var p = galleryControl1.CalcHitInfo(pCursor);
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (p.InGalleryItem && p.GalleryItem != null)
                    {
                        using (var img = new ImageDialog(p.GalleryItem.Image, 800, 500))
                        {
                            // Tag holds the picture name set in AddGalleryGroupItem.
                            img.Caption = (string)p.GalleryItem!.Tag;
                            img.Show();
                        }
                    }

                    break;
                case MouseButtons.Right:
                {
                    if (!galleryControl1.ReadOnly)
                    {
                        // Both entries are enabled for a click on an item or on filter item text,
                        // and disabled otherwise; Add stays available either way.
                        deletePictureToolStripMenuItem.Enabled = editDescriptionToolStripMenuItem.Enabled =
                            p.InGalleryItem || p.HitTest == RibbonHitTest.GalleryFilterItemText;
                        _currentGalleryItem = deletePictureToolStripMenuItem.Enabled ? p.GalleryItem : null;
                        contextMenuGallery.Show(galleryControl1, e.Location);
                    }

                    break;
                }
            }
        }
    }

    private async Task addPictureToolStripMenuItem_ClickAsync(object sender, EventArgs e)
    {
        using var dlg = new OpenFileDialog();
        dlg.Filter = FileFilters.Image;
        dlg.RestoreDirectory = true;
        if (dlg.ShowDialog() == DialogResult.OK)
        {
            await WithProgressBarAsync(() => AddPictureFilesAsync(dlg.FileNames));
        }
    }

    private async Task deletePictureToolStripMenuItem_ClickAsync(object sender, EventArgs e)
    {
        if (_currentGalleryItem != null)
        {
            // The item leaves the gallery only after the command completes; if the command throws,
            // the gallery and Changed stay untouched.
            await WithProgressBarAsync(() => _command.DeletePictureAsync((Guid)_currentGalleryItem.Value));
            RemoveGalleryGroupItem(_currentGalleryItem);
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    private async Task editDescriptionToolStripMenuItem_ClickAsync(object sender, EventArgs e)
    {
        if (_currentGalleryItem != null)
        {
            using var dlg = new MemoDialog();
            // Caption holds the picture Description, so the dialog opens with the current text.
            dlg.InputValue = _currentGalleryItem.Caption;
            dlg.Label = null;
            if (dlg.Show() == DialogResult.OK)
            {
                // The new text is stored first, and the caption changes only once that succeeds.
                await WithProgressBarAsync(() => _command.UpdatePictureTextAsync((Guid)_currentGalleryItem.Value, dlg.InputValue));
                _currentGalleryItem.Caption = dlg.InputValue;
            }
        }
    }

    protected async Task LoadPicturesAsync()
    {
        // Clearing first lets a reload rebuild the single group from scratch.
        galleryControl1.Gallery.Groups.Clear();
        (await _command.GePicturesAsync()).ForEach(AddGalleryGroupItem);
    }

    private async Task AddPictureFilesAsync(IEnumerable<string> files)
    {
        foreach (var fileName in files)
        {
            // CreateVersion7 gives a time-ordered Guid for the new picture.
            var pic = new Picture { Id = Guid.CreateVersion7() };
            // The stream is disposed at the end of each loop pass.
            await using var stream = File.OpenRead(fileName);
            try
            {
                var imgFormat = await SixLabors.ImageSharp.Image.DetectFormatAsync(stream);
                // exclude formats not recognized by webbrowser control and not supported On Windows 7
                if (imgFormat is TgaFormat || imgFormat is PbmFormat || imgFormat is WebpFormat)
                {
                    this.ShowError(Resources.UnsupportedImageType);
                    // Stops instead of continuing: files already added stay added and Changed is
                    // raised below.
                    break;
                }

                pic.MimeType = JpegFormat.Instance.DefaultMimeType;
            }
            catch
            {
                this.ShowError(InfrastructureResources.ThisIsNotPictureFile);
                break;
            }

            // Path and extension are stripped, e.g. "C:\\photos\\Holiday.png" becomes "Holiday".
            pic.Name = Path.GetFileNameWithoutExtension(fileName);
            // Resized to fit 1300 by 870 and re-encoded as JPEG, which MimeType names.
            await using var resultStream = await stream.AsOptimizedJpgAsync(img => img.FitBounds(1300, 870));

            // ToArray copies the whole buffer whatever the stream position is.
            pic.ImageData = ((MemoryStream)resultStream).ToArray();
            // The picture is stored before it is shown, so a failing command leaves the gallery
            // without it.
            await _command.AddPictureAsync(pic);
            AddGalleryGroupItem(pic);
        }

        // Raised once per batch, even if the loop stopped early or added nothing.
        Changed?.Invoke(this, EventArgs.Empty);
    }

    private void AddGalleryGroupItem(Picture p)
    {
        if (galleryControl1.Gallery.Groups.Count == 0)
        {
            galleryControl1.Gallery.Groups.Add(new GalleryItemGroup());
        }

        // Value, Caption and Tag carry the Id, Description and Name that the other handlers read
        // back.
        galleryControl1.Gallery.Groups[0].Items.Add(new GalleryItem { Image = p.Image, Value = p.Id, Caption = p.Description, Tag = p.Name });
    }

    private void RemoveGalleryGroupItem(GalleryItem item)
    {
        if (galleryControl1.Gallery.Groups.Count > 0)
        {
            galleryControl1.Gallery.Groups[0].Items.Remove(item);
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components owns contextMenuGallery, so disposing it also releases the menu.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Labels and layout come from the localized resource manager through ApplyResources. Only
    /// DragEnter and MouseClick are wired here; the async handlers are attached in the constructor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(GalleryView));
        galleryControl1 = new DraggableGalleryControl();
        galleryControlClient2 = new GalleryControlClient();
        galleryControlClient1 = new GalleryControlClient();
        contextMenuGallery = new ContextMenuStrip(components);
        addPictureToolStripMenuItem = new ToolStripMenuItem();
        deletePictureToolStripMenuItem = new ToolStripMenuItem();
        editDescriptionToolStripMenuItem = new ToolStripMenuItem();
        ((System.ComponentModel.ISupportInitialize)galleryControl1).BeginInit();
        galleryControl1.SuspendLayout();
        contextMenuGallery.SuspendLayout();
        SuspendLayout();
        // 
        // galleryControl1
        // 
        galleryControl1.AllowDrop = true;
        galleryControl1.Controls.Add(galleryControlClient1);
        resources.ApplyResources(galleryControl1, "galleryControl1");
        galleryControl1.Gallery.ImageSize = new System.Drawing.Size(110, 110);
        galleryControl1.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Right;
        galleryControl1.Gallery.MaxItemWidth = 130;
        galleryControl1.Gallery.ShowGroupCaption = false;
        galleryControl1.Gallery.ShowItemText = true;
        galleryControl1.Name = "galleryControl1";
        galleryControl1.ReadOnly = false;
        galleryControl1.DragEnter += galleryControl1_DragEnter;
        galleryControl1.MouseClick += galleryControl1_MouseClick;
        // 
        // galleryControlClient2
        // 
        galleryControlClient2.GalleryControl = null;
        resources.ApplyResources(galleryControlClient2, "galleryControlClient2");
        // 
        // galleryControlClient1
        // 
        galleryControlClient1.GalleryControl = galleryControl1;
        resources.ApplyResources(galleryControlClient1, "galleryControlClient1");
        // 
        // contextMenuGallery
        // 
        contextMenuGallery.Items.AddRange(new ToolStripItem[] { addPictureToolStripMenuItem, deletePictureToolStripMenuItem, editDescriptionToolStripMenuItem });
        contextMenuGallery.Name = "contextMenuGallery";
        resources.ApplyResources(contextMenuGallery, "contextMenuGallery");
        // 
        // addPictureToolStripMenuItem
        // 
        addPictureToolStripMenuItem.Name = "addPictureToolStripMenuItem";
        resources.ApplyResources(addPictureToolStripMenuItem, "addPictureToolStripMenuItem");
        // 
        // deletePictureToolStripMenuItem
        // 
        deletePictureToolStripMenuItem.Name = "deletePictureToolStripMenuItem";
        resources.ApplyResources(deletePictureToolStripMenuItem, "deletePictureToolStripMenuItem");
        // 
        // editDescriptionToolStripMenuItem
        // 
        editDescriptionToolStripMenuItem.Name = "editDescriptionToolStripMenuItem";
        resources.ApplyResources(editDescriptionToolStripMenuItem, "editDescriptionToolStripMenuItem");
        // 
        // GalleryView
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(galleryControl1);
        Name = "GalleryView";
        ((System.ComponentModel.ISupportInitialize)galleryControl1).EndInit();
        galleryControl1.ResumeLayout(false);
        contextMenuGallery.ResumeLayout(false);
        ResumeLayout(false);
    }
}
