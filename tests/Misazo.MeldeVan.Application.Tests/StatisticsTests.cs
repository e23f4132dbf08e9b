/*
 * Seeds one project with budget posts, additions, measurements, invoices, timework,
 * construction-day utilization and a subcontractor tender, then checks each statistics request
 * against figures worked out from those rows. InitializeAsync runs before each test on a new
 * instance of the class. It creates the project through the mediator and writes the other rows
 * through one context from _app.Db(), so each test reads a freshly seeded SQLite store that
 * DisposeAsync releases. The resource group statistics handler is constructed directly so it can
 * be given a customer list.
 */
using System.Globalization;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using Misazo.MeldeVan.Domain.Entities;
using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;
using ResourceRow = Misazo.MeldeVan.Domain.Entities.Resource;

/// <summary>
/// One project with a contract post and two additions (one budgeted but not yet approved, one
/// approved), a worker and a machine with their hours, an invoice, construction days and a
/// subcontractor's offer; each statistics request is checked against the figures of these rows.
/// </summary>
public class StatisticsTests : IAsyncLifetime
{
    /// <summary>
    /// The Guids are fixed before seeding so the assertions can compare returned ids and group keys
    /// with the seeded rows.
    /// </summary>
    private readonly AppHost _app = new(sqlite: true);
    private Guid _project;
    private readonly Guid _group = Guid.CreateVersion7(), _costGroup = Guid.CreateVersion7(), _workerRes = Guid.CreateVersion7(),
        _machineRes = Guid.CreateVersion7(), _crewRes = Guid.CreateVersion7(), _worker = Guid.CreateVersion7(), _machine = Guid.CreateVersion7(),
        _contract = Guid.CreateVersion7(), _badAddition = Guid.CreateVersion7(), _okAddition = Guid.CreateVersion7(),
        _customer = Guid.CreateVersion7(), _tender = Guid.CreateVersion7();

