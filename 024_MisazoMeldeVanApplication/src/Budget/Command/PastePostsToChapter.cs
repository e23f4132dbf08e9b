/*
 * Moves budgets into a chosen chapter and numbers them after the chapter's highest existing
 * sequence number. A null or predefined chapter is rejected with `false`. If the top existing
 * entry has a `SequenceNr2`, new budgets share its `SequenceNr1` and count on in `SequenceNr2`;
 * otherwise they count on in `SequenceNr1`. Post numbers are then computed by market, and the
 * budgets are saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command
{
    /// <summary>
    /// paste posts to other chapter command
    /// </summary>
    public record PastePostsToChapter(IReadonlyPostnrChapter Chapter, List<Domain.Entities.Budget> Budgets, PostnrChapterTree Tree) : MediatR.IRequest<bool>;

    /// <summary>
    /// paste posts to other chapter command handler
    /// </summary>
    public class PastePostsToChapterHandler : BudgetBase, MediatR.IRequestHandler<PastePostsToChapter, bool>
    {
        private IApplicationDbContext _db;
        /// <summary>
        /// Used only to choose the Swedish or the general post number calculation.
        /// </summary>
        private IProduct _product;

        /// <summary>
        /// constructor
        /// </summary>
        public PastePostsToChapterHandler(IApplicationDbContext db, IProduct product)
        {
            _db = db;
            _product = product;
        }

        /// <summary>
        /// Handle
        /// </summary>
        public async Task<bool> Handle(PastePostsToChapter request, CancellationToken cancel)
        {
            IReadonlyPostnrChapter? chapter = request.Chapter;

            if (chapter is null || chapter.IsPredefined)
            {
                return false;
            }

            // get existing seqnr
            List<Domain.Entities.Budget> seqs = await _db.Budget
                .Where(p => p.PostnrChapterId == request.Chapter.Id)
                .Select(p => new Domain.Entities.Budget() { SequenceNr1 = p.SequenceNr1, SequenceNr2 = p.SequenceNr2 })
                .ToListAsync(cancel).ConfigureAwait(false);
            // After reversing, `seqs[0]` is the entry the comparer ranks last, which is taken as
            // the chapter's highest number.
            seqs.Sort(new SequenceNrComparer());
            seqs.Reverse();
            // The top entry decides whether numbering continues in `SequenceNr2`.
            bool useSeq2 = seqs.Count > 0 && !String.IsNullOrEmpty(seqs[0].SequenceNr2);
            // get starting number for seqnr
            int seq = 0;

            foreach (var s in seqs)
            {
                // The first value that parses, in that order, becomes the starting point. If the
                // chapter is empty or nothing parses, `seq` stays 0, so the first pasted budget
                // gets "1". Example: top values "12" and "11" give pasted budgets 13 and 14.
                if (Int32.TryParse(useSeq2 ? s.SequenceNr2 : s.SequenceNr1, out int i))
                {
                    seq = i;
                    break;
                }
            }

            // calculate new postnr
            request.Budgets.ForEach(p =>
            {
                p.PostnrChapterId = request.Chapter.Id;
                p.ChapterPath = request.Chapter.Path;

                // Process posts keep their sequence numbers but still get the new chapter and post
                // number.
                if (!p.IsProcess)
                {
                    if (useSeq2)
                    {
                        // Example: the top entry is "3"/"5". Pasted budgets become "3"/"6" and
                        // "3"/"7".
                        p.SequenceNr1 = seqs[0].SequenceNr1;
                        p.SequenceNr2 = (++seq).ToString();
                    }
                    else
                    {
                        p.SequenceNr1 = (++seq).ToString();
                        p.SequenceNr2 = null;
                    }
                }

                if (_product.Market == ProductMarket.Sverige)
                {
                    CalculatePostNrSwe(p, request.Tree);
                }
                else
                {
                    CalculatePostNr(p, request.Tree);
                }
            });

            // save budgets
            _db.Track(request.Budgets);
            // Only the budgets are tracked and saved here.
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);

            return true;
        }
    }
}
