/*
 * Defines the measurement report dialog and the factory that builds its presenter from a project
 * id, budget keys and an optional addition id. Its many get-only flags and the optional date range
 * are read back as print options. PostnrChapters is write-only, while PostnrChapterIds is read
 * back.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Reports.Views.Measurement
{
    public delegate IPresenter<IMeasurementView> MeasurementFactory(Guid projectId, Guid[] budgetKeys, Guid? additionId);

    public interface IMeasurementView : IViewWithCommand<IMeasurementViewCommand>, IDialogView
    {
        MeasurementStatus MeasurementStatus { get; }
        bool PrintOnlyFirstRow { get; }
        bool PrintDocumentList { get; }
        bool PrintDocuments { get; }
        bool PrintClosingAllDocuments { get; }
        bool PrintByPeriod { get; }
        bool PrintRegular { get; }
        bool PrintClosing { get; }
        bool PrintSelectedBudget { get; }
        bool PrintNotInvoiced { get; }
        bool PrintWithObjects { get; }
        bool IsConnectedProject { set; }

        bool SkipRelated { get; }
        DateTime? DateFrom { get; }
        DateTime? DateTo { get; }
        List<Guid> PostnrChapterIds { get; }
        ListItem SelectedReport { get; }
        List<PostnrChapter> PostnrChapters { set; }

        void ShowWarning(string msg, string title = null);
        void ShowError(string msg, string title = null);
        /// <summary>
        /// Unlike the other message members, this one returns the answer, so the caller can branch
        /// on it.
        /// </summary>
        bool ShowYesNoQuestion(string msg, string title = null);

    }
}
