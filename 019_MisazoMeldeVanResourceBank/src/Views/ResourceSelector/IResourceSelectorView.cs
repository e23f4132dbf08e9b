/*
 * Holds a view layout enum and the contract for a dialog that selects resources. Banks and
 * resources flow in, the chosen resources flow out, and RelationModified reports changes to
 * resource relations.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceSelector
{
	public enum ResourceSelectorLayout
	{
		ResourcePackage,
		Offer,
		RelatedResources,
		/// <summary>
		/// Aliases share values: Normal equals ResourcePackage (0) and TenderBankList equals Offer
		/// (1). A switch cannot hold separate cases for a pair, and ToString on such a value may
		/// print either name.
		/// </summary>
		Normal = ResourcePackage,
		TenderBankList = Offer
	}


	public interface IResourceSelectorView : IViewWithCommand<IResourceSelectorViewCommand>, IDialog
    {
        List<Resource> Resources { get; set; }

        List<Resource> SelectedResources { get; }

        List<Domain.Entities.ResourceBank> ResourceBanks { get; set; }

        ResourceSelectorLayout ViewLayout { get; set; }

        /// <summary>
        /// The selection is passed in as a set of resource keys, so each key counts once.
        /// </summary>
        void SetSelectedResources(HashSet<Guid> resKeys);

        void SetRelatedResources(Resource mainResource, ResourceTree tree);

        Task ReloadGroupsAsync();

        void SetBank(Domain.Entities.ResourceBank bank);


        event EventHandler<RelationModifiedArgs> RelationModified;
    }

    /// <summary>
    /// The layout is required and the project id defaults to null.
    /// </summary>
    public delegate IPresenter<IResourceSelectorView> ResourceSelectorFactory(ResourceSelectorLayout layout, Guid? projectId = null);
}
