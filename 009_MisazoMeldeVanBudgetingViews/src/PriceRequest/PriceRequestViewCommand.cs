/*
 * Lets a caller replace any of the price-request view operations while keeping the defaults for
 * the rest. The constructor takes one optional delegate per interface member. For each one left
 * null, it binds the matching member of a private nested instance instead. Every public method
 * then forwards its arguments to the stored delegate. The choice is fixed at construction, so
 * later calls never re-check which implementation applies.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using static Misazo.MeldeVan.Infrastructure.Services.EmailComposer;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Application.Tender.Query;

#nullable enable

namespace Misazo.MeldeVan.Budgeting.Views.PriceRequest;

using Subcontractor = Misazo.MeldeVan.Domain.Entities.Subcontractor;

/// <summary>
/// Wraps partial operations that need to be implemented at application level.
/// </summary>
public class PriceRequestViewCommand : IPriceRequestViewCommand
{
    /// <summary>
    /// One delegate per interface member. Its type parameters mirror the member's parameters in
    /// order, with the return type last, so the forwarding method can pass its arguments straight
    /// through.
    /// </summary>
    private readonly Func<Subcontractor, bool, bool, bool, Guid[], List<string>, ProjectType, bool, KeyValuePair<string, bool>[], Ns3459Version, Task<ComposePriceRequestEmailResult>> _getPriceRequestEmailAsync;
    private readonly Func<Guid[], List<string>, bool, KeyValuePair<string, bool>[], Task<string>> _getOrderEmailAsync;
    private readonly Func<Task<bool>> _hasCompanyNameAsync;
    private readonly Func<List<Subcontractor>> _getSubcontractors;
    private readonly Func<List<ListItemExt>> _getSubcontractorNames;
    private readonly Func<Task<ContactEmails>> _getContactEmailsAsync;
    private readonly Func<bool, Task<Dictionary<Guid, string>>> _getTenderDocumentsAsync;
    private readonly Func<Task<ProjectType>> _getProjectTypeAsync;
    private readonly Func<Task<bool?>> _disableXmlExportAsync;
    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// fallbacks below bind to it. Because the field is typed as the interface, its method groups
    /// resolve to the interface's members.
    /// </summary>
    private readonly IPriceRequestViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Creates the command with optional replacements for each operation.
    /// </summary>
    /// <param name="getPriceRequestEmailAsync">Default: Invokes <see cref="IPriceRequestViewCommand.GetPriceRequestEmailAsync(Subcontractor, bool, bool, bool, Guid[], List{string}, ProjectType, bool, KeyValuePair{string, bool}[], Ns3459Version)"/></param>
    /// <param name="getOrderEmailAsync">Default: Invokes <see cref="IPriceRequestViewCommand.GetOrderEmailAsync(Guid[], List{string}, bool, KeyValuePair{string, bool}[])"/></param>
    /// <param name="hasCompanyNameAsync">Default: Invokes <see cref="IPriceRequestViewCommand.HasCompanyNameAsync()"/></param>
    /// <param name="getSubcontractors">Default: Invokes <see cref="IPriceRequestViewCommand.GetSubcontractors()"/></param>
    /// <param name="getSubcontractorNames">Default: Invokes <see cref="IPriceRequestViewCommand.GetSubcontractorNames()"/></param>
    /// <param name="getContactEmailsAsync">Default: Invokes <see cref="IPriceRequestViewCommand.GetContactEmailsAsync()"/></param>
    /// <param name="getTenderDocumentsAsync">Default: Invokes <see cref="IPriceRequestViewCommand.GetTenderDocumentsAsync(bool)"/></param>
    /// <param name="getProjectTypeAsync">Default: Invokes <see cref="IPriceRequestViewCommand.GetProjectTypeAsync()"/></param>
    /// <param name="disableXmlExportAsync">Default: Invokes <see cref="IPriceRequestViewCommand.DisableXmlExportAsync()"/></param>
    public PriceRequestViewCommand(
        Func<Subcontractor, bool, bool, bool, Guid[], List<string>, ProjectType, bool, KeyValuePair<string, bool>[], Ns3459Version, Task<ComposePriceRequestEmailResult>>? getPriceRequestEmailAsync = null,
        Func<Guid[], List<string>, bool, KeyValuePair<string, bool>[], Task<string>>? getOrderEmailAsync = null,
        Func<Task<bool>>? hasCompanyNameAsync = null,
        Func<List<Subcontractor>>? getSubcontractors = null,
        Func<List<ListItemExt>>? getSubcontractorNames = null,
        Func<Task<ContactEmails>>? getContactEmailsAsync = null,
        Func<bool, Task<Dictionary<Guid, string>>>? getTenderDocumentsAsync = null,
        Func<Task<ProjectType>>? getProjectTypeAsync = null,
        Func<Task<bool?>>? disableXmlExportAsync = null
        )
    {
        // Each `??` keeps a supplied delegate and otherwise binds to the matching member of _impl.
        // For example, passing only hasCompanyNameAsync replaces that one operation while the
        // other eight still go to _impl.
        _getPriceRequestEmailAsync = getPriceRequestEmailAsync ?? _impl.GetPriceRequestEmailAsync;
        _getOrderEmailAsync = getOrderEmailAsync ?? _impl.GetOrderEmailAsync;
        _hasCompanyNameAsync = hasCompanyNameAsync ?? _impl.HasCompanyNameAsync;
        _getSubcontractors = getSubcontractors ?? _impl.GetSubcontractors;
        _getSubcontractorNames = getSubcontractorNames ?? _impl.GetSubcontractorNames;
        _getContactEmailsAsync = getContactEmailsAsync ?? _impl.GetContactEmailsAsync;
        _getTenderDocumentsAsync = getTenderDocumentsAsync ?? _impl.GetTenderDocumentsAsync;
        _getProjectTypeAsync = getProjectTypeAsync ?? _impl.GetProjectTypeAsync;
        _disableXmlExportAsync = disableXmlExportAsync ?? _impl.DisableXmlExportAsync;
    }

    /// <summary>
    /// Forwards the ten arguments in declaration order and returns the delegate's task as is,
    /// without awaiting it, so any fault surfaces to the caller's await.
    /// </summary>
    public Task<ComposePriceRequestEmailResult> GetPriceRequestEmailAsync(
        Subcontractor subcontractor,
        bool xml,
        bool xlsx,
        bool pdf,
        Guid[] documentIds,
        List<string> replyTo,
        ProjectType projectType,
        bool useCurrentSorting,
        KeyValuePair<string, bool>[] sorting,
        Ns3459Version ns3459Version
        ) => _getPriceRequestEmailAsync(
            subcontractor, xml, xlsx, pdf,
            documentIds, replyTo, projectType,
            useCurrentSorting, sorting, ns3459Version
            );

    /// <summary>
    /// Same pass-through as above for the four order-email arguments.
    /// </summary>
    public Task<string> GetOrderEmailAsync(
        Guid[] documentIds,
        List<string> replyTo,
        bool useCurrentSorting,
        KeyValuePair<string, bool>[] sorting
        ) => _getOrderEmailAsync(
            documentIds, replyTo, useCurrentSorting, sorting
            );

    /// <summary>
    /// Each call invokes the delegate again; nothing is cached, so the answer reflects state at the
    /// time of the call.
    /// </summary>
    public Task<bool> HasCompanyNameAsync() => _hasCompanyNameAsync();

    /// <summary>
    /// Synchronous and uncached: the delegate runs on every call, so each call may return a
    /// different list instance.
    /// </summary>
    public List<Subcontractor> GetSubcontractors() => _getSubcontractors();

    public List<ListItemExt> GetSubcontractorNames() => _getSubcontractorNames();

    public Task<ContactEmails> GetContactEmailsAsync() => _getContactEmailsAsync();

    /// <summary>
    /// The mode flag goes to the delegate unchanged; any difference between order and price-request
    /// documents is decided there.
    /// </summary>
    public Task<Dictionary<Guid, string>> GetTenderDocumentsAsync(bool sendOrderMode) => _getTenderDocumentsAsync(sendOrderMode);

    public Task<ProjectType> GetProjectTypeAsync() => _getProjectTypeAsync();

    /// <summary>
    /// The nullable result is passed through as is, so callers must handle null as well as true and
    /// false.
    /// </summary>
    public Task<bool?> DisableXmlExportAsync() => _disableXmlExportAsync();

    /// <summary>
    /// Declares no members, so this non-abstract class compiles only if every member of
    /// IPriceRequestViewCommand has a default body in the interface. Those default bodies are what
    /// the fallbacks call.
    /// </summary>
    private class DefaultImplementation : IPriceRequestViewCommand;
}
