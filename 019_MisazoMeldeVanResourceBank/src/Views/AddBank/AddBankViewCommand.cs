/*
 * Adapts the add-bank view's commands to delegates chosen at construction, so a caller can supply
 * only the behaviors it needs. Each public method forwards its arguments to the matching field and
 * returns that delegate's result unchanged. Any delegate left null is replaced by the same-named
 * member of a private fallback instance.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.ResourceBank.Views.AddBank
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Domain.Entities;

    public class AddBankViewCommand : IAddBankViewCommand
    {
        /// <summary>
        /// Each delegate field is set once in the constructor and is never null afterwards, so the
        /// forwarding methods call it without checks.
        /// </summary>
        private readonly Func<Task> _viewReadyAsync;
        private readonly Func<Domain.Entities.ResourceBank, ResourceGroup, Task> _saveResourceGroupBankRelationAsync;
        private readonly Action<Domain.Entities.ResourceBank> _bankChanged;
        private readonly Func<List<Domain.Entities.ResourceBank>, Task> _deleteResourceBanksAsync;
        private readonly Func<Domain.Entities.ResourceBank, bool> _isDoubleName;
        private readonly Func<Domain.Entities.ResourceBank, Task> _saveResourceBankAsync;

        /// <summary>
        /// Typed as the interface because the empty nested class relies on the interface's default
        /// members, which are callable only through the interface type; the field initializer runs
        /// before the constructor body, so it is ready there.
        /// </summary>
        private readonly IAddBankViewCommand _impl = new DefaultImplementation();

        public AddBankViewCommand(
            Func<Task>? viewReadyAsync = null,
            Func<Domain.Entities.ResourceBank, ResourceGroup, Task>? saveResourceGroupBankRelationAsync = null,
            Action<Domain.Entities.ResourceBank>? bankChanged = null,
            Func<List<Domain.Entities.ResourceBank>, Task>? deleteResourceBanksAsync = null,
            Func<Domain.Entities.ResourceBank, bool>? isDoubleName = null,
            Func<Domain.Entities.ResourceBank, Task>? saveResourceBankAsync = null)
        {
            // A method group on _impl becomes a delegate bound to that instance; for example,
            // passing only isDoubleName leaves the other five routed to the defaults.
            _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
            _saveResourceGroupBankRelationAsync = saveResourceGroupBankRelationAsync ?? _impl.SaveResourceGroupBankRelationAsync;
            _bankChanged = bankChanged ?? _impl.BankChanged;
            _deleteResourceBanksAsync = deleteResourceBanksAsync ?? _impl.DeleteResourceBanksAsync;
            _isDoubleName = isDoubleName ?? _impl.IsDoubleName;
            _saveResourceBankAsync = saveResourceBankAsync ?? _impl.SaveResourceBankAsync;
        }

        public Task ViewReadyAsync()
        {
            return _viewReadyAsync();
        }

        public Task SaveResourceGroupBankRelationAsync(Domain.Entities.ResourceBank resourceBank, ResourceGroup group)
        {
            return _saveResourceGroupBankRelationAsync(resourceBank, group);
        }

        public void BankChanged(Domain.Entities.ResourceBank resourceBank)
        {
            _bankChanged(resourceBank);
        }

        public Task DeleteResourceBanksAsync(List<Domain.Entities.ResourceBank> resourceBanks)
        {
            return _deleteResourceBanksAsync(resourceBanks);
        }

        public bool IsDoubleName(Domain.Entities.ResourceBank resourceBank)
        {
            return _isDoubleName(resourceBank);
        }

        public Task SaveResourceBankAsync(Domain.Entities.ResourceBank resourceBank)
        {
            return _saveResourceBankAsync(resourceBank);
        }

        /// <summary>
        /// Declares no members, so every call reaches the interface's default implementations.
        /// </summary>
        private class DefaultImplementation : IAddBankViewCommand
        {
        }
    }
}
