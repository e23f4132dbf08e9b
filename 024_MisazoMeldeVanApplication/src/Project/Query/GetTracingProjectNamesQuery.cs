/*
 * Maps Gemini project IDs to display names, with a subproject reporting under its master. All
 * projects are loaded once, each with its first master link, and indexed by ID. Each one then
 * writes its master's name and number under a Gemini key.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Project.Query;

/// <summary>
/// Returns the names of all projects, including master projects.
/// </summary>
/// <returns>A dictionary from Gemini project ID to its name.</returns>
public record GetTracingProjectNames : IRequest<Dictionary<Guid, string>>;

public class GetTracingProjectNamesHandler(IApplicationDbContext db) : IRequestHandler<GetTracingProjectNames, Dictionary<Guid, string>>
{
    private readonly IApplicationDbContext _db = db;

    public async Task<Dictionary<Guid, string>> Handle(GetTracingProjectNames request, CancellationToken cancel)
    {
        var projectList = await _db.Project.AsNoTracking()
            .Select(p => new
            {
                p.Id, p.Name, p.Number, p.GeminiConnectedProjectId,
                Master = p.LinkedProjectSubproject
                    .Select(lp => new { lp.MasterProjectId, lp.MasterProject.GeminiConnectedProjectId })
                    .FirstOrDefault(),
            })
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        var projects = projectList.ToDictionary(c => c.Id);

        var dict = new Dictionary<Guid, string>();
        foreach (var p in projectList)
        {
            // A project with no master link stands as its own master.
            var masterId = p.Master?.MasterProjectId ?? p.Id;
            if (projects.TryGetValue(masterId, out var project))
            {
                // The key falls back from the master's Gemini ID to the project's own Gemini ID,
                // then to its database ID; subprojects of a master that has a Gemini ID all write
                // the same key with the same name.
                var geminiId = p.Master?.GeminiConnectedProjectId
                    ?? p.GeminiConnectedProjectId ?? p.Id;
                // Trim drops the trailing space when Number is empty or null, e.g. Name "Alpha"
                // with Number "" gives "Alpha".
                var name = $"{project.Name} {project.Number}".Trim();
                dict[geminiId] = name;
            }
        }
        return dict;
    }
}
