/*
 * Answers a MediatR query with the number of ProjectSyncInfo rows for a project whose Conflict is
 * set. The count is done in the database by CountAsync, so an unknown project or one without
 * conflicts gives zero.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

#nullable enable

namespace Misazo.MeldeVan.Application.GeminiConnected.Query
{
    /// <summary>
    /// Counts the number of synchronization conflicts for a specific project.
    /// </summary>
    public record CountSyncConflicts(Guid ProjectId) : IRequest<int>; 
    
    /// <inheritdoc />
    public class CountSyncConflictsHandler : IRequestHandler<CountSyncConflicts, int> {
        /// <summary>
        /// Sole dependency; the handler keeps no other state.
        /// </summary>
        private readonly IApplicationDbContext _db;

        public CountSyncConflictsHandler(IApplicationDbContext db) { _db = db; }

        /// <inheritdoc />
        public Task<int> Handle(CountSyncConflicts request, CancellationToken cancel) 
            => _db.ProjectSyncInfo.CountAsync(c => c.ProjectId == request.ProjectId && c.Conflict != null, cancel); 
    }
}
