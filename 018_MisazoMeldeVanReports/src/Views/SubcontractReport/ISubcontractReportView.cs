/*
 * Defines the subcontract report dialog and the factory that builds its presenter from a project,
 * a tender, a subcontractor and revision keys.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Reports.Views.SubcontractReport
{
    public delegate IPresenter<ISubcontractReportView> SubcontractReportFactory(
        IReadonlyProject project,
        Tender tender,
        Subcontractor subcontractor,
        Guid[] revisionKeys);

    public interface ISubcontractReportView : IViewWithCommand<ISubcontractReportViewCommand>, IDialogView
    {
        List<ListItem> Reports { set;}
        ListItem SelectedReport { get; }
        bool PrintSelected { get;}
        bool CurrentSorting { get;}
        /// <summary>
        /// Both readable and settable, while PrintSelected itself is get-only.
        /// </summary>
        bool PrintSelectedEnabled { get; set;}
        /// <summary>
        /// Write-only: the caller hands the tender to the view and cannot read it back.
        /// </summary>
        Tender Tender { set;}
    }
}
