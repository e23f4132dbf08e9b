/*
 * Copies an addition into a new addition row with fresh version-7 Guids, together with its
 * description text, its AdditionNs or AdditionRegular detail, its PostnrChapter and PostNrSchema
 * rows, and its budget lines with their calculations, XML and descriptions. It can also copy the
 * addition's documents. Handle loads each source row, gives it a new key in place, and remaps
 * foreign keys through the saved old keys (OldId, PrevChapterId, PrevId, OriginalId) before
 * passing it to Track. Everything is written by one SaveChangesAsync call at the end. Whether the
 * target has a ParentId decides which fields are cleared, whether revisions are copied and whether
 * TransferRelations runs afterwards.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Addition.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Addition.Command
{
    public class CopyAdditionHandler : IRequestHandler<CopyAddition, CopyResult>
    {
        private readonly IApplicationDbContext db;
        /// <summary>
        /// Called directly after the save, and only for copies that have a parent, to move
        /// relations from the source addition to the copy.
        /// </summary>
        private readonly IRequestHandler<TransferRelations, TransferRelationsResult> transferRelationsHandler;

        public CopyAdditionHandler(
            IApplicationDbContext db,
            IRequestHandler<TransferRelations, TransferRelationsResult> transferRelationsHandler)
        {
            this.db = db;
            this.transferRelationsHandler = transferRelationsHandler;
        }

        /// <summary>
        /// Throws if the source addition, or any text, detail row or document it references, does
        /// not exist, since every lookup uses SingleAsync.
        /// </summary>
        public async Task<CopyResult> Handle(CopyAddition request, CancellationToken cancel)
        {
            // Loaded without change tracking, so the same object can be given a new key and
            // tracked as a new row instead of as an edit of the source.
            var addition = await this.db.Addition.AsNoTracking().SingleAsync(c => c.Id == request.Source.Id, cancel)
                .ConfigureAwait(false);

            addition.MarkAsAdded();
            // OldId keeps the source key, and every later child query filters on it, so it must be
            // set before Id is replaced.
            addition.OldId = addition.Id;
            addition.Id = Guid.CreateVersion7();
            addition.Name = request.Target.Name;
            addition.Number = request.Target.Number;
            addition.AdditionType = request.Target.AdditionType;
            addition.ParentId = request.Target.ParentId;
            // The copy goes to the end of its project, which is taken from the source: if the
            // project's highest SequenceNr is 7 the copy gets 8, and with no rows the null maximum
            // becomes 0 and the copy gets 1.
            addition.SequenceNr = (await this.db.Addition.Where(p => p.ProjectId == addition.ProjectId)
                                     .MaxAsync(p => (int?)p.SequenceNr, cancel)
                                     .ConfigureAwait(false) ?? 0) + 1;

            // A copy without a parent loses its SmartDok and Gemini links. With a parent, the
            // SmartDok fields of the request's Source are cleared instead, and Source is tracked
            // so that change goes out in the same save.
            if (addition.ParentId == null)
            {
                addition.IsInSmartDok = false;
                addition.ExportToSmartDok = false;
                addition.SmartDokSubProjectNumber = null;
                addition.GeminiConnectedContractId = null;
                addition.GeminiConnectedContractStatus = Domain.Enums.GeminiConnectedContractStatus.NotConnected;
            }
            else
            {
                request.Source.IsInSmartDok = false;
                request.Source.ExportToSmartDok = false;
                request.Source.SmartDokSubProjectNumber = null;
                this.db.Track(request.Source);
            }

            // CopyText duplicates the text row, so the copy never shares a text with the source;
            // the key follows the new text, or stays null when there was none.
            addition.DescriptionText = await this.CopyText(addition.DescriptionTextId, cancel).ConfigureAwait(false);
            addition.DescriptionTextId = addition.DescriptionText?.Id;

            // Only one detail kind is copied: when AdditionNsId is set, AdditionRegularId is not
            // examined.
            if (addition.AdditionNsId != null)
            {
                addition.AdditionNs = await this.db.AdditionNs.SingleAsync(
                    p => p.Id == (addition.AdditionNsId),
                    cancel).ConfigureAwait(false);
                addition.AdditionNs.MarkAsAdded();
                addition.AdditionNs.Id = Guid.CreateVersion7();
                addition.AdditionNsId = addition.AdditionNs.Id;
                addition.AdditionNs.ReasonText = await this.CopyText(addition.AdditionNs.ReasonTextId, cancel)
                    .ConfigureAwait(false);
                addition.AdditionNs.ReasonTextId = addition.AdditionNs.ReasonText?.Id;

                addition.AdditionNs.CompensationConsequenceText =
                    await this.CopyText(addition.AdditionNs.CompensationConsequenceTextId, cancel)
                        .ConfigureAwait(false);
                addition.AdditionNs.CompensationConsequenceTextId =
                    addition.AdditionNs.CompensationConsequenceText?.Id;

                addition.AdditionNs.ProgressConsequenceText =
                    await this.CopyText(addition.AdditionNs.ProgressConsequenceTextId, cancel)
                        .ConfigureAwait(false);
                addition.AdditionNs.ProgressConsequenceTextId = addition.AdditionNs.ProgressConsequenceText?.Id;

                this.db.Track(addition.AdditionNs);
            }
            else if (addition.AdditionRegularId != null)
            {
                addition.AdditionRegular = await this.db.AdditionRegular.SingleAsync(
                    p => p.Id == (addition.AdditionRegularId),
                    cancel).ConfigureAwait(false);
                addition.AdditionRegular.MarkAsAdded();
                addition.AdditionRegular.Id = Guid.CreateVersion7();
                addition.AdditionRegularId = addition.AdditionRegular.Id;
                addition.AdditionRegular.ReasonText = await this.CopyText(addition.AdditionRegular.ReasonTextId, cancel)
                    .ConfigureAwait(false);
                addition.AdditionRegular.ReasonTextId = addition.AdditionRegular.ReasonText?.Id;

                addition.AdditionRegular.ConsequenceText =
                    await this.CopyText(addition.AdditionRegular.ConsequenceTextId, cancel).ConfigureAwait(false);
                addition.AdditionRegular.ConsequenceTextId = addition.AdditionRegular.ConsequenceText?.Id;

                this.db.Track(addition.AdditionRegular);
            }

            this.db.Track(addition);

            addition.PostnrChapter = await this.db.PostnrChapter
                .Where(p => p.AdditionId == addition.OldId)
                .ToListAsync(cancel)
                .ConfigureAwait(false);
            // PrevChapterId keeps each chapter's source key; budget lines use it below to find
            // their copied chapter.
            foreach (var c in addition.PostnrChapter.OrderBy(p => p.Level))
            {
                c.PrevChapterId = c.Id;
                c.MarkAsAdded();
                c.Id = Guid.CreateVersion7();
                c.AdditionId = addition.Id;
                // Without a parent, copied chapters lose their XmlProjectId and AddedRevNr.
                if (addition.ParentId == null)
                {
                    c.XmlProjectId = null;
                    c.AddedRevNr = null;
                }
            }

            this.db.Track(addition.PostnrChapter);

            addition.PostNrSchema = await this.db.PostNrSchema
                .Where(p => p.AdditionId == addition.OldId)
                .ToListAsync(cancel)
                .ConfigureAwait(false);

            foreach (var d in addition.PostNrSchema)
            {
                d.MarkAsAdded();
                d.Id = Guid.CreateVersion7();
                d.AdditionId = addition.Id;
            }

            this.db.Track(addition.PostNrSchema);

            // Revisions are copied only when the target has a parent.
            if (addition.ParentId != null)
            {
                addition.Revision = await this.db.Revision
                    .Where(p => p.AdditionId == addition.OldId)
                    .ToListAsync(cancel)
                    .ConfigureAwait(false);

                foreach (var r in addition.Revision)
                {
                    // A RevisionXml row shares its revision's Id, so it must be looked up by r.Id
                    // before r is given its new key; the XML copy then takes the new Id. A
                    // revision without XML is copied alone.
                    var rx = await this.db.RevisionXml
                        .FirstOrDefaultAsync(w => w.Id == r.Id, cancel)
                        .ConfigureAwait(false);
                    r.MarkAsAdded();
                    r.Id = Guid.CreateVersion7();
                    r.AdditionId = addition.Id;
                    this.db.Track(r);
                    if (rx != null)
                    {
                        this.db.Track(new RevisionXml
                        {
                            Id = r.Id,
                            Xml = rx.Xml
                        });
                    }
                }
            }

            var budget = this.db.Budget
                .Where(p => p.AdditionId == addition.OldId);
            // Without a parent, only budget lines whose ExpiredRevNr is null are copied.
            if (addition.ParentId == null)
            {
                budget = budget
                    .Where(p => p.ExpiredRevNr == null);
            }

            // The three collections are included so they can be given new keys in the same pass as
            // their line.
            addition.Budget = await budget
                .Include(c => c.Calculation)
                .Include(c => c.BudgetXml)
                .Include(c => c.BudgetDescription)
                .ToListAsync(cancel)
                .ConfigureAwait(false);

            foreach (var b in addition.Budget)
            {
                b.PrevId = b.Id;
                b.MarkAsAdded();
                b.Id = Guid.CreateVersion7();
                b.AdditionId = addition.Id;
                b.IsInvoiced = false;
                if (b.PostnrChapterId != null)
                {
                    // Example: a source chapter with key a1 became a copy with PrevChapterId a1
                    // and key a2, so a line pointing at a1 now points at a2. First throws if the
                    // line points at a chapter that was not among the copied ones.
                    b.PostnrChapterId = addition.PostnrChapter.First(c => c.PrevChapterId == b.PostnrChapterId).Id;
                }

                // Without a parent, copied lines are flattened: ParentId, XmlProjectId and
                // AddedRevNr are cleared.
                if (addition.ParentId == null)
                {
                    b.XmlProjectId = null;
                    b.ParentId = null;
                    b.AddedRevNr = null;
                }
                else
                {
                    // Each line, once re-keyed, finds its children by its old Id (PrevId) and
                    // gives them the new Id, at any depth.
                    foreach (var c in addition.Budget.FindAll(c => c.ParentId == b.PrevId))
                    {
                        c.ParentId = b.Id;
                    }
                }

                // A calculation's ParentId is changed only in its own parent's pass, where
                // children are found by the parent's OriginalId, so list order does not matter.
                // Example: parent p1 becomes p2, and its child's ParentId p1 becomes p2.
                foreach (var ext in b.Calculation)
                {
                    ext.MarkAsAdded();
                    ext.OriginalId = ext.Id;
                    ext.Id = Guid.CreateVersion7();
                    ext.BudgetId = b.Id;
                    foreach (var c1 in b.Calculation.FindAll(q => ext.OriginalId == q.ParentId))
                    {
                        c1.ParentId = ext.Id;
                    }
                }

                // Runs after every calculation of the line has its final Id, ParentId and
                // BudgetId.
                BudgetCalculator.SetCalculationSequence(b.Calculation, true);

                foreach (var x in b.BudgetXml)
                {
                    x.MarkAsAdded();
                    x.Id = Guid.CreateVersion7();
                    x.BudgetId = b.Id;
                }

                foreach (var d in b.BudgetDescription)
                {
                    d.MarkAsAdded();
                    d.Id = Guid.CreateVersion7();
                    d.BudgetId = b.Id;
                }

                // Each line gets its own copies of its description and external note texts.
                b.DescriptionText = await this.CopyText(b.DescriptionTextId, cancel).ConfigureAwait(false);
                b.DescriptionTextId = b.DescriptionText?.Id;
                b.ExternalNoteText = await this.CopyText(b.ExternalNoteTextId, cancel).ConfigureAwait(false);
                b.ExternalNoteTextId = b.ExternalNoteText?.Id;
            }

            // The child collections are tracked after the loop, when every key and parent link is
            // final.
            this.db.Track(addition.Budget);
            this.db.Track(addition.Budget.SelectMany(c => c.Calculation));
            this.db.Track(addition.Budget.SelectMany(c => c.BudgetDescription));
            this.db.Track(addition.Budget.SelectMany(c => c.BudgetXml));

            // Each document link is recreated with a new key, pointing at a new copy of the
            // Document and keeping the source link's IsPrinted.
            if (request.CopyDocs)
            {
                var ad = await this.db.AdditionDocument
                    .Where(p => p.AdditionId == addition.OldId)
                    .ToListAsync(cancel)
                    .ConfigureAwait(false);

                foreach (var d in ad)
                {
                    this.db.Track(new AdditionDocument
                    {
                        Id = Guid.CreateVersion7(),
                        AdditionId = addition.Id,
                        IsPrinted = d.IsPrinted,
                        DocumentId = await this.CopyDocumentAsync(d.DocumentId).ConfigureAwait(false)
                    });
                }
            }

            // A single save writes the copy and all its rows together.
            await this.db.SaveChangesAsync(cancel).ConfigureAwait(false);
            var result = new CopyResult
            {
                Addition = addition
            };

            // TransferRelations runs after the save and receives the source and copy keys; without
            // a parent, TransferRelationsResult is left unset.
            if (addition.ParentId != null)
            {
                result.TransferRelationsResult = await this.transferRelationsHandler
                    .Handle(new TransferRelations(request.Source.Id, addition.Id), cancel)
                    .ConfigureAwait(false);
            }

            return result;
        }

        /// <summary>
        /// Returns null for a null key. Otherwise it loads the text, gives it a new key, tracks it
        /// as a new row and returns it, so the caller can take its Id.
        /// </summary>
        private async Task<Text?> CopyText(Guid? id, CancellationToken cancel)
        {
            if (id != null)
            {
                var text = await this.db.Text
                    .SingleAsync(p => p.Id == id, cancel)
                    .ConfigureAwait(false);
                text.MarkAsAdded();
                text.Id = Guid.CreateVersion7();
                this.db.Track(text);
                return text;
            }

            return null;
        }

        /// <summary>
        /// Builds a new Document with a new key, copying the file body and metadata fields from the
        /// source; it is tracked here and saved by Handle's single save.
        /// </summary>
        private async Task<Guid> CopyDocumentAsync(Guid sourceId)
        {
            var doc = await this.db.Document
                .Where(p => p.Id == sourceId)
                .SingleAsync()
                .ConfigureAwait(false);
            var copiedDoc = new Document
            {
                Id = Guid.CreateVersion7(),
                Name = doc.Name,
                FileBody = doc.FileBody,
                FileName = doc.FileName,
                FileSize = doc.FileSize,
                FileType = doc.FileType,
                Checksum = doc.Checksum,
                Url = doc.Url
            };

            this.db.Track(copiedDoc);

            return copiedDoc.Id;
        }
    }
}
