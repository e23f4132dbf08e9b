/*
 * Supplies the create-project view with its behaviour. The constructor packs presenter methods and
 * factory lambdas into a CreateProjectViewCommand, which it hands to the view, and the view calls
 * back through it. Project data moves through the mediator: GetProjectAsync creates the cached
 * _project or reuses it, and fills a missing offer number. GetPartnerAsync builds on that project,
 * and SaveAsync sends the edited project back. Opening a project and XML import go out as events
 * on the aggregator rather than as direct calls.
 */
using Autofac.Features.AttributeFilters;
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Module.Views.Budgeting.AmaImport;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.CreateProject.Models;

namespace Misazo.MeldeVan.Module.Views.CreateProject;

public class CreateProjectPresenter : Presenter<ICreateProjectView>
{
    private readonly IUser _user;
    private readonly IEventAggregator _events;
    private readonly IMediator _mediator;
    /// <summary>
    /// Kept across calls so the project made on the first request is reused. It stays null until
    /// GetProjectAsync runs, unless a project was passed in.
    /// </summary>
    private Project _project;
    
    public CreateProjectPresenter(
        ICreateProjectView view,
        IUser user,
        CreateCustomerFactory createCustomerFactory,
        AmaImportFactory amaImportFactory,
        [KeyFilter("ModalWindows")] IWorkspace workspace,
        IEventAggregator events,
        IMediator mediator,
        ICustomerList customerList,
        IProduct product,
        Project project = null) : base(view)
    {
        _user = user;
        _events = events;
        _mediator = mediator;
        _project = project;
        
        // The factories and the workspace are captured in lambdas, not fields, so each request for
        // a create-customer or AMA import view builds a new view when it is called.
        View.WithCommand(new CreateProjectViewCommand(
            getProjectAsync: GetProjectAsync, 
            getPartnerAsync: GetPartnerAsync,
            saveAsync: SaveAsync, 
            getCreateCustomerView: () => createCustomerFactory().View, 
            importFromXml: ImportFromXml,
            getMarket: () => product.Market,
            getCustomerList: () => customerList,
            getAmaImportView: projectId => amaImportFactory(projectId, null).View,
            getWorkspace: () => workspace,
            openProject: id => events.Publish(new OpenProjectArgs() { ProjectId = id })));
    }

    private async Task<Project> GetProjectAsync()
    {
        // A new project is created only once. Later calls return the same instance, including any
        // edits the view has made to it.
        if (_project == null)
        {
            _project = await _mediator.Send(new Misazo.MeldeVan.Application.Project.Command.CreateProject(_user.Id));
        }

        // This also runs for projects passed in, so any project lacking an offer number gets the
        // next one before the view reads it.
        if (string.IsNullOrEmpty(_project.OfferNumber))
        {
            _project.OfferNumber = await _mediator.Send(new GetNextOfferNr());
        }
        
        return _project;
    }

    private async Task<Partner> GetPartnerAsync()
    {
        Partner partner = null;
        var project = await GetProjectAsync();
        // A project still in the added state is not looked up for partners. Of the partners
        // returned, only the first is mapped and used.
        if (project.IsAdded() == false)
        {
            var partners = await _mediator.Send(new GetProjectPartners(project.Id));
            partner = partners
                .Select(c => new Partner
                {
                    TenantId = c.TenantId,
                    TenantName = c.TenantName,
                    ContactPerson = c.ContactPerson,
                    Email = c.Email
                })
                .FirstOrDefault();
        }
        
        // Callers never receive null. No partners, or a project still in the added state, yields
        // an empty Partner.
        return partner ?? new Partner();
    }

    private Task SaveAsync(Project project)
    {
        // The null-conditional call leaves a null name null and strips surrounding whitespace from
        // any other name before the save is sent.
        project.Name = project.Name?.Trim();
        return _mediator.Send(new Save(project, true));
    }

    private void ImportFromXml(Project project) =>
        _events.Publish(new ImportFromXmlArgs { Project = project });
}
