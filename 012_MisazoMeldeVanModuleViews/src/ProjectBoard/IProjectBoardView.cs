/*
 * Contract for a project dashboard view built from a project id and an IWorkspace. Callers push
 * project data, unread note counts, amounts, hours, chart series, the invoicing plan, invoices and
 * addition lists into it through Set methods, and ask it to show metadata or a budget, with
 * permissions applied through EnableControls.
 */
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.ProjectBoard;

public delegate IPresenter<IProjectBoardView> ProjectBoardFactory(Guid projectId, IWorkspace workspace);

public interface IProjectBoardView : IViewWithCommand<IProjectBoardViewCommand>, IView
{
	void EnableControls(UserPermission permission);

	Task ShowMetadataAsync(bool showGcTab);

	/// <summary>
	/// budgetId defaults to null, so the call is valid without naming a budget.
	/// </summary>
	Task ShowBudgetAsync(Guid? budgetId = null);

	void SetProjectData(Project project, GeminiConnectedContractInfo connectedContract);

	void SetUnreadNotes(int count, int additionCount);

	void SetAmounts(decimal contract, decimal addition, decimal invoiced, decimal deposit, decimal optional);

	void SetHours(SummaryTimeStat[] stat, decimal unspecified);

	void SetChart(Dictionary<DateTime, decimal> invoiced, Dictionary<DateTime, decimal> cost);

	void SetInvoicingPlan(List<InvoicingPlan> list);

	void SetInvoices(Dictionary<DateTime, decimal> invoices);

	void SetAdditions(List<ProjectBoardAddition> approved, List<ProjectBoardAddition> notified);

	void ShowAdditionsStandardWarning();
}
