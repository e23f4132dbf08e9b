/*
 * Exposes the Entity Framework Core context's entity sets as queryables for the
 * IApplicationDbContext contract. Each property calls Set<T>() on every read, so callers get this
 * context's own set for that entity type. The set is typed as IQueryable, so only query operators,
 * not Add or Remove, are visible through it.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.Extensions.Logging;
using System;
using System.Data.Common;
using System.Linq;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Data
{
    public partial class DataContext : DbContext, IApplicationDbContext
    {
        /// <summary>
        /// Queries built on these properties run only when enumerated. By default, the entities
        /// they return are tracked by this context, so edits to them are written on a later
        /// SaveChanges.
        /// </summary>
        public IQueryable<TimeRegistrationSettings> TimeRegistrationSettings => Set<TimeRegistrationSettings>();
        public IQueryable<Timework> Timework => Set<Timework>();
        public IQueryable<TrashedPost> TrashedPost => Set<TrashedPost>();
        public IQueryable<User> User => Set<User>();
        public IQueryable<UserDefinedField> UserDefinedField => Set<UserDefinedField>();
        public IQueryable<UserProject> UserProject => Set<UserProject>();
        public IQueryable<UserRole> UserRole => Set<UserRole>();
        public IQueryable<VismaExportInvoice> VismaExportInvoice => Set<VismaExportInvoice>();
        public IQueryable<WorkCode> WorkCode => Set<WorkCode>();
        public IQueryable<WorkCodeDocument> WorkCodeDocument => Set<WorkCodeDocument>();
        public IQueryable<Worker> Worker => Set<Worker>();
        public IQueryable<WorkerAdditionalCost> WorkerAdditionalCost => Set<WorkerAdditionalCost>();
        public IQueryable<WorkerAdditionalFeeCode> WorkerAdditionalFeeCode => Set<WorkerAdditionalFeeCode>();
        public IQueryable<WorkerAddress> WorkerAddress => Set<WorkerAddress>();
        public IQueryable<ZipCode> ZipCode => Set<ZipCode>();

    }
}
