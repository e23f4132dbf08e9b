/*
 * Defines a SQL server wizard view that is created from server info, shown modally, and reports
 * its result through the OnWizardResult event. Also declares the authentication methods that can
 * be offered.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

public delegate IPresenter<ISqlServerWizardView> SqlServerWizardFactory(ISqlServerInfo serverInfo);
/// <summary>
/// Interface for a view. 
/// </summary>
public interface ISqlServerWizardView : IViewWithCommand<ISqlServerWizardViewCommand>
{
    event Action<object, ISqlServerInfo> OnWizardResult;

    void Close();
    
    DialogResult ShowDialog();
}

/// <summary>
/// The DefaultValue attribute marks Windows authentication as the default; it is also member zero,
/// so default(AuthenticationMethod) gives the same value.
/// </summary>
[DefaultValue(AuthenticationMethod.WindowsAuthentication)]
public enum AuthenticationMethod
{
    [Display(Description = "Windows authentication")]
    WindowsAuthentication,

    [Display(Description = "SQL Server authentication")]
    SqlServerAuthentication,

    [Display(Description = "Microsoft Entra ID authentication")]
    MicrosoftEntraIdAuthentication
}
