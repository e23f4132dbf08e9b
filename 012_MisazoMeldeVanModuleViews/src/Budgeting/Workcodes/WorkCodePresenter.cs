using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Standard.Command;
using Misazo.MeldeVan.Application.Standard.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module.Controls2;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Description;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Workcodes;

/// <summary>
/// The work code panel of the budget and measurement screens: browses the standards the user may
/// see, and edits custom standards.
/// </summary>
public class WorkCodePresenter : Presenter<IWorkCodeView>
{
    private readonly IUser _user;
    private readonly IMediator _mediator;
    private readonly IDescriptionGenerator _descriptionGenerator;
    private readonly IRichTextControllerFactory _richTextFactory;
    private readonly IJsonSerializer _jsonSerializer;

    public WorkCodePresenter(IWorkCodeView view, IUser user, IMediator mediator, IProduct product,
        IDescriptionGenerator descriptionGenerator, IRichTextControllerFactory richTextFactory, IJsonSerializer jsonSerializer)
        : base(view)
    {
        _user = user;
        _mediator = mediator;
        _descriptionGenerator = descriptionGenerator;
        _richTextFactory = richTextFactory;
        _jsonSerializer = jsonSerializer;

        View.WithCommand(new WorkCodeViewCommand(
            viewReadyAsync: ViewReadyAsync,
            workCodeStandardChangedAsync: standard => _mediator.Send(new LoadStandard(standard)),
            saveWorkCodeStandardAsync: standard => _mediator.Send(new Save(standard)),
            saveWorkCodeAsync: workCode => _mediator.Send(new Save(workCode)),
            getNextCustomRevisionAsync: () => _mediator.Send(new GetNextCustomRevision()),
            deleteWorkCodeStandardAsync: standard => _mediator.Send(new DeleteCustomStandard(standard.Id)),
            updateChildrenPathAsync: (workCode, previousPath) => _mediator.Send(new UpdateDescendantsPath(workCode, previousPath)),
            deleteWorkCodeAsync: DeleteWorkCodeAsync,
            getDocumentStreamAsync: documentId => _mediator.Send(new GetWorkCodeDocumentStream(documentId)),
            getBudgetDescriptionAsync: GetBudgetDescriptionAsync,
            loadWorkCodeAsync: workCode => _mediator.Send(new LoadWorkCode(workCode)),
            fillMissingDescriptionsAsync: workCodes => _mediator.Send(new LoadWorkCodeDescriptions(workCodes)),
            generateDescription: template => _descriptionGenerator.GenerateDescription(template).Rtf,
            getDescriptionEditor: () => new DescriptionEditor(_richTextFactory, _jsonSerializer)));

        // The view picks the AMA standard for the Nordic market when it shows a budget's code.
        View.Market = product.Market;
    }

    private async Task ViewReadyAsync()
    {
        View.Standards = await _mediator.Send(new GetUserStandards(_user.Id));
    }

    private async Task<bool> DeleteWorkCodeAsync(List<WorkCode> workCodes)
    {
        // Only codes of custom standards are deleted; the view keeps its lists unless all of them
        // went.
        var deleted = await _mediator.Send(new DeleteCustomWorkCodes(workCodes.Select(c => c.Id).ToArray()));
        return deleted == workCodes.Count;
    }

    private async Task<DescriptionTemplate> GetBudgetDescriptionAsync(Budget budget, WorkCode workCode)
    {
        // The view passes a budget only for the code it was asked to show; any other selected code
        // is described from the work code alone.
        if (budget is null)
            return new DescriptionTemplate(_jsonSerializer, null, workCode);

        var result = await _mediator.Send(new GetBudgetDescription(budget, workCode));
        return new DescriptionTemplate(_jsonSerializer, result.Budget, result.WorkCode);
    }
}
