/*
 * User control that edits two rich-text bodies of one accompany letter and shows its PDF documents
 * in a panel docked on the right. All data and rights come through the injected command.
 * ViewReadyAsync first runs the command's load under a progress bar. It then enables the control
 * only if the write right is granted. Only after that does it begin saving on each item change.
 */
using System.ComponentModel;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.Settings.AccompanyLetter;

[Localization("646de4cf-57da-44e8-aa20-6c29e2d6c46e")]
public partial class AccompanyLetterView
    : Controls.UserControlWithProgressBar,
        IAccompanyLetterView
{
    private IAccompanyLetterViewCommand _command;

    public void WithCommand(IAccompanyLetterViewCommand command) => _command = command;

    public Domain.Entities.AccompanyLetter AccompanyLetter
    {
        get => bindSrcAccompanyLetter.DataSource as Domain.Entities.AccompanyLetter;
        set => bindSrcAccompanyLetter.DataSource = value;
    }

    public AccompanyLetterView(IAccompanyLetterViewCommand command)
    {
        _command = command;

        InitializeComponent();
    }

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);
        Enabled = _command.HasWriteRight(Domain.Enums.Right.SettingsAccompanyLetter);

        richText1.Title = groupControl1.Text;
        richText2.Title = groupControl2.Text;

        var docView = _command.GetDocumentsView();
        // Without a letter the documents view stays unloaded, but it is still docked; it is
        // read-only whenever the control is disabled.
        if (AccompanyLetter is not null)
            await docView.LoadDocumentsAsync(AccompanyLetter.Id);
        docView.Dock = DockStyle.Fill;
        docView.ReadOnly = !Enabled;
        docView.PdfOnly = true;

        dockDocuments.Controls.Add((Control)docView);

        DisposeWith(docView);

        // Registered only after loading finishes, so setting the letter as data source earlier in
        // the load is not handled here; from now on each item change saves the whole letter.
        bindSrcAccompanyLetter.OnAsyncListChanged(bindSrcAccompanyLetter_ListChangedAsync);
    }

    private Task bindSrcAccompanyLetter_ListChangedAsync(
        object sender,
        ListChangedEventArgs e
    )
    {
        if (e.ListChangedType != ListChangedType.ItemChanged)
            return Task.CompletedTask;

        return _command.SaveAccompanyLetterAsync();
    }
}
