/*
 * Binds a connected-service post to the project sync record as a SyncModel, adding nothing beyond
 * the base class's change tracking.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Connected.Projects.Models;
using Misazo.MeldeVan.Json;
using Post = Misazo.MeldeVan.Connected.Projects.Models.Post;

namespace Misazo.MeldeVan.Infrastructure.Connected.Models;

public class PostSyncModel : SyncModel<Post, ProjectSyncInfo>
{
    public PostSyncModel(Post model, ProjectSyncInfo syncInfo, IJsonSerializer jsonSerializer)
        : base(model, syncInfo, jsonSerializer)
    {
    }
}
