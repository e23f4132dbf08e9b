using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Services;

namespace Misazo.MeldeVan.Module.Views.PostnrLevels;

/// <summary>
/// The screen for IPostnrLevelsView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class PostnrLevelsView : UserControlWithProgressBar, IPostnrLevelsView
{
    private IPostnrLevelsViewCommand _command;
    private readonly GridControl _gridPostnrTypes = new() { Dock = DockStyle.Fill };

    public PostnrLevelsView(ILayoutManager layoutManager, IPostnrLevelsViewCommand command)
    {
        _command = command;
        Controls.Add(_gridPostnrTypes);
    }

    public void WithCommand(IPostnrLevelsViewCommand command) => _command = command;

    protected override Task ViewReadyAsync() => WithProgressBarAsync(_command.ViewReadyAsync);

    public PostnrChapterTree ChapterTree { private get; set; }

    public PostNrSchema Schema { get; set; }

    public List<ListItem> PostnrTypes { set => _gridPostnrTypes.DataSource = value; }

    public event Func<Guid> GetSelectedChapterId;

    public void TableEditable(bool stat) { }


    public Task SetAdditionAsync(Addition addition) => Task.CompletedTask;

    public void SetMode(bool readOnly, bool allowFullEdit) { }
}
