using MediatR;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.User.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.PersonalInfo;

/// <summary>
/// Searches workers, companies, contact persons and users by the view's search text, and deletes
/// or anonymises the person the view passes.
/// </summary>
public class PersonalInfoPresenter : Presenter<IPersonalInfoView>
{
    private readonly IUser _user;
    private readonly IMediator _mediator;

    public PersonalInfoPresenter(IPersonalInfoView view, IUser user, IMediator mediator) : base(view)
    {
        _user = user;
        _mediator = mediator;
        View.WithCommand(new PersonalInfoViewCommand(SearchAsync, DeleteAsync, () => _user.Id));
    }

    private async Task SearchAsync()
    {
        // Each hit is labelled with the role it was found as.
        View.SearchResult = await _mediator.Send(new SearchPersonalInfo(View.SearchString,
                                                                        Resources.Employee,
                                                                        Resources.Company,
                                                                        Resources.ContactPerson,
                                                                        Resources.User));
    }

    private Task DeleteAsync(Person person) => _mediator.Send(new DeletePersonalInfo(person));
}
