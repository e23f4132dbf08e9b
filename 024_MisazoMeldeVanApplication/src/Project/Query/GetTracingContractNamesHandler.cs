/*
 * Builds one lookup from Gemini contract ID to name by querying projects and additions that carry
 * a connected contract ID, each table on its own, then merging both results in memory.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;

/// <summary>
/// Returns the names of all contracts, taken from projects and additions.
/// </summary>
/// <returns>A dictionary from each contract ID to its name.</returns>
public class GetTracingContractNamesHandler(IApplicationDbContext db)
    : IRequestHandler<GetTracingContractNames, Dictionary<Guid, string>>
{
    private readonly IApplicationDbContext _db = db;

    public async Task<Dictionary<Guid, string>> Handle(GetTracingContractNames request, CancellationToken cancel)
    {
        // Rows without a connected contract ID are filtered out, so the cast below never sees
        // null; ToDictionaryAsync throws if two projects share one contract ID.
        var contracts = await _db.Project.Where(c => c.GeminiConnectedContractId.HasValue)
            .Select(c => new { ContractId = (Guid)c.GeminiConnectedContractId!, c.Name })
            .ToDictionaryAsync(c => c.ContractId, c => c.Name, cancel)
            .ConfigureAwait(false);
        var additions = await _db.Addition.Where(c => c.GeminiConnectedContractId.HasValue)
            .Select(c => new { ContractId = (Guid)c.GeminiConnectedContractId!, c.Name })
            .ToDictionaryAsync(c => c.ContractId, c => c.Name, cancel)
            .ConfigureAwait(false);

        // An ID found in both tables makes ToDictionary throw rather than pick one name.
        return contracts.Concat(additions)
            .ToDictionary(c => c.Key, c => c.Value);
    }
}
