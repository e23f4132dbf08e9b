/*
 * Builds a map from fixed statistic names to counts, each turned into a string. The five count
 * queries run one after another in the order the initializer lists them.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Application.User.Query;

public class GetUsageStatisticsHandler : IRequestHandler<GetUsageStatistics, Dictionary<string, string>>
{
    private readonly IApplicationDbContext db;
    private readonly IUser user;

    public GetUsageStatisticsHandler(IApplicationDbContext db, IUser user)
    {
        this.db = db;
        this.user = user;
    }

    public async Task<Dictionary<string, string>> Handle(GetUsageStatistics request, CancellationToken cancel)
    {
        // These constants are the keys callers read from the result, so renaming one changes the
        // output contract.
        const string projects = "Projects";
        const string smartDoc = "SmartDokProjects";
        const string gemini = "GeminiConnectedActiveProjects";
        const string ns3420 = "ActivatedNs3420Licenses";
        const string users = "ActiveUsers";

        // The three project counts cover every project with no tenant filter, while both user
        // counts are limited to the caller's TenantId. The Gemini count casts both sides to int,
        // so it matches on the enum's numeric value. Each result is formatted with ToString, so an
        // empty set gives "0".
        return new Dictionary<string, string>
        {
            { projects, (await db.Project.CountAsync(cancel)).ToString() },
            { smartDoc, (await db.Project.CountAsync(c => c.SmartDokProjectId != null, cancel)).ToString() },
            {
                gemini,
                (await db.Project.CountAsync(c => (int)c.GeminiConnectedProjectStatus == (int)Domain.Enums.GeminiConnectedProjectStatus.Active, cancel)).ToString()
            },
            {
                ns3420,
                (await db.User.CountAsync(c => c.TenantId == user.TenantId && c.IsWorkCodePermitted, cancel)).ToString()
            },
            {
                users,
                (await db.User.CountAsync(c => c.IsActive && c.TenantId == user.TenantId, cancel)).ToString()
            }
        };
    }
}
