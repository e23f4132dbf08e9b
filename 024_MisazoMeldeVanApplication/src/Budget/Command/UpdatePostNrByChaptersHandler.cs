/*
 * Recalculates post numbers for budget rows linked to the requested chapters, then reports post
 * numbers that now appear more than once. Rows are loaded, renumbered with the Swedish or default
 * calculation depending on the product market, tracked and saved. A second query then checks for
 * clashes.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;


namespace Misazo.MeldeVan.Application.Budget.Command
{
    public class UpdatePostNrByChaptersHandler : BudgetBase, IRequestHandler<UpdatePostNrByChapters, UpdatePostNrByChaptersResult>
    {
        private readonly IApplicationDbContext _db;
        private readonly IProduct _product;
        public UpdatePostNrByChaptersHandler(IApplicationDbContext db, IProduct product)
        {
            _db = db;
            _product = product;
        }
        public async Task<UpdatePostNrByChaptersResult> Handle(UpdatePostNrByChapters request, CancellationToken cancel)
        {
            if (request.ChapterIds.Length > 0)
            {
                // Only rows with a chapter id from the request and no XML project are loaded.
                var list = await _db.Budget.Where(c =>  c.PostnrChapterId.HasValue && request.ChapterIds.Contains(c.PostnrChapterId.Value) && c.XmlProjectId == null).ToListAsync(cancel).ConfigureAwait(false);
                if (list.Count > 0)
                {
                    foreach (var add in list)
                    {
                        if (_product.Market == ProductMarket.SWE)
                        {
                            CalculatePostNrSwe(add,request.Tree);
                        }
                        else
                        {
                            CalculatePostNr(add,request.Tree);
                        }
                    }
                    _db.Track(list);
                    // Saving first lets the duplicate query below see the new numbers.
                    await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
                    var postNrs = list.Select(p => p.PostNr).ToArray();
                    // The scope comes from the first loaded row's project and addition, and only
                    // unexpired rows count. For example, two rows sharing one post number and
                    // three sharing another give a total of 5 and both numbers, comma-joined.
                    var chapterList = await _db.Budget.Where(p=> p.ProjectId==list[0].ProjectId && p.AdditionId== list[0].AdditionId && p.ExpiredRevNr.HasValue == false && postNrs.Contains(p.PostNr)).GroupBy(p=>p.PostNr).Where(p=>p.Count()>1).Select(p => new { Key = p.Key, Count = p.Count()}).ToListAsync(cancel).ConfigureAwait(false);
                    return new UpdatePostNrByChaptersResult(true,chapterList.Sum(p=>p.Count),string.Join(", ",chapterList.Select(p=>p.Key)));
                }
               
            }
            // This covers both an empty chapter id array and no matching rows.
            return new UpdatePostNrByChaptersResult(false,0,null);
        }
    }
}
