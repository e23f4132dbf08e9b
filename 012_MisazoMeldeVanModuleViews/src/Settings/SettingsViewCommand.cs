/*
 * Wraps optional delegates as an ISettingsViewCommand for a presenter. They cover read-right and
 * admin checks, creating views by type, license handling, key handling and help. Any delegate left
 * null is replaced in the constructor by the interface's default body, through the empty nested
 * class. The members then forward each call to the stored delegate.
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

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class SettingsViewCommand : ISettingsViewCommand
{
    /// <summary>
    /// An empty class that implements the contract, possible only because all its members have
    /// default bodies.
    /// </summary>
    private class DefaultImplementation : ISettingsViewCommand { }
    private readonly ISettingsViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _hasReadRight;
    private readonly Func<bool> _isAdmin;
    /// <summary>
    /// Receives the Type of the view to create and returns it as an IView. Which types work depends
    /// on the delegate.
    /// </summary>
    private readonly Func<Type, IView> _getView;
    private readonly Action<License> _saveLicense;
    private readonly Func<LicenseView> _getLicenseView;
    /// <summary>
    /// KeyEventArgs is a reference type, so a delegate that sets Handled or SuppressKeyPress
    /// changes the same object the caller sees.
    /// </summary>
    private readonly Action<KeyEventArgs> _globalKeyDown;
    private readonly Action<HelpChapters> _showHelp;
    /// <summary>
    /// Builds a LicenseManager from the given license on each call. Whether instances are reused
    /// depends on the delegate.
    /// </summary>
    private readonly Func<License, LicenseManager> _getLicenseManager;

    public SettingsViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Right, bool>? hasReadRight = null,
        Func<bool>? isAdmin = null,
        Func<Type, IView>? getView = null,
        Action<License>? saveLicense = null,
        Func<LicenseView>? getLicenseView = null,
        Action<KeyEventArgs>? globalKeyDown = null,
        Action<HelpChapters>? showHelp = null,
        Func<License, LicenseManager>? getLicenseManager = null)
    {
        // `_impl` is already set by its field initializer, so these fallbacks bind to a real
        // object.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasReadRight = hasReadRight ?? _impl.HasReadRight;
        _isAdmin = isAdmin ?? _impl.IsAdmin;
        _getView = getView ?? _impl.GetView;
        _saveLicense = saveLicense ?? _impl.SaveLicense;
        _getLicenseView = getLicenseView ?? _impl.GetLicenseView;
        _globalKeyDown = globalKeyDown ?? _impl.GlobalKeyDown;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _getLicenseManager = getLicenseManager ?? _impl.GetLicenseManager;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public bool HasReadRight(Right right) => _hasReadRight(right);
    public bool IsAdmin() => _isAdmin();
    public IView GetView(Type type) => _getView(type);
    public void SaveLicense(License license) => _saveLicense(license);
    public LicenseView GetLicenseView() => _getLicenseView();
    public void GlobalKeyDown(KeyEventArgs args) => _globalKeyDown(args);
    public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);
    public LicenseManager GetLicenseManager(License license) => _getLicenseManager(license);
}
