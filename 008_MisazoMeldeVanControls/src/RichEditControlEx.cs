/*
 * Rich text editor that adds a toolbar unless told to skip it and takes fonts from the document.
 * After edits go quiet for 0.3 seconds, it calls FitImages with a 600 by 600 size. Ctrl+Shift+V
 * inserts the clipboard's plain text at the caret. A loaded document with blank text picks up the
 * font from the shared static DefaultFormatting.
 */
using System;
using System.Reactive.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Text.Extensions;

namespace Misazo.MeldeVan.Controls;

public class RichEditControlEx : RichEditControl
{
    /// <summary>
    /// Set while FitImages runs, so the content changes it causes are filtered out and do not start
    /// another pass.
    /// </summary>
    private bool _preventContentChanged;

    public string Title { get; set; } = null!;

    public static DocumentFormatting DefaultFormatting { get; } = new();

    public RichEditControlEx()
        : this(false)
    {
    }

    public RichEditControlEx(bool skipToolbar)
    {
        if (!skipToolbar)
            this.AddToolbar();

        this.RemoveRtfExtendedInfo();
        Options.Behavior.FontSource = RichEditBaseValueSource.Document;
        // Throttle fires only after 0.3 seconds with no change, so a typing burst produces one
        // pass. ObserveOn returns to the synchronization context that was current when the
        // constructor ran.
        var subscription = Observable.FromEventPattern(h => ContentChanged += h, h => ContentChanged -= h)
            .Where(_ => !_preventContentChanged)
            .Throttle(TimeSpan.FromSeconds(0.3))
            .ObserveOn(SynchronizationContext.Current!)
            .Subscribe(_ =>
            {
                // Only modified documents are processed, so unedited content is left alone.
                if (Modified)
                {
                    try
                    {
                        _preventContentChanged = true;
                        Document.FitImages(new(600, 600));
                    }
                    finally
                    {
                        _preventContentChanged = false;
                    }
                }
            });
        // Ends the subscription when the control is disposed.
        Disposed += (_, _) => subscription.Dispose();

        DocumentLoaded += RichEditControlEx_DocumentLoaded;
        KeyDown += RichEditControlEx_KeyDown;
    }

    private void RichEditControlEx_KeyDown(object? sender, KeyEventArgs e)
    {
        // Marks the key as handled so the default paste does not also run.
        if (e.Control && e.Shift && e.KeyCode == Keys.V)
        {
            Document.InsertText(Document.CaretPosition, Clipboard.GetText());
            e.Handled = true;
        }
    }

    private void RichEditControlEx_DocumentLoaded(object? sender, EventArgs e)
    {
        // Applies only when the text is blank and a font name is set. A null FontSize is assigned
        // as is.
        if (string.IsNullOrWhiteSpace(Document.Text) && !string.IsNullOrEmpty(DefaultFormatting.FontName))
        {
            Document.DefaultCharacterProperties.FontName = DefaultFormatting.FontName;
            Document.DefaultCharacterProperties.FontSize = DefaultFormatting.FontSize;
        }
    }

}


/// <summary>
/// A null or empty FontName means loaded documents keep their own default font.
/// </summary>
public class DocumentFormatting
{
    public string FontName { get; set; } = null!;
    public float? FontSize { get; set; }
}
