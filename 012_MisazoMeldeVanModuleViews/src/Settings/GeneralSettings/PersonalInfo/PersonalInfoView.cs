/*
 * Lets a user search for persons and delete the selected ones. The search button and the delete
 * handler read `_command` when they run, so a command passed later through WithCommand replaces
 * the one given to the constructor. Each delete runs under the progress bar and then searches
 * again, which refreshes the grid through the SearchResult setter.
 */
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Module.Properties;

namespace Misazo.MeldeVan.Module.Views.Settings.GeneralSettings.PersonalInfo;

/// <summary>
/// Lists the persons found for the search text; the selected ones can be deleted, except the
/// signed-in user.
/// </summary>
public partial class PersonalInfoView : UserControlWithProgressBar, IPersonalInfoView
{
    private IPersonalInfoViewCommand _command;

    public void WithCommand(IPersonalInfoViewCommand command) => _command = command;

    public string SearchString => txtSearch.Text;

    /// <summary>
    /// The property only has a setter: each assignment swaps the grid's binding source to the new
    /// list.
    /// </summary>
    public List<Person> SearchResult { set => bindSrcPerson.DataSource = value; }

    public PersonalInfoView(IPersonalInfoViewCommand command)
    {
        _command = command;
        InitializeComponent();

        groupPersons.Text = Resources.PersonalInformationGdpr;
        btnDelete.Text = Resources.Delete;

        btnSearch.OnAsyncClick((_, _) => WithProgressBarAsync(_command.SearchAsync));
        btnDelete.OnAsyncClick((_, _) => DeleteSelectedAsync());
    }

    private async Task DeleteSelectedAsync()
    {
        // The signed-in user cannot delete himself.
        var userId = _command.GetUserId();
        // Rows for the signed-in user are dropped before the count is taken. For example, 3
        // selected rows that include the user's own leave 2 persons, and the final message reports
        // 2.
        var persons = grdvPerson.GetSelectedRows<Person>().Where(p => p.UserId != userId).ToList();

        // If nothing is left after filtering, the method returns without asking. The same happens
        // when the user declines the warning.
        if (persons.Count == 0 || !ShowYesNoWarning(Resources.PersonInfoConfirmDelete))
        {
            return;
        }

        await WithProgressBarAsync(async () =>
        {
            // Deletes run one at a time, each awaited. If one throws, the loop stops there and the
            // refresh search does not run.
            foreach (var person in persons)
            {
                await _command.DeleteAsync(person);
            }

            // Searching again reloads the grid, so the deleted persons disappear from it.
            await _command.SearchAsync();
        });

        ShowInfo($"{persons.Count} {Resources.PersonsDeleted}");
    }
}
