/*
 * Connects the budget description view to the application layer: the constructor hands the view
 * one command object made of callbacks, and each callback reads or changes the focused budget
 * through MediatR requests. `BudgetChangedAsync` sets the shared `_budget`, and `ViewReadyAsync`
 * or the project-reload callback sets `_project` and `_permission`. The save, populate and
 * generate callbacks then use that state and send commands. While those commands run, the view's
 * change events are switched off. `GetWritePermission` combines the current budget, project,
 * permission and view mode into five enable flags.
 */
using MediatR;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Standard.Command;
using Misazo.MeldeVan.Application.Standard.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Controls2;
using Misazo.MeldeVan.Module.Views.Budgeting.SubQuantities;
using Misazo.MeldeVan.Module.Views.Chat;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Description;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;

public class DescriptionsPresenter : Presenter<IDescriptionsView>
{
    /// <summary>
    /// Starts as the permission passed to the constructor and is replaced by the value fetched in
    /// `ViewReadyAsync`, so `GetWritePermission` reads whichever is newer.
    /// </summary>
    private UserPermission _permission;
    private readonly Guid _projectId;
    /// <summary>
    /// Stays unset until `ViewReadyAsync` or the reload callback runs. `GetWritePermission`
    /// dereferences it whenever a budget is focused, so the project must be loaded first.
    /// </summary>
    private Project _project = null!;
    private readonly IUser _user;
    /// <summary>
    /// Set by `BudgetChangedAsync` and may be null. The save, populate and generate methods
    /// dereference it without a check, so they need a focused budget.
    /// </summary>
    private Budget _budget = null!;
    private readonly IEventAggregator _events;
    private readonly IMediator _mediator;
    private readonly IDescriptionGenerator _descriptionGenerator;
    private readonly IRichTextControllerFactory _richTextFactory;
    private readonly IJsonSerializer _jsonSerializer;

    /// <summary>
    /// Installed-standard lookup, fetched on first use and kept for the lifetime of the presenter.
    /// </summary>
    private Dictionary<string, bool>? _installedStandards;

    public DescriptionsPresenter(IDescriptionsView view, Guid projectId, UserPermission userPermission, IUser user,
        IEventAggregator events, IMediator mediator, SubQuantitiesFactory subQuantitiesFactory,
        IDescriptionGenerator descriptionGenerator, IRichTextControllerFactory richTextFactory,
        ChatFactory chatFactory, IJsonSerializer jsonSerializer)
        : base(view)
    {
        _projectId = projectId;
        _user = user;
        _events = events;
        _mediator = mediator;
        _descriptionGenerator = descriptionGenerator;
        _richTextFactory = richTextFactory;
        _jsonSerializer = jsonSerializer;
        _permission = userPermission;

        // The callbacks are passed by position, so their order must match the command's
        // constructor. The lambdas read `_budget` and `_project` when they are invoked, so they
        // see later focus changes. The sub-quantities and chat callbacks build a new view on each
        // call.
        View.WithCommand(new DescriptionsViewCommand(ViewReadyAsync,
            () => _budget,
            GetWorkCodeTextEditAsync,
            PopulateBudgetAsync,
            BudgetChangedAsync,
            SaveInternalNotesAsync,
            SaveDescriptionAsync,
            SaveExternalNotesAsync,
            GetMessagePrefix,
            GetWritePermission,
            GenerateDescriptionAsync,
            ShouldInstallMissingStandardAsync,
            () => AllowedRegenerateDescriptionAsync(_budget),
            async () => _project = await _mediator.Send(new GetProjectById(_projectId)),
            () => subQuantitiesFactory(_project).View,
            GetDescriptionEditor,
            () => chatFactory(projectId).View)
        );
    }

    private async Task ViewReadyAsync()
    {
        var project = await _mediator.Send(new GetProjectById(_projectId));
        _project = project;

        var permission = await _mediator.Send(new GetUserPermission(_user.Id, _projectId));
        _permission = permission;
    }

