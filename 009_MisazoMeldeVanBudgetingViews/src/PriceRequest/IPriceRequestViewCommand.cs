/*
 * Declares the contract a price-request view calls to compose price-request and order emails and
 * to load subcontractors, contact emails, tender documents, project type and the XML-export
 * setting. Every member has a default body that returns an empty or neutral value, so an
 * implementation that provides only some members still answers the rest without throwing.
 */
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using static Misazo.MeldeVan.Infrastructure.Services.EmailComposer;

namespace Misazo.MeldeVan.Budgeting.Views.PriceRequest;

[DelegatingContractImplementation]
public interface IPriceRequestViewCommand : ICommand
{
    public Task<ComposePriceRequestEmailResult> GetPriceRequestEmailAsync(Misazo.MeldeVan.Domain.Entities.Subcontractor subcontractor, bool xml, bool xlsx, bool pdf, Guid[] documentIds, List<string> replyTo, ProjectType projectType, bool useCurrentSorting, KeyValuePair<string, bool>[] sorting, Ns3459Version ns3459Version)
    {
        return Task.FromResult(new ComposePriceRequestEmailResult());
    }

    public Task<string> GetOrderEmailAsync(Guid[] documentIds, List<string> replyTo, bool useCurrentSorting, KeyValuePair<string, bool>[] sorting)
    {
        return Task.FromResult(string.Empty);
    }

    public Task<bool> HasCompanyNameAsync()
    {
        return Task.FromResult(result: false);
    }

    public List<Misazo.MeldeVan.Domain.Entities.Subcontractor> GetSubcontractors()
    {
        return new List<Misazo.MeldeVan.Domain.Entities.Subcontractor>();
    }

    public List<ListItemExt> GetSubcontractorNames()
    {
        return new List<ListItemExt>();
    }

    public Task<ContactEmails> GetContactEmailsAsync()
    {
        return Task.FromResult(new ContactEmails());
    }

    public Task<Dictionary<Guid, string>> GetTenderDocumentsAsync(bool sendOrderMode)
    {
        return Task.FromResult(new Dictionary<Guid, string>());
    }

    /// <summary>
    /// The default reports the project type as Unknown rather than reading any project.
    /// </summary>
    public Task<ProjectType> GetProjectTypeAsync()
    {
        return Task.FromResult(ProjectType.Unknown);
    }

    /// <summary>
    /// The default returns false, a definite answer, whereas the presenter's version can also
    /// return null when the tender is neither a resource tender nor an addition.
    /// </summary>
    public Task<bool?> DisableXmlExportAsync()
    {
        return Task.FromResult<bool?>(false);
    }
}
