/*
 * Contract for the resource-group tree. The presenter sets the groups, the bank, the mode and the
 * permission. It reads back the focused and filtered groups and hides groups whose keys are not in
 * the non-empty list. It reacts to focus changes and GroupsModified, and it reloads groups or asks
 * for a new one through async methods.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceGroup
{
    public interface IResourceGroupView : IViewWithCommand<IResourceGroupViewCommand>
    {
        List<Misazo.MeldeVan.Domain.Entities.ResourceGroup> Groups { get; set; }
        List<Misazo.MeldeVan.Domain.Entities.ResourceGroup> FilteredGroups { get; }
        Misazo.MeldeVan.Domain.Entities.ResourceGroup FocusedGroup { get; }

        event Action<Misazo.MeldeVan.Domain.Entities.ResourceGroup> FocusedGroupChanged;

        /// <summary>
        /// This event returns a value, so with several subscribers a raise yields only the last
        /// handler's answer, and with none it is null and must be checked before invoking.
        /// </summary>
        event Func<Guid, bool> HasActiveChildResource;

        event EventHandler GroupsModified;

        void SetBank(Misazo.MeldeVan.Domain.Entities.ResourceBank bank);

        void SetMode(bool project);

        void FilterEmptyGroups(Guid[] nonEmptyKeys);

        void SetPermission(bool readOnly);

        void Reset();

        void HideFilter();

        Task ReloadGroupsAsync();

        void ShowError(string msg, string title = null);

        /// <summary>
        /// The returned task carries the group the popup produced.
        /// </summary>
        Task<Misazo.MeldeVan.Domain.Entities.ResourceGroup> AddGroupPopupAsync();
    }

    public delegate IPresenter<IResourceGroupView> ResourceGroupFactory();
}
