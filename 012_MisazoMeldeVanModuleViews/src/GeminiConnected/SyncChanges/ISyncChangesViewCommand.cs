using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges.Models;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges
{
    /// <summary>
    /// View contract.
    /// </summary>
    [DelegatingContractImplementation]
    public interface ISyncChangesViewCommand : ICommand
    {
        /// <summary>
        /// Defaults give an inert view: no posts, an empty upload result and no permission until an
        /// implementation overrides them.
        /// </summary>
        Task<List<Post>> GetPostsAsync() => Task.FromResult<List<Post>>([]);

        Task<UploadResult> SubmitChangesAsync(CancellationToken cancellationToken) 
            => Task.FromResult(new UploadResult());

        /// <summary>
        ///     Check if the user has permission to Synchronize posts.
        /// </summary>
        /// <returns></returns>
        Task<bool> PermittedSynchronizeAsync() => Task.FromResult(false);

        /// <summary>
        /// The empty string is the default when no original post content is available.
        /// </summary>
        Task<string> GetOriginalPostAsync(Post post, MeasurementType[] types) => Task.FromResult(string.Empty);

        Task<string> GetGeminiConnectedProjectLinkAsync() => Task.FromResult(string.Empty);

        /// <summary>
        ///     Returns a flag indicating whether the last published post for the project has originated from another
        ///     installation or the current one.
        /// </summary>
        /// <returns>
        ///     Value is <see langword="true" /> if existing master project (based on the local project master project link)
        ///     has <see langword="null" /> <br /><see cref="GroupMasterProject.Timestamp" /> or
        ///     <see cref="GroupMasterProject.InstallationId" />, is has newer value in comparison to local project.
        /// </returns>
        Task<bool> HasNewerInstallationAsync() => Task.FromResult(false);
        
        /// <summary>
        ///     Project is open in InfoPublisher.
        /// </summary>
        /// <returns></returns>
        Task<bool> IsProjectOpenAsync() => Task.FromResult(false);
        
        /// <summary>
        ///     Retrieves the status of a Gemini Connected contract linked to a master project.
        /// </summary>
        /// <returns>Returns the status of the connected contract if linked to a master project; Closed if not linked.</returns>
        Task<GeminiConnectedContractInfo> GetConnectedContractStatusAsync() => Task.FromResult(new GeminiConnectedContractInfo(default, GeminiConnectedProjectStatus.Closed, GeminiConnectedContractStatus.Closed, default));
    }
}