    public async Task InitializeAsync()
    {
        // The project goes through CreateProject and SaveProject as the program makes one; its
        // name P is what GetWrongAdditionStats is expected to report.
        var project = await _app.Mediator.Send(new CreateProject(_app.User.Id));
        project.Name = "P";
        await _app.Mediator.Send(new SaveProject(project));
        _project = project.Id;
        Guid Id() => Guid.CreateVersion7();

        await using var db = _app.Db();
        // Every resource is in this one group, so the group statistics expect a single group key,
        // and the summary rows' names Crew hours and Crew come from _crewRes and this group.
        db.Track(new ResourceGroup { Id = _group, Name = "Crew" });
        db.Track(new CostGroup { Id = _costGroup, Code = "10", Description = "Ground" });
        db.Track(new ResourceRow { Id = _workerRes, Name = "Builder", ResourceType = ResourceType.Worker, ResourceGroupId = _group, ProjectId = _project });
        db.Track(new ResourceRow { Id = _machineRes, Name = "Digger", ResourceType = ResourceType.Machine, ResourceGroupId = _group, UnspecType = ResTypeUnspecType.Unspecified });
        db.Track(new ResourceRow { Id = _crewRes, Name = "Crew hours", ResourceType = ResourceType.Human, ResourceGroupId = _group });
        db.Track(new Worker { Id = _worker, Firstname = "Ola", Lastname = "Nord", Code = "W1", ResourceId = _workerRes });
        db.Track(new Machine { Id = _machine, Name = "Digger 1", Code = "M1", ResourceId = _machineRes });

        // Contract post: 10 at 10 priced 100, prognosed at 12, so the expected corrected price is
        // 12 x 10 = 120 and the calculation's 20 hours scale to 20 x 12 / 10 = 24.
        db.Track(new BudgetPost { Id = _contract, ProjectId = _project, PostNr = "01", Quantity = 10m, PrognosedQuantity = 12m, PostCost = 80m, PostPrice = 100m, UnitPrice = 10m, CostGroupId = _costGroup, UnitName = "m" });
        db.Track(new Calculation { Id = Id(), BudgetId = _contract, ResourceId = _workerRes, ResourceQuantity = 20m, PostCost = 60m });
        // Only the addition in BudgetCreated status is expected in the wrong-addition list. Both
        // additions count in AdditionsCount, yet only the approved one's post price 50 is expected
        // in AdditionsOrigPrice.
        db.Track(new Addition { Id = _badAddition, ProjectId = _project, Number = "1", Name = "Bad", AdditionStatus = AdditionStatus.BudgetCreated });
        db.Track(new Addition { Id = _okAddition, ProjectId = _project, Number = "2", Name = "Ok", AdditionStatus = AdditionStatus.Approved });
        var badPost = Id();
        db.Track(new BudgetPost { Id = badPost, ProjectId = _project, AdditionId = _badAddition, PostNr = "A1", Quantity = 3m, PostPrice = 30m, UnitName = "m" });
        db.Track(new BudgetPost { Id = Id(), ProjectId = _project, AdditionId = _okAddition, PostNr = "A2", Quantity = 1m, PrognosedQuantity = 1m, PostCost = 40m, PostPrice = 50m, UnitName = "m" });
        // The measurement, the invoice item and post A1 all point at the unapproved addition. They
        // give it one production row (1.5, done) and two item rows: 3 for A1 and 2 for the
        // invoice.
        db.Track(new MeasurementItem { Id = Id(), BudgetId = badPost, Quantity = 1.5m, Date = new DateTime(2026, 1, 8), Notes = "done" });
        var invoice = Id();
        db.Track(new Domain.Entities.OutgoingInvoice { Id = invoice, ProjectId = _project, SequenceNr = 1, InvoiceDate = new DateTime(2026, 1, 10), PeriodAmount = 100m, OutgoingInvoiceType = OutgoingInvoiceType.Period });
        db.Track(new OutgoingInvoiceItem { Id = Id(), OutgoingInvoiceId = invoice, BudgetId = badPost, AdditionId = _badAddition, PeriodQuantity = 2m });
        db.Track(new IncomingInvoiceItem { Id = Id(), ProjectId = _project, Amount = 70m });

        // Worker entries of 8 h and 3 h in the week of 5 January 2026 carry a cost group, and the
        // 3 h are also on the approved addition. The 2 machine hours and the 1 December 2025
        // worker hour have none. Worker totals are 12 h and 600.
        db.Track(new Timework { Id = Id(), ProjectId = _project, WorkerId = _worker, Quantity = 8m, TotalCost = 400m, WorktimeFrom = new DateTime(2026, 1, 5, 7, 0, 0), CostGroupId = _costGroup });
        db.Track(new Timework { Id = Id(), ProjectId = _project, MachineId = _machine, Quantity = 2m, TotalCost = 300m, WorktimeFrom = new DateTime(2026, 1, 6, 7, 0, 0) });
        db.Track(new Timework { Id = Id(), ProjectId = _project, WorkerId = _worker, Quantity = 3m, TotalCost = 150m, WorktimeFrom = new DateTime(2026, 1, 7, 7, 0, 0), CostGroupId = _costGroup, AdditionId = _okAddition });
        db.Track(new Timework { Id = Id(), ProjectId = _project, WorkerId = _worker, Quantity = 1m, TotalCost = 50m, WorktimeFrom = new DateTime(2025, 12, 1, 7, 0, 0) });

        // Construction days: an 8-hour day and a day without hours, whose relation has a utilization row.
        Guid day1 = Id(), day2 = Id(), noHours = Id(), added = Id(), notApproved = Id();
        db.Track(new Constructions { Id = day1, Project_Id = _project, Day = new DateTime(2026, 1, 5), Hours = 8m });
        db.Track(new Constructions { Id = day2, Project_Id = _project, Day = new DateTime(2026, 1, 6) });
        // Day one's 2 units of 8 hours give 16; its timework 7, produced 5 and measured 1 feed the
        // budget summary row.
        db.Track(new Constructions_Resource_XXL { Id = Id(), Construction_Id = day1, Resource_Id = _crewRes, Resource_Type = ResourceType.Human, CostGroup_Id = _costGroup, XXL = 2m, XXLProduced = 5m, XXLMeasurement = 1m, XXLTimework = 7m });
        db.Track(new Constructions_Resource_XXL { Id = noHours, Construction_Id = day2, Resource_Id = _crewRes, Resource_Type = ResourceType.Human, CostGroup_Id = _costGroup, XXL = 1m, XXLTimework = 2m, XXLNotZero = 1m });
        // The utilization row takes the day-two XXL row's Id as its own, the only thing tying the
        // two together in this seed.
        db.Track(new RelationTimeUtilization { Id = noHours, ProjectId = _project, ResourceType = ResourceType.Human, Quantity = 4m, Ratio = 3m });
        db.Track(new Constructions_Resource_Side { Id = Id(), Construction_Id = day1, Resource_Id = _crewRes, Resource_Type = ResourceType.Human, CostGroup_Id = _costGroup, SideProduced = 2m, SideTimework = 3m });
        // Only the approved resource addition's 5 is expected in the Addition summary row; the
        // notified one's 9 is not counted.
        db.Track(new ResourceAddition { Id = added, ResourceId = _crewRes, Quantity = 5m, Status = AdditionStatus.Approved });
        db.Track(new ResourceAddition { Id = notApproved, ResourceId = _crewRes, Quantity = 9m, Status = AdditionStatus.Notified });
        db.Track(new Resource_Addition { Id = Id(), Addition_Id = added, Project_Id = _project });
        db.Track(new Resource_Addition { Id = Id(), Addition_Id = notApproved, Project_Id = _project });

        // A subcontractor's offer on the contract post, and the production control booked on it.
        Guid specification = Id(), revision = Id(), tenderBudget = Id(), subcontractor = Id(), offerRevision = Id(), offer = Id(), control = Id(), post = Id();
        db.Track(new Customer { Id = _customer, Name = "Sub AS" });
        db.Track(new TenderSpecification { Id = specification, SpecificationRevisionId = revision });
        // Tender sequence 1 and name Ground are expected to print together as "1 Ground".
        db.Track(new Tender { Id = _tender, ProjectId = _project, Name = "Ground", SequenceNr = 1, TenderSpecificationId = specification });
        db.Track(new TenderBudget { Id = tenderBudget, TenderId = _tender, BudgetId = _contract, ResourceId = _workerRes, PostNr = "01", RequestedQuantity = 10m });
        db.Track(new Subcontractor { Id = subcontractor, TenderId = _tender, CustomerId = _customer });
        db.Track(new OfferRevision { Id = offerRevision, SubcontractorId = subcontractor, Created = new DateTime(2026, 1, 2) });
        // The offer's PostCost 90 is the expected OfferedCost and OriginalCost. Of its two
        // resource offers, the non-summary one carries the unit cost 4 that the calculated costs
        // use.
        db.Track(new Offer { Id = offer, SubcontractorId = subcontractor, TenderBudgetId = tenderBudget, OfferRevisionId = offerRevision, PostCost = 90m });
        db.Track(new ResourceOffer { Id = Id(), OfferId = offer, UnitCost = 4m });
        db.Track(new ResourceOffer { Id = Id(), OfferId = offer, UnitCost = 100m, IsSummary = true });
        db.Track(new SpecificationRevisionPosition { Id = Id(), SpecificationRevisionId = revision, PostNr = "01", ResourceGroupId = _group, ContractorId = _customer, ResourceId = _workerRes, Description = "Dig" });
        db.Track(new ControlPost { Id = post, BudgetId = tenderBudget });
        db.Track(new PostControl { Id = control, PostId = post });
        // The task's amount 500 is the expected RealCost both per customer and per group, and its
        // quantity 5 of the requested 10 is the half done.
        db.Track(new PostControlTask { Id = Id(), PostControlId = control, TaskPostControlId = control, TenderBudgetId = _contract, CustomerId = _customer, TenderId = _tender, ResourceGroupId = _group, Amount = 500m, Quantity = 5m });
        await db.SaveChangesAsync();
    }

