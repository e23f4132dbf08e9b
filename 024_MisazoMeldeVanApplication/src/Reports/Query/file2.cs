/*
 * Builds a worker list report: company details come from the company handler, then every worker's
 * name and address are read from the database. The request has no parameters, so no filtering or
 * ordering is applied.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Application.Reports.Query
{
    public record GetWorkerReport : IRequest<WorkerReport>
    {
    }

    public class GetWorkerReportHandler : IRequestHandler<GetWorkerReport, WorkerReport>
    {
        private readonly IApplicationDbContext _db;
        private readonly IRequestHandler<GetCompany, Company> _companyHandler;

        public GetWorkerReportHandler(
            IApplicationDbContext db,
            IRequestHandler<GetCompany, Company> companyHandler)
        {
            _db = db;
            _companyHandler = companyHandler;
        }

        public async Task<WorkerReport> Handle(GetWorkerReport request, CancellationToken cancel)
        {
            // The company lookup finishes before the worker query starts, since both awaits sit in
            // one initializer and run in order.
            return new WorkerReport
            {
                Company = await _companyHandler.Handle(new GetCompany(), cancel).ConfigureAwait(false),
                Workers = await _db.Worker
                    .Select(p => new Models.Worker()
                    {
                        Firstname = p.Firstname,
                        Lastname = p.Lastname,
                        Address = p.Address,
                        Zip = p.Zip,
                        Place = p.Place,
                    })
                    .ToListAsync(cancel).ConfigureAwait(false)
            };
        }
    }
}
