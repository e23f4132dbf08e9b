/*
 * Loads the account's tenants into the switch-directory view and marks the user's current one. The
 * constructor gives the view a command whose ready hook is this presenter's ViewReadyAsync, so
 * loading starts only when the view signals it is ready. That method maps tenants to rows, fills
 * each row's HTML description, binds the list and then selects the current tenant.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.SwitchDirectory.Models;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Text.Extensions;

namespace Misazo.MeldeVan.Module.Views.SwitchDirectory;

public class SwitchDirectoryPresenter : Presenter<ISwitchDirectoryView>
{
    private readonly IUser _user;
    private readonly IAccount _account;
    private readonly IRichTextControllerFactory _richTextFactory;

    public SwitchDirectoryPresenter(ISwitchDirectoryView view, IUser user, IAccount account, IRichTextControllerFactory richTextFactory) : base(view)
    {
        _user = user;
        _account = account;
        _richTextFactory = richTextFactory;

        View.WithCommand(new SwitchDirectoryViewCommand(viewReadyAsync: ViewReadyAsync));
    }

    private async Task ViewReadyAsync()
    {
        var items = await _account.GetAccountTenantsAsync();

        // The list is materialised so that AddDescription changes the same Tenant objects that are
        // bound afterwards, sorted ascending by Name.
        var all = items.Select(c => new Tenant
        {
            Id = c.TenantId,
            Name = c.Name,
            Domain = c.Domain
        }).OrderBy(c => c.Name).ToList();

        AddDescription(all);
        View.Tenants = all;

        // This runs after binding because the view looks the id up among the grid rows.
        View.SelectTenant(_user.TenantId);
    }


    private void AddDescription(List<Tenant> tenants)
    {
        using var c = _richTextFactory.Create();
        c.DefaultCharacterProperties(p =>
        {
            p.FontName = "Tahoma";
            p.FontSize = 10;
        });

        // Clear() resets the shared controller before each tenant, so one tenant's text never
        // carries into the next.
        foreach (var tenant in tenants)
        {
            // Compose like Name, Domain and ID
            tenant.HtmlDescription = c.Clear()
                .AppendPlain(tenant.Name, "Tahoma", 10f, true)
                .AppendPlain(Environment.NewLine)
                .AppendPlain(tenant.Domain)
                .AppendPlain(Environment.NewLine)
                .AppendPlain(tenant.Id.ToString())
                .Html();
        }
    }
}
