using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Infrastructure.Connected.Models;

namespace Misazo.MeldeVan.Infrastructure.Connected;

/// <summary>
/// Builds the models that are uploaded to Gemini Connected from the project's data.
/// </summary>
public interface ISyncModelBuilder
{
    Task<ProjectSyncModel> GetProjectSyncModelAsync(ConnectedProjectScope projectScope, CancellationToken ct = default);

    Task<ContractSyncModel> GetContractSyncModelAsync(ConnectedProjectScope projectScope, bool cache = true, CancellationToken ct = default);

    Task<List<PostSyncModel>> GetPostSyncModelsAsync(ConnectedProjectScope projectScope, CancellationToken ct = default);
}
