/*
 * Turns report requests into DevExpress print previews, report views or PDF files, using only the
 * injected factories and services and no state of its own. Most async methods fetch company or
 * project data through the MediatR sender, fill a report model and open a preview of an XtraReport
 * built from it. The view methods call an injected factory delegate, show the resulting View and
 * dispose it when the method returns. The tender methods build a TenderReport through a query and
 * export it straight to a PDF file, while ResourcesPrognosisAsync sets up a caller's
 * PrintableComponentLink with its own header and footer drawing.
 */
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.Views.AccompanyLetter;
using Misazo.MeldeVan.Reports.Views.AdditionsReport;
using Misazo.MeldeVan.Reports.Views.BudgetReport;
using Misazo.MeldeVan.Reports.Views.IncomingInvoicesReport;
using Misazo.MeldeVan.Reports.Views.InvoiceReport;
using Misazo.MeldeVan.Reports.Views.InvoicingPlan;
using Misazo.MeldeVan.Reports.Views.Measurement;
using Misazo.MeldeVan.Reports.Views.MachineRegistryReport;
using Misazo.MeldeVan.Reports.Views.ProductionPlanReport;
using Misazo.MeldeVan.Reports.Views.ResourceStatisticsReport;
using Misazo.MeldeVan.Reports.Views.SubcontractReport;
using Misazo.MeldeVan.Reports.Views.TimeRegisteringReport;
using Misazo.MeldeVan.Reports.Views.WorkerReport;
using Misazo.MeldeVan.Reports.XtraReports;
using Misazo.MeldeVan.Reports.XtraReports.BudgetReports;
using Misazo.MeldeVan.Reports.XtraReports.CustomerReports;
using Misazo.MeldeVan.Reports.XtraReports.LogbookReports;
using Misazo.MeldeVan.Reports.XtraReports.ProductionplanReports;
using Misazo.MeldeVan.Reports.XtraReports.StedcodeReports;
using Misazo.MeldeVan.Reports.XtraReports.SubcontractReports;
using Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;
using Misazo.MeldeVan.Reports.XtraReports.TimeStatReports;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Description;
using SDC = System.Drawing;
using SDP = System.Drawing.Printing;
using DXD = DevExpress.Drawing;
using Timework = Misazo.MeldeVan.Domain.Entities.Timework;
using InvoicingPlan = Misazo.MeldeVan.Domain.Entities.InvoicingPlan;
using Addition = Misazo.MeldeVan.Domain.Entities.Addition;
using OutgoingInvoice = Misazo.MeldeVan.Domain.Entities.OutgoingInvoice;
using Company = Misazo.MeldeVan.Application.Reports.Models.Company;

namespace Misazo.MeldeVan.Reports;

