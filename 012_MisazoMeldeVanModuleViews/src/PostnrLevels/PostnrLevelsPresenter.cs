/*
 * Drives the postnr levels view for one project and an optional addition. It subscribes to
 * project-changed and refresh-level events, disposes those subscriptions with the view, and gives
 * the view a command holding its five handlers. Loading fills the type list, then the schema and
 * chapter tree for the current project and addition. Saving writes the schema through the
 * mediator. It then refreshes the tree and editor, or asks for a budget reload, depending on
 * whether the chapter tree changed.
 */
using System;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Xml;
using static Misazo.MeldeVan.Domain.Enums.PostnrType;
using Misazo.MeldeVan.Infrastructure.EventTopics;

namespace Misazo.MeldeVan.Module.Views.PostnrLevels;

public class PostnrLevelsPresenter : Presenter<IPostnrLevelsView>
{
    private readonly IEventAggregator _events;
    private readonly IPostnrTypeMapper _typeMapper;
    private readonly IMediator _mediator;
    private readonly Guid _projectId;
    /// <summary>
    /// Not readonly because AdditionChangedAsync replaces it; every later schema, tree and
    /// regenerate request carries the new value, and null means no addition.
    /// </summary>
    private Guid? _additionId;
    /// <summary>
    /// Checked only by ProjectChangedAsync; when true, editability is left alone, but refresh-level
    /// events still reload data.
    /// </summary>
    private readonly bool _disableEvents;


    public PostnrLevelsPresenter(Guid projectId, Guid? additionId, bool disableEvents, IPostnrLevelsView view,
        IEventAggregator events, IPostnrTypeMapper typeMapper, IMediator mediator) : base(view)
    {
        _projectId = projectId;
        _additionId = additionId;
        _disableEvents = disableEvents;
        _events = events;
        _mediator = mediator;
        _typeMapper = typeMapper;
        _mediator = mediator;

        View.DisposeWith(events.SubscribeTask<ProjectChangedArgs>(ProjectChangedAsync),
            events.SubscribeTask<RefreshPostnrLevelArgs>(RefreshPostnrLevelAsync));

        View.WithCommand(new PostnrLevelsViewCommand(ViewReadyAsync, SaveSchemaAsync, AdditionChangedAsync,
            RefreshPostnrEditorAsync, RegenerateChaptersAsync));
    }

    private Task ViewReadyAsync() => LoadDataAsync();

    private async Task RegenerateChaptersAsync(Guid chapterId)
    {
        try
        {
            await _mediator.Send(new RegenerateChapters(chapterId, _projectId, _additionId));
        }
        catch
        {
            // Any exception from regeneration is reported as the level mismatch message and is not
            // rethrown.
            View.ShowError(Resources.LevelNotMatchPostnr);
        }
    }

    private async Task RefreshPostnrEditorAsync()
    {
        View.ChapterTree = await _mediator.Send(new GetChapterTree(_projectId, _additionId));
        // This view's tree is replaced first; then other listeners for the same project are told
        // to refresh their postnr editors.
        _events.Publish(new RefreshPostnrEditorArgs { ProjectId = _projectId });
    }

    private async Task SaveSchemaAsync()
    {
        // The schema is written to JSON before it is wrapped in the save command.
        View.Schema.SaveToJson();
        var command = new SavePostNrSchema(View.Schema);

        var result = await _mediator.Send(command);
        // A changed chapter tree reloads the tree and signals editors; otherwise only a budget
        // reload is published, with periphery loading suppressed.
        if (result.ChapterTreeChanged)
            await RefreshPostnrEditorAsync();
        else
            _events.Publish(new ReloadBudgetArgs { PreventPeripheryLoading = true, ProjectId = _projectId });
    }

    private Task AdditionChangedAsync(Addition addition)
    {
        // A null addition clears the id, so the reload below sends its queries with no addition
        // id.
        _additionId = addition?.Id;
        return LoadDataAsync();
    }

    private async Task ProjectChangedAsync(ProjectChangedArgs args)
    {
        if (_disableEvents)
            return;

        if (args.ProjectId != _projectId)
            return;

        var project = await _mediator.Send(new GetProjectById(_projectId));
        // Editable only when the budget is unlocked and text editing is allowed; a locked budget
        // is read-only even if text editing is allowed.
        var editable = !project.IsBudgetLocked && project.IsTextRedigationAllowed;
        View.TableEditable(editable);
    }

    /// <summary>
    /// Events for other projects get a completed task and trigger no reload.
    /// </summary>
    private Task RefreshPostnrLevelAsync(RefreshPostnrLevelArgs args) => args.ProjectId != _projectId
        ? Task.CompletedTask
        : LoadDataAsync();

    private async Task LoadDataAsync()
    {
        // None and false go to the shared enum helper; each item's text is then replaced by
        // the type's NS3459 2012 name from the mapper.
        var schemaTypes = EnumExtensions.ToListItem(PostnrType.None, false);
        foreach (var type in schemaTypes)
            type.Text = _typeMapper.ToNs3459V2012((PostnrType)type.Value).ToString();

        View.PostnrTypes = schemaTypes;

        // The schema and chapter tree queries run one after the other, schema first.
        View.Schema = await _mediator.Send(new GetPostNrSchema(_projectId, _additionId));
        View.ChapterTree = await _mediator.Send(new GetChapterTree(_projectId, _additionId));
    }
}
