/*
 * Adapts optional delegates to the personal-info view command interface. Each method forwards to
 * the delegate passed in, or, when none was given, to the matching member of a nested default
 * implementation.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.PersonalInfo
{
    public class PersonalInfoViewCommand : IPersonalInfoViewCommand, ICommand
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this instance already exists when
        /// the fallbacks below bind to its methods.
        /// </summary>
        private readonly IPersonalInfoViewCommand _impl = new DefaultImplementation();
        private readonly System.Func<Task> _searchAsync;
        private readonly System.Func<Person, Task> _deleteAsync;
        private readonly System.Func<System.Guid> _getUserId;

        public PersonalInfoViewCommand(System.Func<Task>? searchAsync = null,
                                       System.Func<Person, Task>? deleteAsync = null,
                                       System.Func<System.Guid>? getUserId = null)
        {
            _searchAsync = searchAsync ?? _impl.SearchAsync;
            _deleteAsync = deleteAsync ?? _impl.DeleteAsync;
            _getUserId = getUserId ?? _impl.GetUserId;
        }

        public Task SearchAsync()
        {
            return _searchAsync();
        }

        public Task DeleteAsync(Person person)
        {
            return _deleteAsync(person);
        }

        public System.Guid GetUserId()
        {
            return _getUserId();
        }

        /// <summary>
        /// Declares no members, so the fallback behavior comes from the interface's default
        /// members.
        /// </summary>
        private class DefaultImplementation : IPersonalInfoViewCommand, ICommand
        {
        }
    }
}