/// <summary>
/// Serves as both IPrint and IEmailPrint; every dependency arrives through the primary constructor,
/// and each factory is called like a delegate whose result exposes a View.
/// </summary>
public class Print(
    AccompanyLetterFactory accompanyLetterFactory,
    MeasurementFactory measurementFactory,
    AdditionsReportFactory additionsReportFactory,
    BudgetReportFactory budgetReportFactory,
    IncomingInvoicesReportFactory incomingInvoicesReportFactory,
    InvoiceReportFactory invoiceReportFactory,
    MachineRegistryReportFactory machineRegistryReportFactory,
    ProductionPlanReportFactory productionPlanReportFactory,
    ResourceStatisticsReportFactory resourceStatisticsReportFactory,
    SubcontractReportFactory subcontractReportFactory,
    TimeRegisteringReportFactory timeRegisteringReportFactory,
    WorkerReportFactory workerReportFactory,
    InvoicingPlanFactory invoicingPlanFactory,
    MediatR.ISender mediator,
    IRichTextControllerFactory richTextFactory,
    IDescriptionGenerator descriptionGenerator,
    IJsonSerializer jsonSerializer)
		: IPrint, IEmailPrint
{
	/// <summary>
	/// Each primary-constructor parameter is stored in a readonly field of the same name, so the
	/// methods below read these fields.
	/// </summary>
	private readonly AccompanyLetterFactory accompanyLetterFactory = accompanyLetterFactory;
	private readonly MeasurementFactory measurementFactory = measurementFactory;
	private readonly AdditionsReportFactory additionsReportFactory = additionsReportFactory;
	private readonly BudgetReportFactory budgetReportFactory = budgetReportFactory;
	private readonly IncomingInvoicesReportFactory incomingInvoicesReportFactory = incomingInvoicesReportFactory;
	private readonly InvoiceReportFactory invoiceReportFactory = invoiceReportFactory;
	private readonly MachineRegistryReportFactory machineRegistryReportFactory = machineRegistryReportFactory;
	private readonly ProductionPlanReportFactory productionPlanReportFactory = productionPlanReportFactory;
	private readonly ResourceStatisticsReportFactory resourceStatisticsReportFactory = resourceStatisticsReportFactory;
	private readonly SubcontractReportFactory subcontractReportFactory = subcontractReportFactory;
	private readonly TimeRegisteringReportFactory timeRegisteringReportFactory = timeRegisteringReportFactory;
	private readonly WorkerReportFactory workerReportFactory = workerReportFactory;
	private readonly InvoicingPlanFactory invoicingPlanFactory = invoicingPlanFactory;
	private readonly MediatR.ISender mediator = mediator;
	private readonly IRichTextControllerFactory richTextFactory = richTextFactory;

	private readonly IDescriptionGenerator descriptionGenerator = descriptionGenerator;
	private readonly IJsonSerializer jsonSerializer = jsonSerializer;

	public async System.Threading.Tasks.Task CustomersAsync()
	{
		// The query returns a complete report model, so this method only names the report and
		// previews it.
		CustomerReport report = await mediator.Send(new GetCustomerReport());

		XtraReportDetailedAddressList xr = new(report) { DisplayName = Service.GetReportName(Resources.AddressList) };

		xr.ShowPreview();
	}

	public async System.Threading.Tasks.Task LogbookAsync(System.Guid projectId)
	{
		// The project must be found here: its Id feeds the logbook query and the project itself
		// feeds the display name.
		Domain.Entities.Project project = await mediator.Send(new GetProjectById(projectId));

		LogbookReport model = await mediator.Send(new GetLogbookReport(project.Id));

		XtraReportDagbok xr = new(model) { DisplayName = Service.GetReportName(Resources.Logbook, project) };

		xr.ShowPreview();
	}

	public async System.Threading.Tasks.Task TenderChangedPostsAsync(System.Collections.Generic.List<TenderBudget> list, Domain.Entities.Tender tender, System.Guid projectId)
	{
		// Only the project's name goes into this report, so the lighter name query is used instead
		// of loading the project.
		string projectName = await mediator.Send(new GetProjectName(projectId));

		TenderReport input = new()
		{
			Company = await mediator.Send(new GetCompany()),
			Project = new() { Name = projectName },
			Tender = new() { Name = tender.Name },

			Items = [.. list.Select(p => new TenderItem
			{
				PostNr = p.PostNr,
				WorkCode = p.WorkCode,
				RequestedQuantity = p.RequestedQuantity,
				RequestedUnitName = p.RequestedUnitName,
				DescriptionRtf = p.DescriptionText.Rtf,

				Budget = new()
				{
					PostNr = p.Budget?.PostNr,
					UnitName = p.Budget?.UnitName,
					Quantity = p.Budget?.Quantity ?? 0,
					WorkCode = p.Budget?.WorkCode,
					DescriptionRtf = p.Budget?.DescriptionText?.Rtf
				}
			})]
		};

		new XrChangedPosts(input).ShowPreview();
	}

	public async System.Threading.Tasks.Task TimeworkAsync(System.Collections.Generic.List<Timework> list, System.Guid projectId, System.Nullable<System.DateTime> from, System.Nullable<System.DateTime> to)
	{
		// Unlike LogbookAsync, a missing project is tolerated here: project?.Id then passes null
		// as ProjectId to the timework query.
		Domain.Entities.Project project = await mediator.Send(new GetProjectById(projectId));

		// The query builds the model from the given timework list, with the optional date range
		// and the Printed flag passed through as set here.
		TimeworkReport model = await mediator.Send(new GetTimeworkReport(list)
		{
			From = from,
			To = to,
			Printed = true,
			ProjectId = project?.Id
		});

		new XrTimeworkHours(model).ShowPreview();
	}

	public async System.Threading.Tasks.Task CostGroupStatisticsAsync(System.Collections.Generic.List<StatCostGroup> list, System.Guid projectId, StatisticShowMode summaryType, bool onlyHours)
	{
		Domain.Entities.Project project = await mediator.Send(new GetProjectById(projectId));

		// Two project lookups are made: the entity from GetProjectById names the report, while
		// GetProject(projectId, false) fills the model.
		CostGroupStatsReport model = new()
		{
			Company = await mediator.Send(new GetCompany()),
			Project = await mediator.Send(new GetProject(projectId, false)),
			SummaryType = summaryType,
			OnlyHours = onlyHours,
			Stats = list
		};

		XrEconomicStatusPerCostGroup xr = new(model) { DisplayName = Service.GetReportName(Resources.CostgroupReportName, project) };

		xr.ShowPreview();
	}

	public async System.Threading.Tasks.Task ProductionPlanChartAsync(System.Collections.Generic.List<Domain.Entities.ProductionPlan> list, IReadonlyProject project, DateTimeScale dtScale, System.Nullable<System.DateTime> start, System.Nullable<System.DateTime> end, bool printDates, bool printCorrCost, bool printPercent, bool a3)
	{
		// The chart options pass straight through to the model; A3 and the three print flags
		// control the report's output.
		ProductionPlanReport model = new()
		{
			Company = await mediator.Send(new GetCompany()),
			ProjectName = project.Name,
			DateTimeScale = dtScale,
			A3 = a3,
			StartDate = start,
			EndDate = end,
			PrintChartDates = printDates,
			PrintCorrectionCost = printCorrCost,
			PrintPercent = printPercent,

			Plans =
			[
				.. list.Select(p => new Application.Reports.Models.ProductionPlan
				{
					Id = p.Id,
					CompletedPercent = p.CompletedPercent,
					CorrectedPostCost = p.CorrectedPostCost,
					DeadlineDate = p.DeadlineDate,
					StartDate = p.StartDate,
					TaskDescription = p.TaskDescription
				})
			]
		};

		XrProductionPlanChart xr = new(model) { DisplayName = Service.GetReportName(Resources.ProductionPlan, project) };

		xr.ShowPreview();
	}

	public async System.Threading.Tasks.Task PrognosisChartAsync(System.Collections.Generic.List<ProductionPlanPrognosis> list, IReadonlyProject project, bool contract, bool addition)
	{
		// Only company, project name and the prognosis list go into the model; the contract and
		// addition flags go to the report's constructor below.
		ProductionPlanReport model = new()
		{
			Company = await mediator.Send(new GetCompany()),
			ProjectName = project.Name,
			Prognosis = list
		};

		XtraReports.ProductionplanReports.XrPrognosis xr = new(model, contract, addition) { DisplayName = Service.GetReportName(Resources.InvoicePrognose, project) };

		xr.ShowPreview();
	}

	public async System.Threading.Tasks.Task InvoicePrognosisAsync(System.Collections.Generic.List<Prognosis> list, System.Guid projectId)
	{
		// The prognosis list goes in unchanged alongside company and project data; no display name
		// is set on this report.
		OutgoingInvoiceReport main = new()
		{
			Company = await mediator.Send(new GetCompany()),
			Project = await mediator.Send(new GetProject(projectId, false)),
			Prognosis = list
		};

		new XtraReports.InvoiceReports.XrPrognosis(main).ShowPreview();
	}

	public void UnspecifiedHours(System.Collections.Generic.List<WorkUnit> list)
	{
		// Runs synchronously because the list already holds all the data and nothing else is
		// fetched.
		new XrUnspecifiedHours(list) { DisplayName = Service.GetReportName(Resources.UnspecifiedHours) }.ShowPreview();
	}

	public void Revision(RevisionReport model)
	{
		new XrRevision(model).ShowPreview();
	}

	public async System.Threading.Tasks.Task WrongAdditionAsync(System.Collections.Generic.List<WrongAddition> list, System.Guid projectId)
	{
		// The list of wrong additions goes into the model unchanged next to the company and
		// project from two queries.
		WrongAdditionReport model = new()
		{
			Company = await mediator.Send(new GetCompany()),
			Project = await mediator.Send(new GetProject(projectId, false)),
			WrongAdditions = list
		};

		new XrWrongAddition(model).ShowPreview();
	}

	public async System.Threading.Tasks.Task ResourcesPrognosisAsync(PrintableComponentLink pcLink, IReadonlyProject project, DXD.Printing.DXPaperKind paperSize)
	{
		// The company is awaited once before the handlers are attached, so the footer closure
		// reuses this value each time the footer area is created and does not wait inside the
		// event.
		Company company = await mediator.Send(new GetCompany());

		// The link always prints landscape on the chosen paper; System.Drawing.Printing.Margins
		// take left, right, top and bottom in hundredths of an inch, here 60, 60, 40 and 60.
		pcLink.PaperKind = paperSize;
		pcLink.Landscape = true;
		pcLink.Margins = new SDP.Margins(60, 60, 40, 60);

		pcLink.CreateMarginalFooterArea += (_, args) =>
		{
			// A separate footer report is built on each call, sized to the link's printable width
			// and using the same hundredths-of-an-inch unit so its bricks line up with the link's
			// page.
			XtraReportsSub.XrFooter report = new()
			{
				Company = company,
				ReportUnit = ReportUnit.HundredthsOfAnInch,

				Container = new()
				{
					WidthF = args.Graph.ClientPageSize.Width
				}
			};

			// CreateDocument must run first, because Pages stays empty until the footer report has
			// been laid out.
			report.CreateDocument();

			// If the footer report produces no pages, nothing is drawn and the footer stays empty.
			if (report.Pages.Count > 0)
			{
				// Only the first page's bricks are copied. A composite brick is opened one level
				// and its inner bricks are drawn one by one; any other brick is drawn whole.
				report.Pages[0].InnerBricks.ForEach(c =>
				{
					if (c is CompositeBrick cb)
					{
						foreach (Brick b in cb.InnerBricks)
						{
							args.Graph.DrawBrick(b);
						}
					}
					else
					{
						args.Graph.DrawBrick(c);
					}
				});
			}
		};

		// The header stacks a centred 18-point title in a 40-unit-high band at the top and a
		// 30-unit project line starting at 50, leaving a 10-unit gap between them.
		pcLink.CreateReportHeaderArea += (_, args) =>
		{
			using SDC.Font fnt = new("Arial", 18);
			// Each TextBrick is disposed once it has been drawn, and both fonts are disposed when
			// the handler returns.
			using (TextBrick tb = new())
			{
				tb.Font = fnt;
				tb.Text = Resources.ResourcesPrognose;
				tb.BorderWidth = 0;
				tb.HorzAlignment = DevExpress.Utils.HorzAlignment.Center;
				tb.Rect = new(0, 0, args.Graph.ClientPageSize.Width, 40);
				args.Graph.DrawBrick(tb);
			}

			using SDC.Font subHeaderFont = new("Arial", 9.75F);
			using (TextBrick tb = new())
			{
				tb.Font = subHeaderFont;
				tb.Text = Resources.Project + ": " + project.Name;
				tb.BorderWidth = 0;
				tb.Rect = new(0, 50, args.Graph.ClientPageSize.Width, 30);
				args.Graph.DrawBrick(tb);
			}
		};


		// Sets the file name the preview suggests when the document is exported.
		pcLink.PrintingSystem.ExportOptions.PrintPreview.DefaultFileName = Service.GetReportName(Resources.ResourcesPrognose, project);

		pcLink.ShowPreview();
	}

	public void InvoicingPlan(System.Collections.Generic.List<InvoicingPlan> invoicingPlans, InvoicingPlan selected, IReadonlyProject project, decimal budgetSum)
	{
		// The amount left is the budget minus all planned period amounts. Example: budget 1000
		// with plans of 300 and 450 gives 250; an empty list leaves the full budget, and plans
		// over budget give a negative value.
		decimal left = budgetSum - invoicingPlans.Sum(p => p.PeriodAmount);

		using IInvoicingPlanView view = invoicingPlanFactory(invoicingPlans, selected, project, budgetSum, left).View;

		// The view is disposed when the method returns, right after Show.
		_ = view.Show();
	}

	public void AccompanyLetters(Misazo.MeldeVan.CompositeUI.WinForms.Workspaces.IWorkspace workspace, IReadonlyProject project)
	{
		// Passes null for the merged report and the name, which sends the call down the tab-page
		// branch below.
		AccompanyLetters(workspace, project, null, null);
	}

	public void AccompanyLetters(Misazo.MeldeVan.CompositeUI.WinForms.Workspaces.IWorkspace workspace, IReadonlyProject project, MergedReport merged, string reportName)
	{
		// A new view is built only when TryActivate returns false, so an accompany-letter view
		// that can be activated is reused rather than opened a second time.
		if (!workspace.TryActivate<IAccompanyLetterView>(null))
		{
			IAccompanyLetterView view = accompanyLetterFactory(project, merged, reportName).View;

			view.Dock = System.Windows.Forms.DockStyle.Fill;

			// With a merged report the view opens as a modal, sizable window centred on its
			// parent; the smart-part info must be a WindowSmartPartInfo for the cast to succeed.
			if (merged != null)
			{
				workspace.Show(view, c =>
				{
					Misazo.MeldeVan.CompositeUI.WinForms.SmartParts.WindowSmartPartInfo info = (Misazo.MeldeVan.CompositeUI.WinForms.SmartParts.WindowSmartPartInfo)c;

					info.ControlBox = true;
					info.Modal = true;
					info.Icon = Images.Properties.Resources.meldevan;
					info.Text = Resources.AccompanyLettersReport;
					info.ClientSize = view.Size;
					info.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
					info.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
				});
			}
			else
			{
				((Misazo.MeldeVan.CompositeUI.WinForms.Workspaces.XtraTabWorkspace)workspace).Show(view, info =>
				{
					info.Text = Resources.AccompanyLettersReport;
					info.Image = Images.Properties.Resources.mail_16x16;
				});
			}
		}
	}

	public void Budget(IReadonlyProject project, System.Guid[] ids, System.Collections.Generic.List<System.Guid> selectedIds, Revision revision, bool firstLvl, System.Collections.Generic.KeyValuePair<string, bool>[] sortInfo, System.Collections.Generic.KeyValuePair<string, bool>[] calcSortInfo)
	{
		using IBudgetReportView view = budgetReportFactory(project, ids, selectedIds, revision, sortInfo, calcSortInfo).View;

		// FirstLevelOnly is set after the factory has built the view but before it is shown, so
		// the setting is in place when the view opens.
		view.FirstLevelOnly = firstLvl;

		_ = view.Show();
	}

	public void ProductionPlan(IReadonlyProject project, System.Collections.Generic.List<Domain.Entities.ProductionPlan> list, Domain.Entities.ProductionPlan plan)
	{
		using IProductionPlanReportView view = productionPlanReportFactory(project, list, plan).View;

		_ = view.Show();
	}

	public void Subcontract(IReadonlyProject project, Domain.Entities.Tender tender, Subcontractor subcontractor, System.Guid[] revisionKeys)
	{
		using ISubcontractReportView view = subcontractReportFactory(project, tender, subcontractor, revisionKeys).View;

		_ = view.Show();
	}

	public void Addition(IReadonlyProject project, System.Collections.Generic.List<Addition> list, Addition addition)
	{
		using IAdditionsReportView view = additionsReportFactory(project, addition, list).View;

		_ = view.Show();
	}

	public void IncomingInvoices(IncomingInvoicePrint args)
	{
		using IIncomingInvoicesReportView view = incomingInvoicesReportFactory(args).View;

		_ = view.Show();
	}

	public void OutgoingInvoices(IReadonlyProject project, System.Collections.Generic.List<OutgoingInvoice> list, OutgoingInvoice invoice, System.Collections.Generic.List<Timework> timeworks, System.Nullable<System.DateTime> from, System.Nullable<System.DateTime> to, bool withNr)
	{
		using IInvoiceReportView view = invoiceReportFactory(project, invoice, list, timeworks, from, to, withNr).View;

		_ = view.Show();
	}

	public void TimeRegistration(System.Collections.Generic.List<Timework> list, System.Nullable<System.DateTime> from, System.Nullable<System.DateTime> to)
	{
		using ITimeRegisteringReportView view = timeRegisteringReportFactory(list, from, to).View;

		_ = view.Show();
	}

	public void Machines()
	{
		using IMachineRegistryReportView view = machineRegistryReportFactory().View;

		_ = view.Show();
	}

	public void Workers()
	{
		using IWorkerReportView view = workerReportFactory().View;

		_ = view.Show();
	}

	public void ResourceStatistics(System.Guid projectId, System.Collections.Generic.List<StatResource> list, StatisticShowMode showMode)
	{
		using IResourceStatisticsReportView view = resourceStatisticsReportFactory(projectId, list, showMode).View;

		_ = view.Show();
	}

	public void Measurements(System.Guid projectId, System.Guid[] budgetKeys, System.Nullable<System.Guid> additionId)
	{
		using IMeasurementView view = measurementFactory(projectId, budgetKeys, additionId).View;

		view.Show();
	}

	public string GetPriceRequestReportName(string name, IReadonlyProject project, Domain.Entities.Tender tender)
	{
		// Adds the tender to the usual project-based report name so that price request files can
		// be told apart by tender.
		return Service.GetReportName(name, project, tender);
	}

	public async System.Threading.Tasks.Task GeneratePriceRequestReportAsync(IReadonlyProject project, Subcontractor subcontractor, Domain.Entities.Tender tender, bool currentSorting, string filename)
	{
		// Uses the query's default options; GenerateOrderReportAsync differs only in asking for
		// the person and for offered items only.
		TenderReport input = await mediator.Send(new GetTenderReport(subcontractor, tender, project.Id, currentSorting));

		// The rich text factory, description generator and JSON serializer go to the report, which
		// is then exported to the given file without any preview.
		XrPriceRequest report = new(input, richTextFactory, descriptionGenerator, jsonSerializer);

		await report.ExportToPdfAsync(filename);
	}

	public async System.Threading.Tasks.Task GenerateOrderReportAsync(IReadonlyProject project, Subcontractor subcontractor, Domain.Entities.Tender tender, bool currentSorting, string filename)
	{
		// IncludePerson and OnlyOffered narrow the same tender query used for price requests to
		// what an order needs.
		TenderReport input = await mediator.Send(new GetTenderReport(subcontractor, tender, project.Id, currentSorting)
		{
			IncludePerson = true,
			OnlyOffered = true
		});

		XrOrder report = new(input, richTextFactory, descriptionGenerator, jsonSerializer);

		// Writes the order report as a PDF to the path given by the caller, without showing a
		// preview.
		await report.ExportToPdfAsync(filename);
	}
}
