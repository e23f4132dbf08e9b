/*
 * Adapts a set of delegates to the general addition view's command contract. The constructor
 * stores one delegate for each operation, and each public method calls its stored delegate with
 * the same arguments. A delegate that is left out falls back to the contract's default body,
 * reached through an empty nested class, so a caller can wire up only some of the operations. The
 * presenter builds one of these from its own private methods and supplies all nine.
 */
namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral
{
    public class NsGeneralViewCommand : global::Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral.INsGeneralViewCommand
    {
        /// <summary>
        /// Holds one delegate per contract operation. The constructor sets each of them once, and
        /// none is null afterwards because each one falls back to the default body.
        /// </summary>
        private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.Addition, global::System.Threading.Tasks.Task> _additionChangedAsync;
        private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.Text, global::System.Threading.Tasks.Task> _saveTextAsync;
        private readonly global::System.Func<global::System.Threading.Tasks.Task> _saveAdditionNsAsync;
        private readonly global::System.Func<bool> _useAdditionGroups;
        private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, global::System.Threading.Tasks.Task> _saveAdditionGroupAsync;
        private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, global::System.Threading.Tasks.Task> _deleteAdditionGroupAsync;
        private readonly global::System.Func<string, global::System.Threading.Tasks.Task<bool>> _isGroupNameInUseAsync;
        private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, global::Misazo.MeldeVan.Domain.Entities.Addition, global::System.Threading.Tasks.Task<bool>> _isGroupInUseAsync;
        private readonly global::System.Func<string> _getMessagePrefix;
        /// <summary>
        /// Every parameter is optional and defaults to null, which selects the fallback. For
        /// example, new NsGeneralViewCommand(useAdditionGroups: () =&gt; true) answers true from
        /// UseAdditionGroups, while every other method runs its default and IsGroupNameInUseAsync
        /// still yields false.
        /// </summary>
        public NsGeneralViewCommand(global::System.Func<global::Misazo.MeldeVan.Domain.Entities.Addition, global::System.Threading.Tasks.Task> additionChangedAsync = default, global::System.Func<global::Misazo.MeldeVan.Domain.Entities.Text, global::System.Threading.Tasks.Task> saveTextAsync = default, global::System.Func<global::System.Threading.Tasks.Task> saveAdditionNsAsync = default, global::System.Func<bool> useAdditionGroups = default, global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, global::System.Threading.Tasks.Task> saveAdditionGroupAsync = default, global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, global::System.Threading.Tasks.Task> deleteAdditionGroupAsync = default, global::System.Func<string, global::System.Threading.Tasks.Task<bool>> isGroupNameInUseAsync = default, global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, global::Misazo.MeldeVan.Domain.Entities.Addition, global::System.Threading.Tasks.Task<bool>> isGroupInUseAsync = default, global::System.Func<string> getMessagePrefix = default)
        {
            // The null-coalescing fallback binds a delegate to the interface method on _impl, so
            // the contract's default body runs when the caller passed nothing.
            this._additionChangedAsync = additionChangedAsync ?? _impl.AdditionChangedAsync;
            this._saveTextAsync = saveTextAsync ?? _impl.SaveTextAsync;
            this._saveAdditionNsAsync = saveAdditionNsAsync ?? _impl.SaveAdditionNsAsync;
            this._useAdditionGroups = useAdditionGroups ?? _impl.UseAdditionGroups;
            this._saveAdditionGroupAsync = saveAdditionGroupAsync ?? _impl.SaveAdditionGroupAsync;
            this._deleteAdditionGroupAsync = deleteAdditionGroupAsync ?? _impl.DeleteAdditionGroupAsync;
            this._isGroupNameInUseAsync = isGroupNameInUseAsync ?? _impl.IsGroupNameInUseAsync;
            this._isGroupInUseAsync = isGroupInUseAsync ?? _impl.IsGroupInUseAsync;
            this._getMessagePrefix = getMessagePrefix ?? _impl.GetMessagePrefix;
        }
        /// <summary>
        /// Field initializers run before the constructor body, so _impl already exists when the
        /// fallbacks read it. The field is typed as the interface because default interface members
        /// can only be called through a reference of the interface type.
        /// </summary>
        private readonly global::Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral.INsGeneralViewCommand _impl = new global::Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral.NsGeneralViewCommand.DefaultImplementation();
        /// <summary>
        /// Each forwarding member passes its arguments through unchanged and returns whatever the
        /// stored delegate returns, including its task.
        /// </summary>
        public global::System.Threading.Tasks.Task AdditionChangedAsync(global::Misazo.MeldeVan.Domain.Entities.Addition addition) => _additionChangedAsync.Invoke(addition);
        public global::System.Threading.Tasks.Task SaveTextAsync(global::Misazo.MeldeVan.Domain.Entities.Text text) => _saveTextAsync.Invoke(text);
        public global::System.Threading.Tasks.Task SaveAdditionNsAsync() => _saveAdditionNsAsync.Invoke();
        public bool UseAdditionGroups() => _useAdditionGroups.Invoke();
        public global::System.Threading.Tasks.Task SaveAdditionGroupAsync(global::Misazo.MeldeVan.Domain.Entities.AdditionGroup additionGroup) => _saveAdditionGroupAsync.Invoke(additionGroup);
        public global::System.Threading.Tasks.Task DeleteAdditionGroupAsync(global::Misazo.MeldeVan.Domain.Entities.AdditionGroup additionGroup) => _deleteAdditionGroupAsync.Invoke(additionGroup);
        public global::System.Threading.Tasks.Task<bool> IsGroupNameInUseAsync(string name) => _isGroupNameInUseAsync.Invoke(name);
        public global::System.Threading.Tasks.Task<bool> IsGroupInUseAsync(global::Misazo.MeldeVan.Domain.Entities.AdditionGroup additionGroup, global::Misazo.MeldeVan.Domain.Entities.Addition addition) => _isGroupInUseAsync.Invoke(additionGroup, addition);
        public string GetMessagePrefix() => _getMessagePrefix.Invoke();
        /// <summary>
        /// Declares no members of its own, so every call on it goes to the interface's default
        /// bodies, which give completed tasks, false or an empty string.
        /// </summary>
        private class DefaultImplementation : global::Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral.INsGeneralViewCommand
        {
        }
    }
}
