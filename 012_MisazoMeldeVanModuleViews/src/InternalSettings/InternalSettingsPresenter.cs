using FastMember;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.InternalSettings
{
    [DelegatingContractImplementation]
    public interface IInternalSettingsViewCommand : ICommand
    {
        public Task<List<ListItem>> GetSettingsAsync()
            => Task.FromResult(new List<ListItem>());
    }

    public class InternalSettingsPresenter : Presenter<IInternalSettingsView>
    {
        #region Private Member Variables (t:1)

        private readonly IInternalSettings _settings;

        #endregion

        #region Constructors (t:1)

        public InternalSettingsPresenter(IInternalSettingsView view, IInternalSettings settings) : base(view)
        {
            _settings = settings;

            View.WithCommand(new InternalSettingsViewCommand(GetSettingsAsync));
        }

        #endregion

        #region Private Methods (t:1)

        /// <summary>
        /// Lists every member of the runtime settings type as name and text, with null values kept
        /// as null.
        /// </summary>
        private Task<List<ListItem>> GetSettingsAsync()
        {
            List<ListItem> settings = new List<ListItem>();

            // Reading members by name through the runtime type also picks up members the interface
            // does not declare.
            var ta = TypeAccessor.Create(_settings.GetType());

            foreach (Member m in ta.GetMembers())
            {
                string value = ta[_settings, m.Name]?.ToString();

                /*
                 * Users have already been told about their instrumentation key,
                 * so in most cases (no truer words have ever been spoken!) they
                 * will have saved it somewhere. However - since search & highlight
                 * doesn't work for this grid control, and the key is arbitrarily
                 * large, and it is very tediously not at the start/somewhere from 
                 * which you can start counting - we just want to know the last four
                 * characters.
                 */
                if (m.Name == nameof(IInternalSettings.InstrumentationKey) && value != null && value.Length > 4)
                    value = value[^4..].PadLeft(value.Length, '*');

                settings.Add(new ListItem(m.Name, value));
            }

            return Task.FromResult(settings);
        }

        #endregion
    }
}
