using System.ComponentModel;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.PostnrLevels;

/// <summary>
/// The levels of the post number schema in a grid; a changed value saves the schema. In full edit
/// mode the level types and active flags can be changed too, and the chapters of the chapter
/// selected in the owning view can be regenerated from the post numbers.
/// </summary>
public partial class PostnrLevelsView : UserControlWithProgressBar, IPostnrLevelsView
{
    private readonly ILayoutManager _layoutManager;
    private IPostnrLevelsViewCommand _command;
    private PostNrSchema _schema;
    private PostnrChapterTree _chapterTree;
    private bool _readOnly;
    private bool _allowFullEdit;
    private bool _tableEditable = true;

    public PostnrLevelsView(ILayoutManager layoutManager, IPostnrLevelsViewCommand command)
    {
        _layoutManager = layoutManager;
        _command = command;
        InitializeComponent();

        gvLevels.OnAsyncCellValueChanged(gvLevels_CellValueChangedAsync);
        barRegenerate.OnAsyncItemClick(barRegenerate_ItemClickAsync, true);

        ApplyMode();
    }

    public void WithCommand(IPostnrLevelsViewCommand command) => _command = command;

    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);

        _layoutManager.ApplyLayout(gvLevels);
    }

    public PostnrChapterTree ChapterTree
    {
        set => _chapterTree = value;
    }

    public PostNrSchema Schema
    {
        get => _schema;
        set
        {
            _schema = value;
            bindSrcLevel.DataSource = value?.Levels;
        }
    }

    public List<ListItem> PostnrTypes
    {
        set => repositoryPostnrTypes.DataSource = value;
    }

    public event Func<Guid> GetSelectedChapterId;

    public void TableEditable(bool stat)
    {
        _tableEditable = stat;
        ApplyMode();
    }

    public Task SetAdditionAsync(Addition addition) => WithProgressBarAsync(() => _command.AdditionChangedAsync(addition));

    public void SetMode(bool readOnly, bool allowFullEdit)
    {
        _readOnly = readOnly;
        _allowFullEdit = allowFullEdit;
        ApplyMode();
    }

    private PostNrLevel? CurrentLevel => gvLevels.GetFocusedRow() as PostNrLevel;

    private void ApplyMode()
    {
        var editable = _tableEditable && !_readOnly;

        gvLevels.OptionsBehavior.Editable = editable;
        // The level types and the active flags shape the chapter tree, so only full edit changes
        // them.
        colPostnrType.OptionsColumn.AllowEdit = _allowFullEdit;
        colIsActive.OptionsColumn.AllowEdit = _allowFullEdit;
        barRegenerate.Enabled = editable && _allowFullEdit;
    }

    /// <summary>
    /// The 1-based chapter level number of the level, or 0 for a sequence number level.
    /// </summary>
    private int GetChapterLevelNr(PostNrLevel level) =>
        level.PostnrType.IsSequenceNrType() || _schema is null
            ? 0
            : _schema.Levels.Where(p => !p.PostnrType.IsSequenceNrType()).ToList().IndexOf(level) + 1;

    private async Task barRegenerate_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        // Without an owning view to ask, the chapters of all posts are regenerated.
        var chapterId = GetSelectedChapterId?.Invoke() ?? PostnrChapter.AllPostsId;

        await WithProgressBarAsync(async () =>
        {
            await _command.RegenerateChaptersAsync(chapterId);
            await _command.RefreshPostnrEditorAsync();
        });
    }

    private Task gvLevels_CellValueChangedAsync(object sender, CellValueChangedEventArgs e)
    {
        return _schema is null
            ? Task.CompletedTask
            : WithProgressBarAsync(_command.SaveSchemaAsync);
    }

    private void gvLevels_ShowingEditor(object sender, CancelEventArgs e)
    {
        if (CurrentLevel is not { } level)
            return;

        if (gvLevels.FocusedColumn == colPostnrType)
        {
            // The sequence number levels keep their own types.
            e.Cancel = level.PostnrType.IsSequenceNrType();
        }
        else if (gvLevels.FocusedColumn == colIsActive && level.IsActive && _chapterTree is not null)
        {
            // A chapter level that chapters are on stays active.
            var levelNr = GetChapterLevelNr(level);
            e.Cancel = levelNr > 0 && _chapterTree.GetAllChapters().Any(p => p.Level == levelNr);
        }
    }

    private void gvLevels_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
        if (gvLevels.FocusedColumn != colPostnrType || CurrentLevel is not { } level || e.Value is not PostnrType type)
            return;

        // A type can be on one level only; the sequence number types belong to their own levels.
        if (type != PostnrType.None && type != level.PostnrType &&
            (type.IsSequenceNrType() || _schema.Levels.Any(p => p != level && p.PostnrType == type)))
        {
            e.Valid = false;
            e.ErrorText = Resources.PostnrLevelInUse;
        }
    }

    private void gvLevels_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
        if (e.IsGetData && e.Column == colLevel && e.Row is PostNrLevel level)
        {
            // Sequence number levels have no level number.
            var levelNr = GetChapterLevelNr(level);
            e.Value = levelNr > 0 ? levelNr : null;
        }
    }
}
