/*
 * Declares the entry points for printing reports, one member per report area. Each takes data the
 * caller has already loaded, such as entity lists, a project or its id, and date ranges. Many of
 * the void members take the same arguments as one of the view factory delegates in the Views
 * namespaces. The members that return Task are asynchronous and report completion through that
 * Task.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Drawing.Printing;
using DevExpress.XtraPrinting;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Reports.Models;
using Tender = Misazo.MeldeVan.Domain.Entities.Tender;
using Timework = Misazo.MeldeVan.Domain.Entities.Timework;
using ProductionPlan = Misazo.MeldeVan.Domain.Entities.ProductionPlan;
using InvoicingPlan = Misazo.MeldeVan.Domain.Entities.InvoicingPlan;
using Addition = Misazo.MeldeVan.Domain.Entities.Addition;
using OutgoingInvoice = Misazo.MeldeVan.Domain.Entities.OutgoingInvoice;

namespace Misazo.MeldeVan.Reports;

public interface IPrint {
	Task TenderChangedPostsAsync(List<TenderBudget> list, Tender tender, Guid projectId);
	Task TimeworkAsync(List<Timework> list, Guid projectId, DateTime? from, DateTime? to);
	Task CostGroupStatisticsAsync(List<StatCostGroup> list, Guid projectId, StatisticShowMode summaryType, bool onlyHours);
	Task ProductionPlanChartAsync(List<ProductionPlan> list, IReadonlyProject project, DateTimeScale dtScale, DateTime? start, DateTime? end, bool printDates, bool printCorrCost, bool printPercent, bool a3);
	Task WrongAdditionAsync(List<WrongAddition> list, Guid projectId);
	Task PrognosisChartAsync(List<ProductionPlanPrognosis> list, IReadonlyProject project, bool contract, bool addition);
	Task InvoicePrognosisAsync(List<Prognosis> list, Guid projectId);
	void UnspecifiedHours(List<WorkUnit> list);
	void Revision(RevisionReport model);
	/// <summary>
	/// Takes a ready DevExpress printable link and a paper size instead of a data list, so the
	/// caller builds the printable content.
	/// </summary>
	Task ResourcesPrognosisAsync(PrintableComponentLink pcLink, IReadonlyProject project, DXPaperKind paperSize);
	/// <summary>
	/// The method shares its name with the aliased InvoicingPlan entity type. In the parameter list
	/// the name still binds to the type, because type-name lookup skips methods; the same holds for
	/// ProductionPlan and Addition below.
	/// </summary>
	void InvoicingPlan(List<InvoicingPlan> list, InvoicingPlan selected, IReadonlyProject project, decimal budgetSum);
	void AccompanyLetters(IWorkspace workspace, IReadonlyProject project);
	/// <summary>
	/// This overload also passes a merged report and a report name, matching the optional
	/// parameters of AccompanyLetterFactory; the first overload carries neither.
	/// </summary>
	void AccompanyLetters(IWorkspace workspace, IReadonlyProject project, Services.MergedReport merged, string reportName);
	/// <summary>
	/// Apart from firstLvl, these are the arguments BudgetReportFactory takes, in the same order.
	/// </summary>
	void Budget(IReadonlyProject project, Guid[] ids, List<Guid> selectedIds, Revision revision, bool firstLvl, KeyValuePair<string, bool>[] sortInfo, KeyValuePair<string, bool>[] calcSortInfo);
	void ProductionPlan(IReadonlyProject project, List<ProductionPlan> list, ProductionPlan plan);
	void Subcontract(IReadonlyProject project, Tender tender, Subcontractor subcontractor, Guid[] revisionKeys);
	void Addition(IReadonlyProject project, List<Addition> list, Addition addition);
	void IncomingInvoices(IncomingInvoicePrint args);
	void OutgoingInvoices(IReadonlyProject project, List<OutgoingInvoice> list, OutgoingInvoice invoice, List<Timework> timeWorks, DateTime? from, DateTime? to, bool withNr);
	void TimeRegistration(List<Timework> list, DateTime? from, DateTime? to);
	Task CustomersAsync();
	void Machines();
	void Workers();
	void ResourceStatistics(Guid projectId, List<StatResource> list, StatisticShowMode showMode);
	void Measurements(Guid projectId, Guid[] budgetIds, Guid? additionId);
	Task LogbookAsync(Guid projectId);
}
