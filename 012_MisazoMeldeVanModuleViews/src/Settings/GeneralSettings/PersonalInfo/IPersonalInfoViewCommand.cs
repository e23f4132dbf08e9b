using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.PersonalInfo;

/// <summary>
/// Every member has a default body, so an implementation supplies only what it uses; the defaults
/// do nothing or return an empty value.
/// </summary>
[DelegatingContractImplementation]
public interface IPersonalInfoViewCommand : ICommand
{
    public Task SearchAsync() => Task.CompletedTask;

    public Task DeleteAsync(Person person) => Task.CompletedTask;

    public System.Guid GetUserId() => default!;
}