    public Task DisposeAsync()
    {
        // Disposing the host after each test releases its SQLite store, so no test sees rows
        // changed by another.
        _app.Dispose();
        return Task.CompletedTask;
    }

    [Fact]
    public async Task WrongAdditionsListTheBudgetedAdditionWithItsRowsAndNotTheApprovedOne()
    {
        var result = await _app.Mediator.Send(new GetWrongAdditionStats(_project));

        var wrong = Assert.Single(result);
        Assert.Equal(("P", "1", "Bad", AdditionStatus.BudgetCreated), (wrong.ProjectName, wrong.Nr, wrong.AdditionName, wrong.Status));
        // Type 1 rows are budget posts with their quantity and post number; type 2 rows are
        // invoice lines with their period quantity.
        Assert.Equal([(1, 3m, "A1"), (2, 2m, "Invoice")], wrong.Items.Select(p => (p.Type, p.Quantity, p.Name)));
        Assert.Equal([(0, 1.5m, "done")], wrong.Productions.Select(p => (p.Type, p.Quantity, p.Name)));
    }

    [Fact]
    public async Task TimeSummarySumsConstructionDaysSideWorkAndApprovedResourceAdditions()
    {
        // Default hours are passed as a string, and "8" fills the day that has none. With no
        // dates, both construction days count.
        var result = await _app.Mediator.Send(new GetSummaryTimeStatistics(_project, null, null, "8", "6"));

        // The 8-hour day counts 2 x 8, the day without hours 1 x 8 default hours; its timework is 2
        // as booked plus 2 x the utilization ratio 3.
        Assert.Equal([(SummaryTimeStatType.Budget, (Guid?)_costGroup, 24m, 15m, 5m, 1m), (SummaryTimeStatType.SideWork, _costGroup, 0m, 3m, 2m, 0m), (SummaryTimeStatType.Addition, null, 5m, 0m, 0m, 0m)],
            result.Select(p => (p.Type, p.CostGroupId, p.ResourceQuantity, p.TimeworkQuantity, p.ProducedQuantity, p.MeasurementQuantity)));
        Assert.All(result, p => Assert.Equal(("Crew hours", "Crew"), (p.ResourceName, p.ResourceGroupName)));
        Assert.Equal("10 Ground", result[0].CostGroupName);

        // 5 January alone: only the 8-hour day (2 x 8, timework 7) and its side work.
        var day = await _app.Mediator.Send(new GetSummaryTimeStatistics(_project, new DateTime(2026, 1, 5), new DateTime(2026, 1, 5), "8", "6"));
        // Ending on 5 January drops day two, leaving 16 hours and timework 7. The side work is on
        // day one and keeps its 3, and the resource addition's 5 is expected in every range.
        Assert.Equal([(16m, 7m), (0m, 3m), (5m, 0m)], day.Select(p => (p.ResourceQuantity, p.TimeworkQuantity)));
    }

