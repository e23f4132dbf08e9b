/*
 * Answers GetProjectContractTypes with the contract types that a project's additions use, each
 * keyed to the text from GetName. If the project yields none, it falls back to a wider list of
 * contract types.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Application.Addition.Query;

public class GetProjectContractTypesHandler
    : IRequestHandler<GetProjectContractTypes, Dictionary<ContractType, string>>
{
    private readonly IApplicationDbContext _db;

    public GetProjectContractTypesHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<Dictionary<ContractType, string>> Handle(GetProjectContractTypes request,
        CancellationToken cancel)
    {
        // The specs are fetched first and mapped in memory after ToArrayAsync. Unmatched specs
        // become None and are dropped, and Distinct keeps one entry per type. For example, three
        // Regular additions and one Metering addition give {Regular, OverMetering}.
        var ct = (await _db.Addition
                .Where(c => c.ProjectId == request.ProjectId)
                .Select(c => c.AdditionSpec)
                .ToArrayAsync(cancel).ConfigureAwait(false))
            .Select(c => c switch
            {
                AdditionSpec.Regular => ContractType.Regular,
                AdditionSpec.ContractGroup => ContractType.ContractGroup,
                AdditionSpec.Subcontract => ContractType.Subcontract,
                AdditionSpec.IncomingInvoice => ContractType.IncomingInvoice,
                AdditionSpec.Metering => ContractType.OverMetering,
                AdditionSpec.ProductionPlanPrognosis => ContractType.ProductionPlanPrognosis,
                _ => ContractType.None
            })
            .Where(c => c != ContractType.None)
            .Distinct()
            .ToDictionary(p => p, p => p.GetName());

        // When nothing maps, whether because there are no additions or only unmapped specs, the
        // items from ToListItem minus ProjectContract are returned instead, keyed by their cast
        // Value.
        return ct.Any()
            ? ct
            : EnumExtensions
                .ToListItem(ContractType.None, true)
                .Where(c => (ContractType)c.Value != ContractType.ProjectContract)
                .ToDictionary(p => (ContractType)p.Value, p => p.Text);
    }
}
