/*
 * Runs a settings screen by handing its view one SettingsViewCommand that bundles every callback
 * the view uses. The view is expected to call ViewReadyAsync first, which loads the current user's
 * permission through MediatR and stores it in _permission. HasReadRight, IsAdmin and the
 * server-connection sub-view all read that stored value. Sub-views are looked up by their
 * interface type in a dictionary of factory delegates. License handling covers saving to user
 * settings, building a LicenseView and creating a LicenseManager with its own logger.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Module.Views.Settings;

using System.Windows.Forms;

using CompositeUI.Presentation;
using Controls;
using Infrastructure.Constants;
using Infrastructure.Lic;
using Infrastructure.Settings;

using Application.Common.Interfaces;
using Application.User.Query;

using Domain.Enums;
using Domain.Custom;

using Infrastructure.Interfaces;

using MediatR;

using WorkCodes;
using Company;
using UserRights;
using CostGroup;
using FeeCode;
using TimeRegistration;
using AccompanyLetter;
using SimpleAddition;
using Risk;
using UserDefinedField;
using ActiveDirectory;
using GeneralSettings;
using GeneralSettings.PersonalInfo;
using PriceRequest;
using DocumentTemplates;
using Diagnostics;
using SmallProject;
using ServerConnection;
using SqlQuery;

using Microsoft.Extensions.Logging;

public class SettingsPresenter : Presenter<ISettingsView>
{
    private readonly IUser _user;
    private readonly IMeldeVanSettings _userSettings;
    private readonly IMediator _mediator;
    private readonly IInfrastructureSettings _infrastructureSettings;
    private readonly ILoggerFactory _loggerFactory;
    /// <summary>
    /// Maps a view interface type to a delegate that runs the matching factory and returns its
    /// View; only GetView reads it.
    /// </summary>
    private readonly Dictionary<Type, Func<IView>> _views;

    /// <summary>
    /// Holds its default until ViewReadyAsync assigns it, which is why it cannot be readonly.
    /// </summary>
    private UserPermission _permission;

    public SettingsPresenter(ISettingsView view,
        IUser user,
        IEventAggregator events,
        IOnlineHelp help,
        IMeldeVanSettings settings,
        WorkCodeFactory workCodeFactory,
        CompanyFactory companyFactory,
        UserRightFactory userRightFactory,
        CostGroupFactory costGroupFactory,
        FeeCodeFactory feeCodeFactory,
        TimeRegistrationFactory timeRegistrationFactory,
        AccompanyLetterFactory accompanyLetterFactory,
        SimpleAdditionFactory simpleAdditionFactory,
        RiskFactory riskFactory,
        SqlQueryFactory sqlQueryFactory,
        UserDefinedFieldFactory userDefinedFieldFactory,
        PersonalInfoFactory personalInfoFactory,
        GeneralSettingsFactory generalSettingsFactory,
        ActiveDirectoryFactory organizationFactory,
        PriceRequestFactory priceRequestFactory,
        DocumentTemplatesFactory documentTemplatesFactory,
        DiagnosticsFactory diagnosticsFactory,
        SmallProjectFactory smallProjectFactory,
        ServerConnectionFactory serverConnectionFactory,
        IMediator mediator,
        IInfrastructureSettings infrastructureSettings,
        ILoggerFactory loggerFactory) : base(view)
    {
        _user = user;
        _userSettings = settings;
        _mediator = mediator;
        _infrastructureSettings = infrastructureSettings;
        _loggerFactory = loggerFactory;

        // The lambdas capture the factory parameters, so no factory runs until GetView asks for
        // that type. The ServerConnection entry reads _permission when it is invoked rather than
        // at construction, so it sees whatever ViewReadyAsync stored.
        _views = new Dictionary<Type, Func<IView>>
        {
            { typeof(WorkCodes.IWorkCodeView), () => workCodeFactory().View },
            { typeof(Company.ICompanyView), () => companyFactory().View },
            { typeof(UserRights.IUserRightView), () => userRightFactory().View },
            { typeof(CostGroup.ICostGroupView), () => costGroupFactory().View },
            { typeof(FeeCode.IFeeCodeView), () => feeCodeFactory().View },
            { typeof(TimeRegistration.ITimeRegistrationView), () => timeRegistrationFactory().View },
            { typeof(AccompanyLetter.IAccompanyLetterView), () => accompanyLetterFactory().View },
            { typeof(SimpleAddition.ISimpleAdditionView), () => simpleAdditionFactory().View },
            { typeof(SmallProject.ISmallProjectView), () => smallProjectFactory().View },
            { typeof(Risk.IRiskView), () => riskFactory().View },
            { typeof(UserDefinedField.IUserDefinedFieldView), () => userDefinedFieldFactory().View },
            { typeof(GeneralSettings.PersonalInfo.IPersonalInfoView), () => personalInfoFactory().View },
            { typeof(GeneralSettings.IGeneralSettingsView), () => generalSettingsFactory().View },
            { typeof(ActiveDirectory.IActiveDirectoryView), () => organizationFactory().View },
            { typeof(PriceRequest.IPriceRequestView), () => priceRequestFactory().View },
            { typeof(DocumentTemplates.IDocumentTemplatesView), () => documentTemplatesFactory().View },
            { typeof(Diagnostics.IDiagnosticsView), () => diagnosticsFactory().View },
            { typeof(ServerConnection.IServerConnectionView), () => serverConnectionFactory(_permission).View },
            { typeof(SqlQuery.ISqlQueryView), () => sqlQueryFactory().View }
        };

        // Arguments are positional and must match SettingsViewCommand's constructor order.
        // events.Publish and help.Open are passed as method groups, so the view calls the
        // aggregator and online help directly.
        View.WithCommand(new SettingsViewCommand(
            ViewReadyAsync,
            HasReadRight,
            IsAdmin,
            GetView,
            SaveLicense,
            GetLicenseView,
            events.Publish,
            help.Open,
            GetLicenseManager)
        );
    }

    private async Task ViewReadyAsync()
    {
        // Awaited, so _permission changes only after the query handler returns the result for this
        // user id.
        var permission = await _mediator.Send(new GetUserPermission(_user.Id));

        _permission = permission;
    }

    private bool HasReadRight(Right right)
    {
        // Relies on the permission loaded by ViewReadyAsync, so it is only meaningful after that
        // call has finished.
        return _permission.HasReadRight(right);
    }

    private bool IsAdmin()
    {
        return _permission.IsAdmin;
    }

    private IView GetView(Type type)
    {
        // A type missing from the dictionary yields null instead of an exception, so callers must
        // check the result.
        if (!_views.TryGetValue(type, out var view))
        {
            return null;
        }

        // Runs the stored delegate, so every call invokes the factory again rather than reusing an
        // earlier view.
        return view();
    }

    private void SaveLicense(License license)
    {
        // The license is set in memory first, so the following Write persists settings that
        // already include it.
        _userSettings.License = license;
        _userSettings.Write();
    }

    private LicenseView GetLicenseView()
    {
        // Uses the license currently held in user settings, so after SaveLicense it reflects the
        // newly saved value.
        return new LicenseView(_infrastructureSettings.LicenseService, _userSettings.License);
    }

    private LicenseManager GetLicenseManager(License license)
    {
        // The logger is categorised under LicenseManager, and each call creates it together with a
        // new manager.
        var logger = _loggerFactory.CreateLogger<LicenseManager>();

        return new LicenseManager(license, logger);
    }
}
