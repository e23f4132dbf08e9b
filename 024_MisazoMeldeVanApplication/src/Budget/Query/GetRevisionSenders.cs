/*
 * Lists the distinct sender labels of a project's revisions for one addition. Each label is the
 * sender and company names joined by " - ". Non-alphanumeric characters are trimmed from both
 * ends, so a label with only one name set loses the dangling separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Query
{
    public record GetRevisionSenders(Guid ProjectId, Guid? AdditionId = null) : IRequest<List<string>>;

    public class GetRevisionSendersHandler(IApplicationDbContext db) : IRequestHandler<GetRevisionSenders, List<string>>
    {
        public async Task<List<string>> Handle(GetRevisionSenders request, CancellationToken cancel)
        {
            var senderLabels = (await db.Revision
                .Where(c => c.ProjectId == request.ProjectId && c.AdditionId == request.AdditionId)
                .Where(c => !string.IsNullOrEmpty(c.SenderName) || !string.IsNullOrEmpty(c.CompanyName))
                .OrderBy(c => c.Created)
                .Select(p => $"{p.SenderName} - {p.CompanyName}")
                .Distinct()
                .ToListAsync(cancel)
                .ConfigureAwait(false)
            ).Select(TrimEx);

            // Trimming can turn labels empty or make them equal, so empty labels are dropped and
            // duplicates are removed a second time.
            return senderLabels
                .Where(p => !string.IsNullOrEmpty(p))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Strips from both ends any character that is not a letter or digit. For example, " -
        /// Acme" becomes "Acme" and "Jan - " becomes "Jan", while inner separators such as in "Jan
        /// - Acme" stay.
        /// </summary>
        private string TrimEx(string s)
        {
            return s.Trim(s.Where(p => !char.IsLetterOrDigit(p)).ToArray());
        }
    }
}