    [Fact]
    public async Task TimeSummaryWithOnlyAStartDateLeavesTheEndOpen()
    {
        // A start of 5 January with no end keeps both days, so the totals equal the unfiltered 24
        // and 15.
        var result = await _app.Mediator.Send(new GetSummaryTimeStatistics(_project, new DateTime(2026, 1, 5), null, "8", "6"));

        Assert.Equal([(24m, 15m), (0m, 3m), (5m, 0m)], result.Select(p => (p.ResourceQuantity, p.TimeworkQuantity)));
    }

    [Fact]
    public async Task TimeSummaryWithOnlyAnEndDateLeavesTheStartOpen()
    {
        // An end of 5 January with no start gives the same figures as the single-day case, 16 and
        // 7.
        var result = await _app.Mediator.Send(new GetSummaryTimeStatistics(_project, null, new DateTime(2026, 1, 5), "8", "6"));

        Assert.Equal([(16m, 7m), (0m, 3m), (5m, 0m)], result.Select(p => (p.ResourceQuantity, p.TimeworkQuantity)));
    }

    [Fact]
    public async Task TimeSummaryReadsDefaultHoursWithAFractionUnderAPointCulture()
    {
        // The invariant culture makes "7.5" read with a point as its decimal separator.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var result = await _app.Mediator.Send(new GetSummaryTimeStatistics(_project, null, null, "7.5", "6"));

        // 2 x 8 on the 8-hour day and 1 x 7.5 default hours on the day without hours.
        Assert.Equal(23.5m, result[0].ResourceQuantity);
    }

    [Fact]
    public async Task UnspecifiedHoursAreTheHoursWithoutCostGroupInTheRange()
    {
        // From 1 January 2026 the December hour is out of range and the other worker hours have a
        // cost group, leaving the machine's 2 hours as the one row.
        var result = await _app.Mediator.Send(new GetUnspecifiedHours(_project, new DateTime(2026, 1, 1), null));

        var unit = Assert.Single(result);
        Assert.Equal(((Guid?)_machine, "M1", "Digger 1", 2m), (unit.MachineId, unit.Code, unit.Name, unit.Hours));
    }

