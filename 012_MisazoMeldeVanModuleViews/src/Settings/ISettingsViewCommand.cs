/*
 * Declares the callbacks the general settings view can invoke, each with a default body that does
 * nothing or returns false or null, so only the members a caller supplies behave differently.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Lic;

namespace Misazo.MeldeVan.Module.Views.Settings;

using License = Misazo.MeldeVan.Infrastructure.Lic.License;

[DelegatingContractImplementation]
public interface ISettingsViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    /// <summary>
    /// Without an override, rights and admin checks deny, and the view and manager lookups return
    /// null, so callers must handle null results.
    /// </summary>
    bool HasReadRight(Right right) => false;

    bool IsAdmin() => false;

    IView GetView(Type type) => null;

    void SaveLicense(License license)
    {
    }

    LicenseView GetLicenseView() => null;

    void GlobalKeyDown(KeyEventArgs args)
    {
    }

    void ShowHelp(HelpChapters chapter)
    {
    }

    LicenseManager GetLicenseManager(License license) => null;
}
