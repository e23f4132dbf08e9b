/*
 * View contract for time registration with a parameterless presenter factory and async reloads of
 * work units and addition-related data.
 */
using System.Threading.Tasks;

using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Invoicing.Views.TimeRegistration
{
    public delegate IPresenter<ITimeRegistrationView> TimeRegistrationFactory();

    public interface ITimeRegistrationView : IViewWithCommand<ITimeRegistrationViewCommand>
    {
        Task ReloadWorkUnitsAsync();
        Task ReloadAdditionsRelatedDataAsync();
    }
}
