using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Import;

/// <summary>
/// The screen for IImportView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class ImportView : UserControlWithProgressBar, IImportView
{
    private IImportViewCommand _command;

    public ImportView(IImportViewCommand command)
    {
        _command = command;
    }

    public void WithCommand(IImportViewCommand command) => _command = command;

    public void LoadDocument(string file) { }
}
