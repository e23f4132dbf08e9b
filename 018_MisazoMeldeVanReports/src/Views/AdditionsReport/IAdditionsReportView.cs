/*
 * Defines the additions report dialog and the factory that builds its presenter from a project,
 * the current addition and the full addition list. Get-only members expose the user's print
 * options, statuses and date range. Write-only members such as Reports and HasPrintedDocs can only
 * be filled in by the caller holding the view.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Reports.Views.AdditionsReport
{
    public delegate IPresenter<IAdditionsReportView> AdditionsReportFactory(IReadonlyProject project, Addition addition, List<Addition> additions);

    public interface IAdditionsReportView : IViewWithCommand<IAdditionsReportViewCommand>, IDialogView
    {
        bool SelectAll { get; set; }
        bool PrintName { get; }
        bool PrintSpec { get; }
        bool PrintPrices { get; }
        bool PrintPosts { get; }
        bool AddSpace { get; }
        bool PrintDocs { get; }
        bool PrintUserInfo { get; }
        AdditionStatus[] CheckedAdditionStatuses { get;  }
        DateTime? DateFrom { get;  }
        DateTime? DateTo { get;  }
        List<ListItem> Reports { set; }
        bool HasPrintedDocs { set; }
        ListItem SelectedReport { get; }
        string CustomerFromProject { get; }
        string CustomerFromAddition { get; }

        void ShowWarning(string msg, string title = null);
    }
}
