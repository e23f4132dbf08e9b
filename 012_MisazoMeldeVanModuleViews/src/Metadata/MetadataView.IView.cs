/*
 * Maps the IView members of MetadataView onto the control's inherited members by explicit
 * interface implementation. Code holding the view as IView can read and set its size, check
 * readiness, force handle creation and register disposables. Because the implementations are
 * explicit, these members are reachable only through an IView reference, not from the class's own
 * public surface.
 */
using DevExpress.Utils;
using DevExpress.Utils.MVVM.Services;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Migration;
using Misazo.MeldeVan.Module.Extensions;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.Documents;
using Misazo.MeldeVan.Module.Views.Documents.Project;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectDetails;
using Misazo.MeldeVan.Module.Views.PostnrLevels;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;
using Misazo.MeldeVan.Shared.Extensions;
using Microsoft.OpenApi;
using DevExpress.XtraEditors.Repository;
using Microsoft.VisualStudio.Threading;
using OneOf;
using OneOf.Types;

namespace Misazo.MeldeVan.Module.Views.Metadata;

public partial class MetadataView : UserControlWithProgressBar, IMetadataView
{
    /// <summary>
    /// Size, Width and Height forward straight to the control's properties, so a value set through
    /// IView changes the control's layout just as setting the property directly would.
    /// </summary>
    System.Drawing.Size IView.Size => Size;

    int IView.Width {
        get => Width;
        set => Width = value;
    }

    int IView.Height {
        get => Height;
        set => Height = value;
    }
    
    /// <summary>
    /// Readiness and handle creation come straight from the control itself; IView adds no extra
    /// state.
    /// </summary>
    bool IView.IsViewReady => IsViewReady;
    void IView.CreateControl() => CreateControl();
    /// <summary>
    /// The whole array is handed to the inherited DisposeWith in a single call, so what happens to
    /// each disposable is decided there.
    /// </summary>
    void IView.DisposeWith(IDisposable[] disposables) => DisposeWith(disposables);
}
