/*
 * Gives the price-request view its command by passing the presenter's private methods as delegates
 * into PriceRequestViewCommand and handing that to the view, so every view request calls back into
 * this class. Lookups go out as MediatR requests keyed by the project id or the tender id. Email
 * composition goes through IEmailComposer, and the project is loaded fresh for each email. The
 * subcontractor list, tender, user and customer list are fixed at construction and shared by all
 * callbacks.
 */
using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Standard.Query;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using static Misazo.MeldeVan.Infrastructure.Services.EmailComposer;

namespace Misazo.MeldeVan.Budgeting.Views.PriceRequest;

public class PriceRequestPresenter : Presenter<IPriceRequestView>
{
    private readonly List<Misazo.MeldeVan.Domain.Entities.Subcontractor> _subcontractors;

    private readonly Tender _tender;

    private readonly IUser _user;

    private readonly Guid _projectId;

    private readonly IEmailComposer _emailComposer;

    private readonly IMediator _mediator;

    private readonly ICustomerList _customerList;

    public PriceRequestPresenter(Guid projectId, List<Misazo.MeldeVan.Domain.Entities.Subcontractor> subcontractors, Tender tender, IPriceRequestView view, IUser user, IEmailComposer emailComposer, IMediator mediator, ICustomerList customerList)
        : base(view)
    {
        _projectId = projectId;
        _emailComposer = emailComposer;
        _mediator = mediator;
        _subcontractors = subcontractors;
        _tender = tender;
        _user = user;
        _customerList = customerList;
        // All fields are assigned above this line, so a call the view makes through the command
        // while WithCommand runs already finds them set. The subcontractor lambda returns the
        // field's current list on each call instead of a snapshot.
        base.View.WithCommand(new PriceRequestViewCommand(GetPriceRequestEmailAsync, GetOrderEmailAsync, HasCompanyNameAsync, () => _subcontractors, GetSubcontractorNames, GetContactEmailsAsync, GetTenderDocumentsAsync, GetProjectTypeAsync, DisableXmlExportAsync));
    }

    /// <summary>
    /// The result has three outcomes. A resource tender gives true. A non-resource tender with an
    /// AdditionId gives false. A non-resource tender without one gives null.
    /// </summary>
    private async Task<bool?> DisableXmlExportAsync()
    {
        bool flag = await _mediator.Send(new IsResourceTender(_tender.Id));
        if (flag || _tender.AdditionId.HasValue)
        {
            return flag;
        }

        return null;
    }

    private Task<ProjectType> GetProjectTypeAsync()
    {
        return _mediator.Send(new GetProjectType(_projectId, _tender.AdditionId));
    }

    private Task<Dictionary<Guid, string>> GetTenderDocumentsAsync(bool sendOrderMode)
    {
        return _mediator.Send(new GetTenderDocumentDictionary(_tender.Id, sendOrderMode));
    }

    private Task<ContactEmails> GetContactEmailsAsync()
    {
        return _mediator.Send(new GetContactEmails(_tender.Id));
    }

    private List<ListItemExt> GetSubcontractorNames()
    {
        return (from s in _subcontractors
            let customer = _customerList.BindingList.FirstOrDefault((Customer w) => (Guid?)w.Id == s.CustomerId)
            let text = customer?.Email ?? _customerList.PersonBindingList.FirstOrDefault((CustomerContactPerson w) => (Guid?)w.Id == s.CustomerContactPersonId)?.Email
            select new ListItemExt
            {
                Text = customer?.Name + " - " + text,
                Value = s.Id,
                IsActive = !string.IsNullOrWhiteSpace(text)
            }).ToList();
    }

    /// <summary>
    /// The project is fetched while the request object is being built, before the composer is
    /// called. Every format flag and sort option the view supplies is passed through unchanged.
    /// </summary>
    private async Task<ComposePriceRequestEmailResult> GetPriceRequestEmailAsync(Misazo.MeldeVan.Domain.Entities.Subcontractor subcontractor, bool xml, bool xlsx, bool pdf, Guid[] docKeys, List<string> replyTo, ProjectType projectType, bool useCurrentSorting, KeyValuePair<string, bool>[] sorting, Ns3459Version ns3459Version)
    {
        return await _emailComposer.ComposePriceRequestEmailAsync(new ComposePriceRequestEmailRequest
        {
            Pdf = pdf,
            Xlsx = xlsx,
            Xml = xml,
            DocumentKeys = docKeys,
            Project = await GetProjectAsync(),
            ProjectType = projectType,
            ReplyTo = replyTo,
            SortInfo = sorting,
            Subcontractor = subcontractor,
            Tender = _tender,
            UseCurrentSorting = useCurrentSorting,
            UserId = _user.Id,
            Ns3459Version = ns3459Version
        });
    }

    /// <summary>
    /// Order emails always go to the first subcontractor held by the presenter, or null when the
    /// list is empty. They take no format flags or NS 3459 version.
    /// </summary>
    private async Task<string> GetOrderEmailAsync(Guid[] docKeys, List<string> replyTo, bool useCurrentSorting, KeyValuePair<string, bool>[] sorting)
    {
        return await _emailComposer.ComposeOrderEmailAsync(new ComposeOrderEmailRequest
        {
            DocumentKeys = docKeys,
            Project = await GetProjectAsync(),
            ReplyTo = replyTo,
            SortInfo = sorting,
            Subcontractor = _subcontractors.FirstOrDefault(),
            Tender = _tender,
            UseCurrentSorting = useCurrentSorting
        });
    }

    private Task<bool> HasCompanyNameAsync()
    {
        return _mediator.Send(new IsCompanyNameSpecified());
    }

    /// <summary>
    /// Sends a new query on every call, so each composed email reflects the project as currently
    /// stored.
    /// </summary>
    private Task<Project> GetProjectAsync()
    {
        return _mediator.Send(new GetProjectById(_projectId));
    }
}