    [Fact]
    public async Task TimeworkIsSummedPerResourceGroupAndWeek()
    {
        var result = await _app.Mediator.Send(new GetTimeworkStatisticsByResourceGroup(_project));

        // Week 49 of 2025 holds the 1 December hour (1 h, 50). Week 2 of 2026 holds the January
        // entries: 8 + 3 = 11 worker hours costing 400 + 150 = 550, and 2 machine hours costing
        // 300.
        Assert.Equal([(2025, 49, 1m, 50m, 0m, 0m), (2026, 2, 11m, 550m, 2m, 300m)],
            result.OrderBy(p => p.Year).Select(p => (p.Year, p.Week, p.WorkerHours, p.WorkerCost, p.MachineHours, p.MachineCost)));
        Assert.All(result, p => Assert.Equal(_group, p.ResourceGroupId));
    }

    [Fact]
    public async Task ProjectStatisticsGiveBudgetHoursInvoicesAndCharts()
    {
        // No filters are given, so the single seeded project is the only item.
        var result = await _app.Mediator.Send(new GetProjectStatistics(null, null, null, null, ProjectFilterDateType.Created));

        var item = Assert.Single(result.Items);
        Assert.Equal((100m, 120m, 50m, 2), (item.PostPrice, item.CorrectedPostPrice, item.AdditionsOrigPrice, item.AdditionsCount));
        // Calculated worker hours and cost come from the calculation's 20 and 60; corrected to the
        // prognosis they are 24.
        Assert.Equal((20m, 24m, 60m), (item.CalcWorkerHours, item.CalcWorkerHoursCorrA, item.CalcWorkerCost));
        // Real figures: 8 + 3 + 1 = 12 worker hours costing 600, 2 machine hours costing 300, and
        // 70 from the incoming invoice item.
        Assert.Equal((12m, 600m, 2m, 300m, 70m), (item.WorkerHours, item.WorkerCost, item.MachineHours, item.MachineCost, item.InvoiceCost));
        Assert.Equal((1, 100m, 2m), (item.InvoiceCount, item.InvoicePrice, item.UnspecifiedHours));
        Assert.Equal((1, 14m, 2m), (result.TotalCount, result.TotalCost, result.UnspecifiedHours));
        // The 10 January invoice's 100 is charted under 1 January 2026, the first of its month.
        Assert.Equal(100m, result.InvoicedChartData[_project][new DateTime(2026, 1, 1)]);
        // Worker timework splits into 9 without an addition (8 + 1) and 3 on the addition; the
        // machine's 2 hours are expected under ResourceType.Vehicle.
        Assert.Equal([(ResourceType.Worker, SummaryTimeStatType.Budget, 9m), (ResourceType.Worker, SummaryTimeStatType.Addition, 3m), (ResourceType.Vehicle, SummaryTimeStatType.Budget, 2m)],
            result.HoursData[_project].OrderBy(p => p.ResourceType).ThenBy(p => p.Type).Select(p => (p.ResourceType, p.Type, p.TimeworkQuantity)));
    }

    [Fact]
    public async Task ResourceGroupStatisticsJoinRealOfferedAndCalculatedCosts()
    {
        // The handler is built directly with this list and the context, so the customer name Sub
        // AS is expected to come from this list.
        var customers = new EmptyCustomerList();
        customers.BindingList.Add(new Customer { Id = _customer, Name = "Sub AS" });
        await using var db = _app.Db();

        var result = await new GetResourceGroupStatisticsHandler(db, customers).Handle(new GetResourceGroupStatistics(_project), default);

        var byCustomer = result.Single(p => p.ShowMode == StatisticShowMode.Customer);
        Assert.Equal(("Sub AS", "1 Ground", 500m, 90m), (byCustomer.Name, byCustomer.Tender, byCustomer.RealCost, byCustomer.OfferedCost));
        // The expected 48 matches 4 x 12 and the expected 20 matches 4 x 5; the income 120 matches
        // the contract's corrected price.
        var cost = Assert.Single(byCustomer.CalculatedCosts);
        // Offer unit cost 4 x 10 on a post prognosed at 12 of 10, half of it done.
        Assert.Equal((90m, 48m, 20m, 120m), (cost.OriginalCost, cost.CorrectedCost, cost.CompletedCost, cost.Income));
        var byGroup = result.Single(p => p.ShowMode == StatisticShowMode.ResourceGroup);
        // The per-group row is keyed by _group, with the same real cost 500 and one calculated
        // cost.
        Assert.Equal((_group, 500m, 1), (byGroup.ResourceGroupId, byGroup.RealCost, byGroup.CalculatedCosts.Count));
    }
}
