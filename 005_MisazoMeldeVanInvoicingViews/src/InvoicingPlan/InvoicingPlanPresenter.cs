/*
 * Connects an invoicing plan view to application requests for one project. The presenter keeps the
 * project id and gives the view an InvoicingPlanViewCommand built from its own delegates. Each
 * view action then becomes a MediatR request scoped to that id, or a call to the print or user
 * service. The interface's default bodies return empty objects or do nothing, so an implementation
 * that leaves out a member still returns harmless values. The view gets the command in the
 * constructor, so it is in place before any load or save call.
 */
using MediatR;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Reports;
using ICommand = Misazo.MeldeVan.CompositeUI.Presentation.ICommand;

namespace Misazo.MeldeVan.Invoicing.Views.InvoicingPlan;

[DelegatingContractImplementation]
public interface IInvoicingPlanViewCommand : ICommand
{
    Task<Domain.Entities.Project> GetProjectAsync() 
        => Task.FromResult<Domain.Entities.Project>(new Domain.Entities.Project());

    /// <summary>
    /// The default returns a calculator built with four zero arguments rather than null, so callers
    /// always receive an object.
    /// </summary>
    Task<InvoicingPlanCalculator> GetInvoicingPlanCalculatorAsync() 
        => Task.FromResult<InvoicingPlanCalculator>(new InvoicingPlanCalculator(0, 0, 0, 0));

    Task<List<Domain.Entities.InvoicingPlan>> GetInvoicingPlansAsync() 
        => Task.FromResult<List<Domain.Entities.InvoicingPlan>>([]);

    /// <summary>
    /// The default body does nothing, so printing is silently skipped unless an implementation
    /// supplies it.
    /// </summary>
    void Print(List<Domain.Entities.InvoicingPlan> invoicingPlans, Domain.Entities.InvoicingPlan selected, IReadonlyProject project, decimal postPriceSum) { }

    Task<Domain.Entities.InvoicingPlan> AddInvoicingPlanAsync(bool closing) 
        => Task.FromResult<Domain.Entities.InvoicingPlan>(new Domain.Entities.InvoicingPlan());

    Task<List<Domain.Entities.InvoicingPlan>> FillPlanAsync(List<Domain.Entities.InvoicingPlan> plans, DateTime first, int monthCount) 
        => Task.FromResult<List<Domain.Entities.InvoicingPlan>>(new List<Domain.Entities.InvoicingPlan>());

    Task<List<Domain.Entities.InvoicingPlan>> GenerateFromProdPlanAsync() 
        => Task.FromResult<List<Domain.Entities.InvoicingPlan>>(new List<Domain.Entities.InvoicingPlan>());

    Task DeleteInvoicingPlanAsync(Guid invoicingPlanId) 
        => Task.CompletedTask;

    Task SaveInvoicingPlanAsync(Domain.Entities.InvoicingPlan invoicingPlan) 
        => Task.CompletedTask;

    Task SaveProjectAsync(Domain.Entities.Project project) 
        => Task.CompletedTask;

    string GetMessagePrefix()
        => string.Empty;
}

public class InvoicingPlanPresenter : Presenter<IInvoicingPlanView>
{
    /// <summary>
    /// Set once at construction. Every query, add and generate request carries it, while the save
    /// and delete requests do not.
    /// </summary>
    private readonly Guid _projectId;
    private readonly IPrint _print;
    private readonly Application.Common.Interfaces.IUser _user;
    private readonly IMediator _mediator;

    public InvoicingPlanPresenter(Guid projectId, IInvoicingPlanView view, IPrint print, Application.Common.Interfaces.IUser user, IMediator mediator) : base(view)
    {
        _projectId = projectId;
        _print = print;
        _user = user;
        _mediator = mediator;

        // The production-plan generation is given as an inline lambda instead of a private method,
        // but it follows the same pattern of sending one request scoped to _projectId.
        View.WithCommand(new InvoicingPlanViewCommand(
            getProjectAsync: GetProjectAsync,
            getInvoicingPlanCalculatorAsync: GetInvoicingPlanCalculatorAsync,
            getInvoicingPlansAsync: GetInvoicingPlansAsync,
            print: Print,
            addInvoicingPlanAsync: AddInvoicingPlanAsync,
            fillPlanAsync: FillPlanAsync,
            generateFromProdPlanAsync: () => _mediator.Send(new GenerateInvoicingPlanFromProdPlan(_projectId)),
            deleteInvoicingPlanAsync: DeleteInvoicingPlanAsync,
            saveInvoicingPlanAsync: SaveInvoicingPlanAsync,
            saveProjectAsync: SaveProjectAsync,
            getMessagePrefix: GetMessagePrefix));
    }

    private Task<Domain.Entities.Project> GetProjectAsync() =>
        _mediator.Send(new GetProjectById(_projectId));

    private Task<List<Domain.Entities.InvoicingPlan>> GetInvoicingPlansAsync() =>
        _mediator.Send(new GetInvoicingPlans(_projectId));
   
    /// <summary>
    /// Projects and invoicing plans are both saved through the same shared Save command, which is
    /// given the entity itself.
    /// </summary>
    private Task SaveProjectAsync(Domain.Entities.Project project) =>
        _mediator.Send(new Save(project));

    private Task<InvoicingPlanCalculator> GetInvoicingPlanCalculatorAsync() =>
        _mediator.Send(new GetInvoicingPlanCalculator(_projectId));

    private Task<Domain.Entities.InvoicingPlan> AddInvoicingPlanAsync(bool closing) =>
        _mediator.Send(new AddInvoicingPlan(_projectId, closing));

    private Task SaveInvoicingPlanAsync(Domain.Entities.InvoicingPlan plan) =>
        _mediator.Send(new Save(plan));

    /// <summary>
    /// The existing plans, the first date and the month count go into one request together with
    /// _projectId. The list that request returns is handed back to the view unchanged.
    /// </summary>
    private Task<List<Domain.Entities.InvoicingPlan>> FillPlanAsync(List<Domain.Entities.InvoicingPlan> plans, DateTime first, int monthCount) => 
        _mediator.Send(new GenerateInvoicingPlan(plans, _projectId, first, monthCount));

    /// <summary>
    /// The request carries only the plan's own id; _projectId is not part of it.
    /// </summary>
    private Task DeleteInvoicingPlanAsync(Guid id) =>
        _mediator.Send(new DeleteInvoicingPlanById(id));
    
    /// <summary>
    /// Runs synchronously and passes all four arguments unchanged to the print service.
    /// </summary>
    private void Print(List<Domain.Entities.InvoicingPlan> invoicingPlans, Domain.Entities.InvoicingPlan selected, IReadonlyProject project, decimal postPriceSum)
    {
        _print.InvoicingPlan(invoicingPlans, selected, project, postPriceSum);
    }
    
    /// <summary>
    /// The prefix comes from the injected user service on each call rather than being cached.
    /// </summary>
    private string GetMessagePrefix()
	{
		return _user.GetMessagePrefix();
	}
}
