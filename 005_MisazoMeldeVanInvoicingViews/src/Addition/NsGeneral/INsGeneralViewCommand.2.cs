/*
 * Gives every operation of the general addition view's command contract a default body, so an
 * implementation only has to supply the operations it needs. The asynchronous operations finish at
 * once without doing any work, the queries answer false, and the message prefix is empty.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral
{
    public partial interface INsGeneralViewCommand: ICommand
    {
        Task AdditionChangedAsync(Domain.Entities.Addition? addition)
        {
            return Task.CompletedTask;
        }

        Task SaveTextAsync(Text text)
        {
            return Task.CompletedTask;
        }

        Task SaveAdditionNsAsync()
        {
            return Task.CompletedTask;
        }

        bool UseAdditionGroups()
        {
            return false;
        }
        
        Task SaveAdditionGroupAsync(AdditionGroup additionGroup)
        {
            return Task.CompletedTask;
        }

        Task DeleteAdditionGroupAsync(AdditionGroup additionGroup)
        {
            return Task.CompletedTask;
        }
        
        /// <summary>
        /// With this default, every group name reads as unused, so no name clash is ever reported.
        /// </summary>
        Task<bool> IsGroupNameInUseAsync(string name)
        {
            return Task.FromResult(false);
        }
        
        Task<bool> IsGroupInUseAsync(AdditionGroup additionGroup, Domain.Entities.Addition addition)
        {
            return Task.FromResult(false);
        }
        
        string GetMessagePrefix()
        {
            return string.Empty;
        }
    }
}
