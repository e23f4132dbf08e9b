/*
 * Defines the budget report dialog and the factory that builds its presenter from a project,
 * budget ids, the selected ids, a revision and two arrays of sort pairs. The caller fills
 * write-only members such as Reports, PostnrChapters and MaxLevel, and reads back choices such as
 * CurrentReport and PostnrChapterIds.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Views;
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Reports.Views.BudgetReport {

	public delegate IPresenter<IBudgetReportView> BudgetReportFactory(IReadonlyProject project, Guid[] budgets, 
		List<Guid> selectedBudgets, Revision revision, KeyValuePair<string, bool>[] sortInfo, KeyValuePair<string, bool>[] calcSortInfo);

	public interface IBudgetReportView : IViewWithCommand<IBudgetReportViewCommand>, IDialogView {

		int GroupBy { get; }
		bool CurrentSorting { get; }
		bool PrintDate { get; }
		bool PrintSelected { get; }
		bool OnlyOptional { get; }
		List<Guid> PostnrChapterIds { get; }

		int MaxLevel { set; }
		string ReportText { get; }
		SmallProject SmallProject { get; }
		Guid[] SmallProjectSelectedDocumentKeys { get; }
		bool FirstLevelOnly { set; }
		List<ReportText> ReportTexts { get; set; }
		List<PostnrChapter> PostnrChapters { set; }
		/// <summary>
		/// Takes ReportLayout entries rather than the ListItem lists used by the other report
		/// views.
		/// </summary>
		List<ReportLayout> Reports { set; }
		ReportLayout CurrentReport { get; }

		void ShowWarning(string msg, string title = null);
	}
}