    private async Task<DescriptionTemplate> GetWorkCodeTextEditAsync()
    {
        // Change events are off while the work code is restored, so edits to the budget do not
        // trigger the view's own change handlers.
        View.RaiseChangeEvents(false);
        await _mediator.Send(new TryRestoreBudgetSourceWorkCode(_budget));
        View.RaiseChangeEvents(true);

        var result = await _mediator.Send(new GetBudgetDescription(_budget, null));

        return new DescriptionTemplate(_jsonSerializer, result.Budget, result.WorkCode);
    }

    /// <summary>
    /// A null budget is still stored, which clears the focus before the early return. The
    /// description is loaded before the external note.
    /// </summary>
    private async Task BudgetChangedAsync(Budget budget)
    {
        _budget = budget;

        if (budget == null)
        {
            return;
        }

        await _mediator.Send(new LoadDescription(budget));
        await _mediator.Send(new LoadExternalNote(budget));
    }

    private async Task SaveInternalNotesAsync(string text)
    {
        View.RaiseChangeEvents(false);
        _budget.Notes = text;
        await _mediator.Send(new Save(_budget));
        View.RaiseChangeEvents(true);
    }

    private async Task SaveDescriptionAsync(string rtf, string text)
    {
        View.RaiseChangeEvents(false);
        // A text entity is created only when no id is linked yet. The `??=` below then links the
        // new id, and a budget that already has an id keeps it.
        if (!_budget.DescriptionTextId.HasValue)
        {
            _budget.DescriptionText = new Misazo.MeldeVan.Domain.Entities.Text { Id = Guid.CreateVersion7() };
        }
        _budget.DescriptionText.Rtf = rtf;
        _budget.DescriptionText.Plain = text;

        _budget.DescriptionTextId ??=
            _budget.DescriptionText.Id;

        await _mediator.Send(new Save(_budget, true));
        View.RaiseChangeEvents(true);
    }

    private async Task SaveExternalNotesAsync(string rtf, string text)
    {
        View.RaiseChangeEvents(false);
        if (!_budget.ExternalNoteTextId.HasValue)
        {
            _budget.ExternalNoteText = new Misazo.MeldeVan.Domain.Entities.Text { Id = Guid.CreateVersion7() };
        }
        _budget.ExternalNoteText.Rtf = rtf;
        _budget.ExternalNoteText.Plain = text;
        // The flag follows the plain text, so null or "" gives false and any other text gives
        // true.
        _budget.HasExternalNotes = !string.IsNullOrEmpty(text);

        _budget.ExternalNoteTextId ??=
            _budget.ExternalNoteText.Id;

        await _mediator.Send(new Save(_budget, true));
        View.RaiseChangeEvents(true);
    }

    private string GetMessagePrefix()
    {
        return _user.GetMessagePrefix();
    }

    /// <summary>
    /// Flags form a chain. Text needs an unexpired budget and the price right. Code needs text plus
    /// addition mode or an unlocked budget. Units needs code plus redigation allowed or addition
    /// mode, a budget that is not invoiced, and a standard that is neither NS nor process. For
    /// example, outside addition mode with the price right, no expired revision and a locked
    /// budget, text is true and code and units are false.
    /// </summary>
    private (bool UnitsWritePermission, bool CodeWritePermission, bool TextWritePermission,
        bool CodeCheckBoxWritePermission,
        bool CostWritePermission) GetWritePermission()
    {
        if (_budget is not null)
        {
            var standard = Standard.Create(_budget.Standard);
            var tempprice = View.IsAdditionMode
                   ? _permission.HasWriteRight(Right.ProjectAdditions)
                   : _permission.HasWriteRight(Right.ProjectBudgetPrices);

            var tempCost = View.IsAdditionMode
                   ? _permission.HasWriteRight(Right.ProjectAdditions)
                   : _permission.HasWriteRight(Right.ProjectBudgetCalculations);

            // Units requires `isNs` to be false and the code checkbox requires it to be true, so
            // at most one of the two flags can be true.
            var isNs = standard.IsNs || standard.IsProcess;

            var temptext = _budget.ExpiredRevNr == null && tempprice;
            var tempcode = temptext && (View.IsAdditionMode ||
                                        !_project.IsBudgetLocked);

            var tempUnits = tempcode &&
                            (View.IsAdditionMode || _project.IsTextRedigationAllowed == true) &&
                            !_budget.IsInvoiced &&
                            isNs == false;
            var tempcodeCheckBox = _budget.IsInvoiced == false &&
                                   tempprice && isNs == true &&
                                   _project.IsTextRedigationAllowed == true &&
                                   !_project.IsBudgetLocked;

            var validPrice = !_budget.IsTextLocked(_project) &&
                             _budget.IsPriceLocked == false &&
                             _budget.IsCostLocked == false &&
                             _budget.CanBePriced == true;

            // Price and cost editing also needs every lock on the budget to be off and the budget
            // to be priceable.
            var temppriceandcost = validPrice && tempprice && tempCost;

            return (tempUnits, tempcode, temptext, tempcodeCheckBox, temppriceandcost);
        }

        // With no focused budget, everything is read-only.
        return (false, false, false, false, false);
    }

