/*
 * Builds a time work report from a list of time entries already passed in with the request. The
 * entries are filtered by the request's switches, then each one is copied into a flat report row
 * with names resolved from its related worker, machine, project, fee code, cost group and
 * addition. Company details and, when a project id is given, the project are fetched through the
 * injected handlers before the rows are built. After that every row receives a period value taken
 * from its month or its week, depending on ByMonth.
 */
using MediatR;


namespace Misazo.MeldeVan.Application.Reports.Query
{
    using Misazo.MeldeVan.Application.Reports.Models;
    public record GetTimeworkReport(List<Misazo.MeldeVan.Domain.Entities.Timework> Timeworks) : IRequest<TimeworkReport>
    {
        public Guid? ProjectId { get; init; }
        public bool PrintDate { get; init; }
        public bool PrintFeeCodeSummary { get; init; }
        public DateTime? From { get; init; }
        public DateTime? To { get; init; }
        public bool Printed { get; init; }
        public float? ContainerWidth { get; init; }
        public bool OnlyWorkers { get; set; }
        public bool OnlyMachines { get; set; }
        public bool ByMonth { get; set; }
        public bool ByOwner { get; set; }
    }

    /// <summary>
    /// Depends only on the two injected handlers; the time entries themselves are not loaded here,
    /// so their related objects must already be filled for names to appear.
    /// </summary>
    public class GetTimeworkReportHandler : IRequestHandler<GetTimeworkReport, TimeworkReport>
    {
        private readonly IRequestHandler<GetCompany, Company> _companyHandler;
        private readonly IRequestHandler<GetProject, Project?> _projectHandler;

        public GetTimeworkReportHandler(
            IRequestHandler<GetCompany, Company> companyHandler,
            IRequestHandler<GetProject, Project?> projectHandler)
        {
            _companyHandler = companyHandler;
            _projectHandler = projectHandler;
        }

        public async Task<TimeworkReport> Handle(GetTimeworkReport request, CancellationToken cancel)
        {
            // AsEnumerable lets the filters below be chained without running; they are evaluated
            // once, when ToList builds the rows.
            var timeWorks = request.Timeworks.AsEnumerable();

            // The filters combine; with OnlyWorkers and OnlyMachines both set, only entries with
            // both a worker id and a machine id remain.
            if (request.OnlyWorkers)
                timeWorks = timeWorks.Where(p => p.WorkerId != null);
            if (request.OnlyMachines)
                timeWorks = timeWorks.Where(p => p.MachineId != null);
            if (request.Printed)
                timeWorks = timeWorks.Where(p => p.Print);

            // The company is awaited first and the project second, so the two lookups run one
            // after the other; a null ProjectId leaves Project null without calling the project
            // handler.
            var timeworkReport = new TimeworkReport
            {
                Company = await _companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false),
                Project = request.ProjectId != null
                    ? await _projectHandler.Handle(new GetProject(request.ProjectId.Value, false), cancel).ConfigureAwait(false)
                    : null,
                PrintDate = request.PrintDate,
                PrintFeeCodeSummary = request.PrintFeeCodeSummary,
                OnlyMachines = request.OnlyMachines,
                ByMonth = request.ByMonth,
                ByOwner = request.ByOwner,
                From = request.From,
                To = request.To,
                ContainerWidth = request.ContainerWidth,
                TimeWorks = timeWorks.Select(p => new Models.Timework()
                {
                    CostGroupName = p.CostGroup?.Description,
                    FeeCodeCode = p.FeeCode?.Code,
                    FeeCodeName = p.FeeCode?.Description,
                    ProjectName = p.Project?.Name,
                    ProjectNumber = p.Project?.Number,
                    From = p.WorktimeFrom,
                    OwnerCode = p.WorkerId != null ? p.Worker?.Code : p.Machine?.Code,
                    OwnerName = p.WorkerId != null ? p.Worker?.FullName : p.Machine?.Name,
                    WorkerId = p.WorkerId,
                    MachineId = p.MachineId,
                    ProjectId = p.ProjectId,
                    AdditionId = p.AdditionId,
                    AdditionNr = p.Addition?.SequenceNr ?? 0,
                    AdditionType = p.Addition?.AdditionTypeName,
                    AdditionNumber = p.Addition?.Number,
                    ResourceName = p.ResourceName,
                    Notes = p.Notes,
                    Quantity = p.Quantity,
                    FromPrinted = p.WorktimeFromPrinted,
                    ToPrinted = p.WorktimeToPrinted,
                    QuantityPrinted = p.QuantityPrinted,
                }).ToList()
            };

            // Period can only be set after the rows exist, because it reads each row's own Month
            // or Week value and the report's ByMonth switch.
            foreach (var timework in timeworkReport.TimeWorks)
            {
                timework.Period = timeworkReport.ByMonth ? timework.Month : timework.Week;
            }

            return timeworkReport;
        }
    }
}
