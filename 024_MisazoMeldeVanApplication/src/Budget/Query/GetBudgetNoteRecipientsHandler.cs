/*
 * Answers a query for budget note recipients by narrowing an EF Core query with whichever filters
 * the request sets. When a user id comes with project and tenant ids, the injected project-users
 * handler decides whether that user is the project leader, so rows flagged for the leader also
 * match. With a project id, rows are loaded with their budget's addition id and notes, kept only
 * when their note is active, and returned with AdditionId set; otherwise the filtered query is
 * returned directly.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Gets list of recipients of budget note
/// </summary>
public class GetBudgetNoteRecipientsHandler : IRequestHandler<GetBudgetNoteRecipients, List<BudgetNoteRecipient>>
{
    private IApplicationDbContext db;
    private INotesConverter notesConverter;
    private IRequestHandler<GetProjectUsers, List<Domain.Entities.User>> usersHandler;

    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="db">DB context</param>
    /// <param name="notesConverter">Component which converts Notes of any TContainer to NoteEntry objects</param>
    public GetBudgetNoteRecipientsHandler(IApplicationDbContext db, INotesConverter notesConverter, IRequestHandler<GetProjectUsers, List<Domain.Entities.User>> usersHandler)
    {
        this.db = db;
        this.notesConverter = notesConverter;
        this.usersHandler = usersHandler;
    }

    /// <summary>
    /// Process the request into the response
    /// </summary>
    /// <param name="request">The request</param>
    /// <returns>The response</returns>
    public async Task<List<BudgetNoteRecipient>> Handle(GetBudgetNoteRecipients request, CancellationToken cancel)
    {
        IQueryable<BudgetNoteRecipient> query = db.BudgetNoteRecipient;

        if (request.BudgetId != null)
            query = query.Where(p => p.BudgetId == request.BudgetId);

        if (request.UserId != null)
        {
            // Stays false unless both project and tenant ids are set, leaving only direct UserId
            // matches.
            var toLeader = false;
            if (request.ProjectId != null && request.TenantId != null)
            {
                var usersRequest = new GetProjectUsers(request.ProjectId.Value, request.TenantId.Value);
                var users = await usersHandler.Handle(usersRequest, cancel).ConfigureAwait(false);
                var leader = users.FirstOrDefault(p => p.IsProjectLeader);
                // If no user is leader, leader?.Id is null and never equals the non-null UserId,
                // so toLeader stays false.
                toLeader = request.UserId == leader?.Id;
            }
            query = query.Where(p => p.UserId == request.UserId || (p.ToProjectLeader && toLeader));
        }

        if (request.ProjectId != null)
            query = query.Where(p => p.Budget.ProjectId == request.ProjectId);

        if (request.IsRead != null)
            query = query.Where(p => p.IsRead == request.IsRead);

        if (request.ProjectId != null)
        {
            var q = await query.Select(p => new
            {
                Recipient = p,
                AdditionId = p.Budget.AdditionId,
                Notes = p.Budget.Notes
            }).ToListAsync(cancel).ConfigureAwait(false);

            // Grouping by Notes converts each distinct notes value once; active entry ids from all
            // loaded budgets are pooled into one array.
            var notes = q.GroupBy(p => p.Notes).SelectMany(p => notesConverter.ToList(p.Key, false))
                .Where(p => p.IsActive).Select(p => p.Id)
                .ToArray();

            // Runs in memory, so a recipient is kept when its NoteId matches any pooled active id,
            // including one from another budget's notes.
            return q.Where(p => notes.Contains(p.Recipient.NoteId))
                .Select(p =>
                {
                    // AdditionId comes from the budget selected alongside the recipient.
                    p.Recipient.AdditionId = p.AdditionId;
                    return p.Recipient;
                })
                .ToList();
        }

        // Without a project id, no active-note check runs and AdditionId is left unset.
        return await query.ToListAsync(cancel).ConfigureAwait(false);
    }
}
