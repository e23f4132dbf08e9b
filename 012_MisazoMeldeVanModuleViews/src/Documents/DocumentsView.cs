/*
 * Shows a document grid with a button strip and leaves all storage to an IDocumentsViewCommand,
 * which WithCommand can swap later. The host or a subclass switches on extras after construction:
 * the print mark column, reordering, a file name column, earlier measurement documents, and a
 * button that raises AddSelected with the focused document's id. Each action first goes through
 * the command, then reloads the list from it into the grid, and only then raises Changed, so
 * listeners see the reloaded list. Editable controls the buttons and grid editing together.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Documents;

/// <summary>
/// The document list shared by every screen that keeps files: add from disk, open, delete and
/// reorder, each through the command of the screen that hosts it. Changed is raised after every
/// change to the list.
/// </summary>
public class DocumentsView : UserControlWithProgressBar, IDocumentsView
{
    /// <summary>
    /// CanPrint compares these entries against the lower-cased FileType, so each keeps its leading
    /// dot and is written in lower case.
    /// </summary>
    private static readonly string[] ImageTypes = [".png", ".jpg", ".jpeg", ".bmp", ".gif", ".tif", ".tiff"];

    private IDocumentsViewCommand _command;
    /// <summary>
    /// Every load replaces this list and binds it to the grid, so HasDocuments and
    /// GetDocumentFileNames reflect the last load.
    /// </summary>
    private List<Document> _documents = [];
    /// <summary>
    /// Kept so that the toggle button hands this same list back to the command.
    /// </summary>
    private List<Document> _measurementDocuments = [];
    private bool _editable = true;

    private readonly GridControl _grid = new() { Dock = DockStyle.Fill };
    private readonly GridView _gridView = new();
    /// <summary>
    /// Added hidden; ShowIsPrinted makes it visible, and only then can the grid become editable.
    /// </summary>
    private readonly GridColumn _colIsPrinted;
    private readonly PanelControl _buttons = new() { Dock = DockStyle.Top, Height = 30 };
    private readonly SimpleButton _btnAdd = new() { Text = "+", Dock = DockStyle.Left, Width = 30 };
    private readonly SimpleButton _btnOpen = new() { Text = "...", Dock = DockStyle.Left, Width = 30 };
    private readonly SimpleButton _btnDelete = new() { Text = "-", Dock = DockStyle.Left, Width = 30 };
    private readonly SimpleButton _btnUp = new() { Text = "\u25B2", Dock = DockStyle.Left, Width = 30, Visible = false };
    private readonly SimpleButton _btnDown = new() { Text = "\u25BC", Dock = DockStyle.Left, Width = 30, Visible = false };
    private readonly SimpleButton _btnPrevMeasurements = new() { Dock = DockStyle.Left, Width = 30, Text = "\u2190", Visible = false };
    private readonly SimpleButton _btnAddSelected = new() { Dock = DockStyle.Left, Width = 30, Text = "\u2192", Visible = false };

    public DocumentsView(IDocumentsViewCommand command)
    {
        _command = command;

        _grid.MainView = _gridView;
        _grid.ViewCollection.Add(_gridView);
        _gridView.GridControl = _grid;
        _gridView.OptionsBehavior.Editable = false;
        _colIsPrinted = new GridColumn { FieldName = nameof(Document.IsPrinted) };
        _gridView.Columns.AddRange([
            new GridColumn { FieldName = nameof(Document.Name), Visible = true },
            new GridColumn { FieldName = nameof(Document.FileType), Visible = true },
            _colIsPrinted]);
        // Starts the same open as the Open button, but the task is not awaited.
        _gridView.DoubleClick += (_, _) => _ = OpenAsync();

        _btnAdd.Click += async (_, _) => await AddAsync();
        _btnOpen.Click += async (_, _) => await OpenAsync();
        _btnDelete.Click += async (_, _) => await DeleteAsync();
        _btnUp.Click += async (_, _) => await MoveAsync(true);
        _btnDown.Click += async (_, _) => await MoveAsync(false);
        _btnPrevMeasurements.Click += async (_, _) => await TogglePrevMeasurementDocumentsAsync();
        _btnAddSelected.Click += (_, _) =>
        {
            if (FocusedDocument is { } document)
                AddSelected(this, document.Id);
        };

        // Left-docked controls are laid out from the last in the collection to the first, so this
        // reversed list shows the buttons left to right as +, ..., -, up, down, then the two
        // measurement buttons.
        _buttons.Controls.AddRange([_btnAddSelected, _btnPrevMeasurements, _btnDown, _btnUp, _btnDelete, _btnOpen, _btnAdd]);
        // The grid is added before the panel, so the panel takes the top strip first and the grid
        // fills the rest.
        Controls.Add(_grid);
        Controls.Add(_buttons);
    }

    public void WithCommand(IDocumentsViewCommand command) => _command = command;

    /// <summary>
    /// Both events start with an empty handler, so they can be raised without a null check.
    /// </summary>
    public event EventHandler Changed = delegate { };

    public event EventHandler<Guid> AddSelected = delegate { };

    public bool ReadOnly
    {
        set => Editable = !value;
    }

    public bool Editable
    {
        get => _editable;
        set
        {
            _editable = value;
            // Open stays enabled, so documents can still be viewed when editing is off.
            _btnAdd.Enabled = _btnDelete.Enabled = _btnUp.Enabled = _btnDown.Enabled = _btnPrevMeasurements.Enabled = value;
            // The print mark is the only column meant for editing, so the grid is editable only
            // while that column is shown.
            _gridView.OptionsBehavior.Editable = value && _colIsPrinted.Visible;
        }
    }

    /// <summary>
    /// Only PDF files can be added.
    /// </summary>
    public bool PdfOnly { get; set; }

    /// <summary>
    /// Images may be marked for printing as well as PDF files.
    /// </summary>
    protected bool AllowPrintImages { get; set; }

    public bool HasDocuments => _documents.Count > 0;

    public string[] GetDocumentFileNames() => _documents.Select(d => d.FileName).ToArray();

    private Document? FocusedDocument => _gridView.GetRow(_gridView.FocusedRowHandle) as Document;

    /// <summary>
    /// Reads the list again through the command.
    /// </summary>
    protected async Task LoadDocumentsAsync()
    {
        // Every action below calls this after its change, so the grid always shows the command's
        // list rather than local edits.
        _documents = await WithProgressBarAsync(() => _command.GetDocumentsAsync());
        _grid.DataSource = _documents;
    }

    /// <summary>
    /// Reads the documents of the budget's earlier measurements, which the closing measurement can
    /// take over.
    /// </summary>
    protected async Task LoadMeasurementDocumentsAsync(Guid budgetId)
    {
        _measurementDocuments = await _command.GetMeasurementDocumentsAsync(budgetId);
        // Example: with Editable false, the button stays disabled even when three earlier
        // documents exist.
        _btnPrevMeasurements.Enabled = Editable && _measurementDocuments.Count > 0;
    }

    protected void TogglePrevMeasurements(bool visible) => _btnPrevMeasurements.Visible = visible;

    /// <summary>
    /// Shows the print mark, which the user sets on PDF files (and images where allowed).
    /// </summary>
    protected void ShowIsPrinted()
    {
        _colIsPrinted.Visible = true;
        _gridView.OptionsBehavior.Editable = Editable;
        // A tick on a file that CanPrint rejects is undone in memory and shown again, without a
        // save or Changed; any other change to the mark, unticking included, is saved at once.
        _gridView.CellValueChanged += async (_, e) =>
        {
            if (e.Column == _colIsPrinted && _gridView.GetRow(e.RowHandle) is Document document)
            {
                if (document.IsPrinted && !CanPrint(document))
                {
                    document.IsPrinted = false;
                    _grid.RefreshDataSource();
                    return;
                }
                await _command.SaveAsync(document);
                Changed(this, EventArgs.Empty);
            }
        };
    }

    protected void ShowUpDown() => _btnUp.Visible = _btnDown.Visible = true;

    /// <summary>
    /// Shows the file name of each document beside its name.
    /// </summary>
    protected void ShowFilename() =>
        _gridView.Columns.Add(new GridColumn { FieldName = nameof(Document.FileName), Visible = true });

    /// <summary>
    /// Offers to hand the focused document to the owner (AddSelected).
    /// </summary>
    public void ShowIncomingDocs() => _btnAddSelected.Visible = true;

    private bool CanPrint(Document document)
    {
        // A missing FileType becomes empty and is never printable. ".PDF" lowers to ".pdf" and
        // always passes; ".JPG" passes only when AllowPrintImages is set.
        var type = document.FileType?.ToLowerInvariant() ?? string.Empty;
        return type == ".pdf" || AllowPrintImages && ImageTypes.Contains(type);
    }

    private async Task AddAsync()
    {
        // An empty Filter shows every file.
        using var dialog = new OpenFileDialog
        {
            Multiselect = true,
            InitialDirectory = _command.GetDirectory() ?? string.Empty,
            Filter = PdfOnly ? "PDF|*.pdf" : string.Empty,
        };
        if (dialog.ShowDialog(this) != DialogResult.OK)
            return;

        // The first chosen file's folder is remembered for the next dialog; with Multiselect all
        // chosen files share that folder.
        _command.SetDirectory(Path.GetDirectoryName(dialog.FileName)!);
        await WithProgressBarAsync(async () =>
        {
            // Each file is saved as soon as it is read, so a failure partway leaves the earlier
            // files saved and skips the reload and Changed.
            foreach (var file in dialog.FileNames)
            {
                var body = await File.ReadAllBytesAsync(file);
                // Guid.CreateVersion7 gives time-ordered ids. FileBody and File get the same
                // array, and FileSize is taken from its length.
                var document = new Document
                {
                    Id = Guid.CreateVersion7(),
                    Name = Path.GetFileNameWithoutExtension(file),
                    FileName = Path.GetFileName(file),
                    FileType = Path.GetExtension(file),
                    FileBody = body,
                    File = body,
                    FileSize = body.LongLength,
                    Created = DateTime.Now,
                    Modified = DateTime.Now,
                };
                document.ComputeFileBodyChecksum();
                await _command.SaveAsync(document);
            }
        });
        await LoadDocumentsAsync();
        Changed(this, EventArgs.Empty);
    }

    private async Task OpenAsync()
    {
        if (FocusedDocument is not { } document)
            return;

        // The command returns a path, and the shell opens it with the program registered for its
        // type.
        var fileName = await WithProgressBarAsync(() => _command.GetDocumentFileNameAsync(document.Id));
        Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
    }

    private async Task DeleteAsync()
    {
        // Nothing happens without a focused row or when the user answers No.
        if (FocusedDocument is not { } document || !ShowYesNoQuestion(Resources.Delete2))
            return;

        var result = await WithProgressBarAsync(() => _command.DeleteAsync(document.Id));
        // A failed delete shows its message, but the list is still reloaded and Changed is still
        // raised.
        if (!result.Success)
            ShowError(result.ErrorMsg ?? Resources.Error);

        await LoadDocumentsAsync();
        Changed(this, EventArgs.Empty);
    }

    private async Task MoveAsync(bool up)
    {
        if (FocusedDocument is not { } document)
            return;

        await _command.MoveAsync(document.Id, up);
        await LoadDocumentsAsync();
        // After the reload the moved row is found again by id; if it is gone, FindIndex returns
        // -1.
        _gridView.FocusedRowHandle = _documents.FindIndex(d => d.Id == document.Id);
        Changed(this, EventArgs.Empty);
    }

    private async Task TogglePrevMeasurementDocumentsAsync()
    {
        // The whole earlier list is passed on, and the command decides which of those documents to
        // add or remove.
        await _command.ToggleMeasurementDocumentsAsync(_measurementDocuments);
        await LoadDocumentsAsync();
        Changed(this, EventArgs.Empty);
    }
}