    private async Task PopulateBudgetAsync(DescriptionTemplate template)
    {
        View.RaiseChangeEvents(false);
        await _mediator.Send(new PopulateBudgetFromTemplate(_budget, template));
        View.RaiseChangeEvents(true);

        // Published after the template has been applied, so listeners see the populated budget.
        _events.Publish(new RefreshExpAutoSearch());
    }

    private async Task GenerateDescriptionAsync(Misazo.MeldeVan.Xml.Description.Models.Text text)
    {
        View.RaiseChangeEvents(false);

        // When regeneration is enabled, the caller's text is replaced by a freshly generated
        // description. Otherwise the passed text is used as is.
        if (await AllowedRegenerateDescriptionAsync(_budget))
        {
            await _mediator.Send(new TryRestoreBudgetSourceWorkCode(_budget));
            var workcodeResult = await _mediator.Send(new GetBudgetDescription(_budget, null));
            var template = new DescriptionTemplate(_jsonSerializer, workcodeResult.Budget, workcodeResult.WorkCode);
            text = _descriptionGenerator.GenerateDescription(template);
        }

        // A null text, whether passed in or generated, skips the save and leaves the description
        // untouched.
        if (text is not null)
        {
            if (!_budget.DescriptionTextId.HasValue)
            {
                _budget.DescriptionText = new Misazo.MeldeVan.Domain.Entities.Text { Id = Guid.CreateVersion7() };
                // Here the id is linked directly after the entity is created, rather than through
                // `??=` as in the save methods.
                _budget.DescriptionTextId = _budget.DescriptionText.Id;
            }

            if (_budget.DescriptionText is not null)
            {
                _budget.DescriptionText.Rtf = text.Rtf;
                _budget.DescriptionText.Plain = text.Plain;

                await _mediator.Send(new Save(_budget, true));
            }
        }

        View.RaiseChangeEvents(true);
    }

    private async Task<bool> ShouldInstallMissingStandardAsync()
    {
        if (_budget.Standard is null)
        {
            return false;
        }

        // Fetched only on the first call. Later calls reuse the dictionary.
        _installedStandards ??= await _mediator.Send(new GetInstalledNs3420());

        // Returns true only when the budget's standard is listed and marked as not installed. A
        // standard missing from the dictionary gives false.
        return _installedStandards.TryGetValue(_budget.Standard, out var installed) && !installed;
    }

    /// <summary>
    /// Shared by the regeneration callback and `GenerateDescriptionAsync`, so both use the same
    /// rule.
    /// </summary>
    private Task<bool> AllowedRegenerateDescriptionAsync(Budget budget)
    {
        return _mediator.Send(new IsDescriptionRegenerationEnabled(budget));
    }

    private DescriptionEditor GetDescriptionEditor()
    {
        // Each call returns a new editor built on the shared factory and serializer.
        return new DescriptionEditor(_richTextFactory, _jsonSerializer);
    }
}
