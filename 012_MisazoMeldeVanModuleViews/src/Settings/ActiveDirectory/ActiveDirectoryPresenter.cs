/*
 * Drives the Active Directory settings view. When the view signals ready, it loads the account's
 * tenants, environments and organizations into the view. It also handles the view's requests to
 * reset the tenant, switch environment or change organization. The constructor gives its handlers
 * to the view through an ActiveDirectoryViewCommand, so the view calls back into this presenter.
 * Queries and commands go through MediatR, and each change to the shared settings object is
 * followed by Write so it persists.
 */
using System.Windows.Forms;

using Autofac.Features.Indexed;

using DevExpress.XtraRichEdit.API.Native;

using EnumsNET;

using MediatR;

using Microsoft.VisualStudio.Threading;

using Misazo.MeldeVan.Application.Account.Query;
using Misazo.MeldeVan.Application.Common.Enums;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.GeminiConnected.Command;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Application.Tenant.Command;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory.Models;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Text.Extensions;

namespace Misazo.MeldeVan.Module.Views.Settings.ActiveDirectory;

public class ActiveDirectoryPresenter : Presenter<IActiveDirectoryView>
{
    private readonly IEventAggregator _events;
    private readonly IMeldeVanSettings _settings;
    private readonly IMediator _mediator;
    private readonly IIndex<Apps, IAuthenticationClient> _apps;
    private readonly IRichTextControllerFactory _richTextFactory;
    private readonly JoinableTaskFactory _taskFactory;

    public ActiveDirectoryPresenter(
        IActiveDirectoryView view,
        IEventAggregator events,
        IMeldeVanSettings settings,
        IMediator mediator,
        IIndex<Apps, IAuthenticationClient> apps,
        IApplicationLifetime applicationLifetime,
        IRichTextControllerFactory richTextFactory,
        JoinableTaskFactory taskFactory)
        : base(view)
    {
        _events = events;
        _settings = settings;
        _mediator = mediator;
        _apps = apps;
        _richTextFactory = richTextFactory;
        _taskFactory = taskFactory;

        // The key-event subscription is handed to the view's DisposeWith, so its lifetime follows
        // the view; it lets Ctrl+Shift+L unlock the view's editors.
        View.DisposeWith(events.Subscribe<KeyEventArgs>(KeyPressed));

        // Handlers are passed by position; the restart handler comes straight from the application
        // lifetime, not from this presenter.
        View.WithCommand(new ActiveDirectoryViewCommand(
            ViewReadyAsync,
            ResetTenantAsync,
            EnvironmentChanged,
            ChangeOrganization,
            applicationLifetime.RestartApplication));
    }

    private async Task ViewReadyAsync()
    {
        var tenantInfos = await _mediator.Send(new GetAccountTenants());

        var tenants = tenantInfos.Select(c => new Tenant
        {
            Id = c.TenantId,
            Name = c.Name,
            Domain = c.Domain
        }).OrderBy(c => c.Name).ToList();

        // This pseudo-tenant has no Id set and is appended after sorting, so it stays last. Its
        // empty Id is how ResetTenantAsync and AddDescription recognise it.
        tenants.Add(new Tenant
        {
            Name = Properties.Resources.ResetTenant,
            Domain = Properties.Resources.AddNewTenantId
        });

        AddDescription(tenants);

        var currentTenant = await _mediator.Send(new GetOrCreateTenant());

        // Descriptions are built before the list reaches the view, and SelectTenant runs only
        // after Tenants is assigned, so the selection applies to the new list.
        View.Tenants = tenants;
        View.SelectTenant(currentTenant.Id);

        View.Environments = AppEnvironment.Development.ToListItem();
        View.CurrentEnvironment = _settings.Environment;

        View.Organizations = await GetOrganizationsAsync();
        // An organization is preselected only when the current tenant has one.
        if (currentTenant.OrganizationId != null) View.SelectOrganization(currentTenant.OrganizationId.Value);

        View.HasGeminiConnectedProjects = await _mediator.Send(new HasConnectedProjects());
    }

    private async Task ResetTenantAsync(Tenant tenant)
    {
        // Choosing the appended reset entry (Id is Guid.Empty) sends ResetTenant with null; a real
        // tenant is sent as a domain entity carrying only Id and Name.
        await _mediator.Send(new ResetTenant(tenant.Id != Guid.Empty
            ? new Domain.Entities.Tenant { Id = tenant.Id, Name = tenant.Name }
            : null)).ConfigureAwait(false);
        // After the reset, the MeldeVan client signs out, and the remembered tenant and username
        // are cleared and persisted.
        await _apps[Apps.MeldeVan].SignOutAsync().ConfigureAwait(false);

        _settings.LastSignedInTenantId = null;
        _settings.LastSignedInUsername = null;
        _settings.Write();
    }

    private void EnvironmentChanged(AppEnvironment environment)
    {
        _settings.Environment = environment;
        _settings.Write();
    }

    private bool ChangeOrganization(Views.Settings.ActiveDirectory.Models.Organization organization)
    {
        // Run blocks until the async TryChangeOrganization finishes, because the view expects a
        // bool back synchronously. TenantSettingsChangedArgs is published only when the change
        // succeeded.
        var result = _taskFactory.Run(() => _mediator.Send(new TryChangeOrganization(organization.OrganizationId)));

        if (result) _events.Publish(new TenantSettingsChangedArgs());
        return result;
    }

    private void KeyPressed(KeyEventArgs args)
    {
        // HasAllFlags needs both Control and Shift held; an extra modifier held at the same time
        // does not stop the match.
        if (args.KeyCode == Keys.L && args.Modifiers.HasAllFlags(Keys.Control | Keys.Shift))
            View.EnableEditors();
    }

    private void AddDescription(List<Tenant> tenants)
    {
        // One rich text controller serves every tenant and is disposed when the method ends; Clear
        // empties it before each tenant.
        using var rtc = _richTextFactory.Create();

        rtc.DefaultCharacterProperties(p =>
        {
            p.FontName = "Tahoma";
            p.FontSize = 10;
        });

        foreach (var tenant in tenants)
        {
            rtc.Clear()
                .AppendPlain(tenant.Name, fontName: "Tahoma", fontSize: 10, bold: true)
                .AppendPlain(Environment.NewLine).AppendPlain(tenant.Domain);

            // A tenant named A with domain a.com and a real Id gets three lines: bold A, then
            // a.com, then the Guid. The reset entry gets no Id line and is given a red fore color
            // instead.
            if (tenant.Id != Guid.Empty)
                rtc.AppendPlain(Environment.NewLine).AppendPlain(tenant.Id.ToString());
            else
                rtc.ForeColor(System.Drawing.Color.Red);

            tenant.HtmlDescription = rtc.Html();
        }
    }

    private async Task<IList<Views.Settings.ActiveDirectory.Models.Organization>> GetOrganizationsAsync()
    {
        var result = await _mediator.Send(new GetOrganizations()).ConfigureAwait(false);

        // Organizations are sorted by name, like tenants.
        return result.Select(c => new Views.Settings.ActiveDirectory.Models.Organization
        {
            OrganizationId = c.OrganizationId, Name = c.Name,
            IsEnabled = c.IsEnabled
        }).OrderBy(c => c.Name).ToList();
    }
}
