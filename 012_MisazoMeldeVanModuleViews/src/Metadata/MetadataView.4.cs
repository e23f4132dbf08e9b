using DevExpress.Utils;
using DevExpress.Utils.MVVM.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Gemini.Request.ConnectedSystemRequests;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query.GetProjectCurrencyList;
using Misazo.MeldeVan.Application.Validation;
using Misazo.MeldeVan.Application.Validation.StaticMessaging;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Session;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Controls.Extensions;
using Misazo.MeldeVan.Infrastructure.Controls.Interfaces;
using Misazo.MeldeVan.Infrastructure.Devexpress.Extensions;
using Misazo.MeldeVan.Infrastructure.Services.BudgetMarkup;
using Misazo.MeldeVan.Infrastructure.Services.Settings;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Migration;
using Misazo.MeldeVan.Module.Enums;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Helpers;
using Misazo.MeldeVan.Module.Interfaces.Project;
using Misazo.MeldeVan.Module.Mediator.Commands;
using Misazo.MeldeVan.Module.Mediator.Queries;
using Misazo.MeldeVan.Module.Views.Activities.ActivityType;
using Misazo.MeldeVan.Module.Views.ActivityOperationDetails;
using Misazo.MeldeVan.Module.Views.BudgetSummary;
using Misazo.MeldeVan.Module.Views.Contracts;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Customers;
using Misazo.MeldeVan.Module.Views.Documents;
using Misazo.MeldeVan.Module.Views.Documents.Project;
using Misazo.MeldeVan.Module.Views.Documents.Revision;
using Misazo.MeldeVan.Module.Views.ExtendedAttributeGroups;
using Misazo.MeldeVan.Module.Views.Features;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectDetails;
using Misazo.MeldeVan.Module.Views.Mailing;
using Misazo.MeldeVan.Module.Views.Mailing.DownloadDialog;
using Misazo.MeldeVan.Module.Views.Postal;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.Project;
using Misazo.MeldeVan.Module.Views.Project.BudgetPerContractType;
using Misazo.MeldeVan.Module.Views.Project.Details;
using Misazo.MeldeVan.Module.Views.Project.ProjectType;
using Misazo.MeldeVan.Module.Views.ProjectCopy;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Misazo.MeldeVan.Module.Views.ProjectMeasurementFlags;
using Misazo.MeldeVan.Module.Views.ProjectTenderFormOfContract;
using Misazo.MeldeVan.Module.Views.Settings.Budget;
using Misazo.MeldeVan.Module.Views.Settings.Budget.Byggekalkylen;
using Misazo.MeldeVan.Module.Views.Settings.Budget.ExtendedAttribute;
using Misazo.MeldeVan.Module.Views.Settings.Budget.User;
using Misazo.MeldeVan.Module.Views.Settings.Budget.Workbench;
using Misazo.MeldeVan.Module.Views.Settings.Budget.Workbench.FolderStatus;
using Misazo.MeldeVan.Module.Views.Settings.ProjectTypes;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;
using Misazo.MeldeVan.Module.Views.SyncData;
using Misazo.MeldeVan.Module.Views.Tags;
using Misazo.MeldeVan.Module.Views.Test;
using Misazo.MeldeVan.Module.Views.TextMessageTemplates;
using Misazo.MeldeVan.Module.Views.WorkProgress;
using Misazo.MeldeVan.Module.Wizards;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Shared.Services;
using Microsoft.OpenApi;
using DevExpress.XtraEditors.Repository;
using Microsoft.VisualStudio.Threading;
using OneOf;
using OneOf.Types;
using Process = Misazo.MeldeVan.Module.Views.Processes.Process;

namespace Misazo.MeldeVan.Module.Views.Metadata;

public partial class MetadataView : UserControlWithProgressBar, IMetadataView
{
    /// <summary>
    /// IView is implemented explicitly and only forwards to the control's own members, so a caller
    /// going through the interface never sees a value different from the control's.
    /// </summary>
    System.Drawing.Size IView.Size => Size;

    /// <summary>
    /// Setting Width through IView resizes the control itself and raises the same resize and layout
    /// events as a direct assignment.
    /// </summary>
    int IView.Width {
        get => Width;
        set => Width = value;
    }

    /// <summary>
    /// Height forwards the same way, so there is no second stored value to keep in sync.
    /// </summary>
    int IView.Height {
        get => Height;
        set => Height = value;
    }
    
    /// <summary>
    /// IView callers see the same readiness flag the control uses for its own checks.
    /// </summary>
    bool IView.IsViewReady => IsViewReady;
    /// <summary>
    /// Forwards to Control.CreateControl, which creates the handle and any visible child controls.
    /// </summary>
    void IView.CreateControl() => CreateControl();
    /// <summary>
    /// The disposables are tied to this control's lifetime through its own DisposeWith.
    /// </summary>
    void IView.DisposeWith(IDisposable[] disposables) => DisposeWith(disposables);
}
