/*
 * Edits a project's accompany letter inside a user control that talks to the outside only through
 * its command. Data comes in through the Letter, Attachments and OfferActualDate setters, and the
 * edited values go out through the getters. The save button passes the Letter getter's result to
 * SaveAccompanyLetterAsync, so the memo texts are copied into the entity at click time. The
 * preview button and the custom reports menu run their work inside the progress bar. The write
 * right is applied only after the command's ViewReadyAsync finishes, so the save button and the
 * memos stay enabled while it loads.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Reports.Properties;
using AccompanyLetterEntity = Misazo.MeldeVan.Domain.Entities.AccompanyLetter;

namespace Misazo.MeldeVan.Reports.Views.AccompanyLetter;

/// <summary>
/// Accompany letter of a project: the two letter texts, the offer's valid-until date, how tax and
/// notes are shown, and the documents attached to the letter.
/// </summary>
public class AccompanyLetterView : UserControlWithProgressBar, IAccompanyLetterView
{
    /// <summary>
    /// Not readonly because WithCommand can replace it. The click handlers read the field when they
    /// run, so they always use the current command.
    /// </summary>
    private IAccompanyLetterViewCommand _command;
    private AccompanyLetterEntity _letter;
    private readonly MemoEdit memoLetter1 = new() { Dock = DockStyle.Top, Height = 160 };
    private readonly MemoEdit memoLetter2 = new() { Dock = DockStyle.Top, Height = 160 };
    private readonly FlowLayoutPanel panelOptions = new() { Dock = DockStyle.Right, Width = 240, FlowDirection = FlowDirection.TopDown };
    private readonly DateEdit dateOfferActual = new() { Width = 230 };
    private readonly RadioGroup radioTax = new() { Width = 230, Height = 50 };
    private readonly RadioGroup radioNotes = new() { Width = 230, Height = 50 };
    private readonly CheckEdit chkShowNote = new() { Width = 230 };
    private readonly MemoEdit memoNote = new() { Width = 230, Height = 80 };
    private readonly CheckEdit chkShowLogo = new() { Width = 230 };
    private readonly CheckedListBoxControl lstAttachments = new() { Dock = DockStyle.Fill };
    private readonly SimpleButton btnSave = new() { Dock = DockStyle.Bottom };
    private readonly BarManager barManager1 = new();
    private readonly Bar bar1 = new();
    private readonly StandaloneBarDockControl standaloneBarDockControl1 = new() { Dock = DockStyle.Bottom };
    private readonly BarButtonItem btnPreview = new();
    /// <summary>
    /// Kept in the same order as lstAttachments' items, because the Attachments getter pairs the
    /// two by index.
    /// </summary>
    private List<ListItemExt> _attachments = [];

    public AccompanyLetterView(IAccompanyLetterViewCommand command)
    {
        _command = command;

        // ShowTaxAs and ShowNotesAs return SelectedIndex rather than the item values, so the order
        // of adding decides what callers get: the first item gives 0 and the second gives 1.
        radioTax.Properties.Items.Add(new RadioGroupItem(0, Resources.VatInAdditionTo));
        radioTax.Properties.Items.Add(new RadioGroupItem(1, Resources.KrXExVat));
        radioTax.SelectedIndex = 0;
        radioNotes.Properties.Items.Add(new RadioGroupItem(0, Resources.ExternalNotes));
        radioNotes.Properties.Items.Add(new RadioGroupItem(1, Resources.InternalNotes));
        radioNotes.SelectedIndex = 0;
        chkShowNote.Properties.Caption = Resources.Notes;
        chkShowLogo.Properties.Caption = Resources.ShowLogo;
        btnSave.Text = Resources.Save;
        btnPreview.Caption = Resources.View;
        barManager1.Form = this;
        barManager1.Bars.Add(bar1);
        barManager1.Items.Add(btnPreview);
        bar1.StandaloneBarDockControl = standaloneBarDockControl1;
        bar1.ItemLinks.Add(btnPreview);

        panelOptions.Controls.AddRange([new LabelControl { Text = Resources.OfferActualDate, Width = 230 }, dateOfferActual, radioTax, radioNotes,
            chkShowNote, memoNote, chkShowLogo]);
        // Docked controls claim their edges in reverse order of adding. The bar dock is outermost
        // at the bottom with the save button above it, the options panel takes the right,
        // memoLetter1 sits above memoLetter2 at the top, and lstAttachments fills the rest.
        Controls.Add(lstAttachments);
        Controls.Add(memoLetter2);
        Controls.Add(memoLetter1);
        Controls.Add(panelOptions);
        Controls.Add(btnSave);
        Controls.Add(standaloneBarDockControl1);

        // Letter is evaluated when the button is clicked, not here, so the entity receives the
        // texts as they are edited at that moment.
        btnSave.OnAsyncClick((_, _) => WithProgressBarAsync(() => _command.SaveAccompanyLetterAsync(Letter))).DisposeWhen(this);
        btnPreview.OnAsyncItemClick((_, _) => WithProgressBarAsync(_command.ShowPrintPreviewAsync)).DisposeWhen(this);
    }

    public void WithCommand(IAccompanyLetterViewCommand command) => _command = command;

    public DateTime? OfferActualDate
    {
        get => dateOfferActual.EditValue as DateTime?;
        set => dateOfferActual.EditValue = value;
    }

    /// <summary>
    /// The letter being edited; reading it writes the two texts back into it.
    /// </summary>
    public AccompanyLetterEntity Letter
    {
        get
        {
            // Stays null until the setter receives an entity; in that case nothing is copied and
            // null is returned.
            if (_letter != null)
            {
                // Writes into the same entity object on every read, so anyone holding that entity
                // also sees the edits.
                _letter.Letter1 = memoLetter1.Text;
                _letter.Letter2 = memoLetter2.Text;
            }

            return _letter;
        }
        set
        {
            _letter = value;
            // A null letter clears both memos.
            memoLetter1.Text = value?.Letter1;
            memoLetter2.Text = value?.Letter2;
        }
    }

    public int ShowTaxAs => radioTax.SelectedIndex;

    public int ShowNotesAs => radioNotes.SelectedIndex;

    public string Note => memoNote.Text;

    public bool ShowNote => chkShowNote.Checked;

    public bool ShowLogo => chkShowLogo.Checked;

    /// <summary>
    /// The ticked entries come back with IsActive set.
    /// </summary>
    public List<ListItemExt> Attachments
    {
        get
        {
            // The loop is bounded by both counts, so if the lists differ in length the extra
            // entries keep their IsActive. Indeterminate entries count as unticked.
            for (int i = 0; i < _attachments.Count && i < lstAttachments.Items.Count; i++)
            {
                _attachments[i].IsActive = lstAttachments.Items[i].CheckState == CheckState.Checked;
            }

            return _attachments;
        }
        set
        {
            // A null list is replaced by an empty one, so the getter never returns null.
            _attachments = value ?? [];
            lstAttachments.Items.Clear();
            foreach (ListItemExt item in _attachments)
            {
                lstAttachments.Items.Add(new CheckedListBoxItem(item.Value, item.Text, item.IsActive ? CheckState.Checked : CheckState.Unchecked));
            }
        }
    }

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);
        // Only the save button and the two letter texts depend on the right; the options and the
        // attachment list stay editable.
        btnSave.Enabled = memoLetter1.Enabled = memoLetter2.Enabled = _command.HasWriteRight(Domain.Enums.Right.SettingsAccompanyLetter);
        // The user's own offer reports are offered under the preview button.
        btnPreview.AddCustomReportsMenu(await _command.GetCustomReportsAsync(), null, t => WithProgressBarAsync(t)).DisposeWhen(this);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        // F1 opens the reports help chapter. The base call still runs, so other key handling is
        // not lost.
        if (e.KeyCode == Keys.F1)
        {
            _command.ShowHelp(HelpChapters.Reports);
        }

        base.OnKeyDown(e);
    }
}
