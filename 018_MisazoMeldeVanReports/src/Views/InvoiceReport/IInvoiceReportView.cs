/*
 * Defines the outgoing invoice report dialog and the factory that builds its presenter from a
 * project, the current invoice, the invoice list, time entries, an optional date range and a
 * withNr flag. Most members are get-only print options, while Reports, IsConnectedProject and
 * MaxLevel are write-only.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Reports.Views.InvoiceReport
{
    public delegate IPresenter<IInvoiceReportView> InvoiceReportFactory(IReadonlyProject project, OutgoingInvoice invoice, List<OutgoingInvoice> invoices, List<Timework> timeworks, DateTime? from, DateTime? to, bool withNr);

    public interface IInvoiceReportView : IViewWithCommand<IInvoiceReportViewCommand>, IDialogView
    {
        bool PrintInvoiced { get; }
        bool PrintDate { get; }
        /// <summary>
        /// Nullable, unlike the int GroupBy of the budget view.
        /// </summary>
        int? GroupBy { get; }
        bool ShowPreviousPeriod { get; }
        bool WithResume { get; }
        /// <summary>
        /// Unlike the other print options, this one can also be set.
        /// </summary>
        bool WithInvoiceNr { get; set; }
        bool WithDocs { get; }
        bool WithMeasurements { get; }
        bool WithUserInfo { get; }
        bool MfirstLine { get; }
        bool MprintDocs { get; }
        bool MwithDocs { get; }
        bool MwithObjects { get; }
        bool WithSimpleAdditions { get; }

        List<ListItem> Reports { set; }
        ListItem SelectedReport { get; }
        bool HasIsPrintedDocs { get;set; }
        bool HasMeasurements { get; set; }
        bool IsConnectedProject { set;}
        int MaxLevel { set; }

        void ShowWarning(string msg, string title = null);
        void ShowError(string msg, string title = null);
    }
}
