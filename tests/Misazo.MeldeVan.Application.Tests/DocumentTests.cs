/*
 * Tests the document save, list and delete requests for projects, additions, accompany letters,
 * incoming invoices, subcontractors and tenders, each against an SQLite-backed AppHost. Every save
 * hands the file body to an UploadDocumentStream handler. Tests either pass a RecordingUpload
 * straight into a handler's constructor, or register it in the container through AppHost's
 * register callback so that saves sent through the mediator reach it. Each test seeds its parent
 * row through a short-lived context from app.Db(), sends the requests, and then reads back through
 * the list queries and a fresh context. That way the asserts see stored rows, not entities an
 * earlier context still tracks.
 */
using Autofac;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The document screens' save and delete requests. The upload writes the file body with SQL Server
/// parameters, so the save handlers get a recording upload instead.
/// </summary>
public class DocumentTests
{
    /// <summary>
    /// Takes the upload requests and records each document id together with the bytes it received,
    /// in call order. Nothing reaches the database, so tests can count uploads and compare their
    /// content.
    /// </summary>
    private sealed class RecordingUpload : IRequestHandler<UploadDocumentStream>
    {
        public List<(Guid DocumentId, byte[] Content)> Uploads { get; } = [];

        public Task Handle(UploadDocumentStream request, CancellationToken cancel)
        {
            // The cast expects the save handlers to wrap the body in a MemoryStream; any other
            // stream type throws InvalidCastException here. ToArray copies the whole buffer
            // whatever the stream's position is.
            Uploads.Add((request.DocumentId, ((MemoryStream)request.Stream).ToArray()));
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// File and FileBody share the same array, and FileName is the name plus ".pdf". For example,
    /// "plan" gives FileName "plan.pdf" and FileType ".pdf".
    /// </summary>
    private static Document NewDocument(string name, byte[] content) =>
        new() { Id = Guid.CreateVersion7(), Name = name, FileName = name + ".pdf", FileType = ".pdf", File = content, FileBody = content };

    /// <summary>
    /// Seeds a project with SmallProjectNo "17" and Year 2024, which the first test expects in the
    /// document's KeyMetadata. It saves through its own context, which is disposed before the
    /// caller uses the returned entity.
    /// </summary>
    private static async Task<Domain.Entities.Project> AddProjectAsync(AppHost app)
    {
        var project = new Domain.Entities.Project { Id = Guid.CreateVersion7(), Name = "P", SmallProjectNo = "17", Year = 2024 };
        await using var db = app.Db();
        db.Track(project);
        await db.SaveChangesAsync();
        return project;
    }

    /// <summary>
    /// Saves one document twice. The project lists it once, the upload ran for both saves, and the
    /// stored KeyMetadata carries the seeded project's number and year.
    /// </summary>
    [Fact]
    public async Task SavedProjectDocumentIsLinkedToItsProjectOnce()
    {
        using var app = new AppHost(sqlite: true);
        var project = await AddProjectAsync(app);
        var upload = new RecordingUpload();

        // A project keeps every document in its links; the same document saved again is not linked twice.
        var plan = NewDocument("plan", [1, 2, 3]);
        // Each save gets its own context, so the second save starts with no tracked link left over
        // from the first and has to find the existing link in the database.
        await using (var db = app.Db())
            await new SaveProjectDocumentHandler(db, upload).Handle(new SaveProjectDocument(project.Id, plan), default);
        await using (var db = app.Db())
            await new SaveProjectDocumentHandler(db, upload).Handle(new SaveProjectDocument(project.Id, plan), default);

        // Assert.Single fails if the second save added another link for the same document.
        var listed = Assert.Single(await app.Mediator.Send(new GetProjectDocuments(project.Id)));
        Assert.Equal(plan.Id, listed.Id);
        // Both saves uploaded the body, so saving again does not skip the upload even though the
        // link is not duplicated.
        Assert.Equal([plan.Id, plan.Id], upload.Uploads.Select(u => u.DocumentId));
        // ReplaceLineEndings turns the stored separators into "\n", so the comparison holds
        // whichever line ending the handler writes between the two key lines.
        await using (var db = app.Db())
            Assert.Equal("SmallProject=17\nYear=2024", (await db.Document.SingleAsync(d => d.Id == plan.Id)).KeyMetadata.ReplaceLineEndings("\n"));
    }

    /// <summary>
    /// The addition screen's requests: files added, a print mark toggled (the listed document sent back
    /// to the save) and a delete.
    /// </summary>
    [Fact]
    public async Task AnAdditionKeepsItsDocumentsInOrderMarksOneAndDeletesOne()
    {
        var upload = new RecordingUpload();
        // Registering the recorder instance as the upload handler makes the saves sent through
        // app.Mediator use it. The first test passed it to the handler constructor instead.
        using var app = new AppHost(sqlite: true, register: b => b.RegisterInstance(upload).As<IRequestHandler<UploadDocumentStream>>());
        var project = await AddProjectAsync(app);
        var addition = new Domain.Entities.Addition { Id = Guid.CreateVersion7(), ProjectId = project.Id };
        await using (var db = app.Db())
        {
            db.Track(addition);
            await db.SaveChangesAsync();
            // The base schema script holds the table the addition's delete clears; the Data context does not map it.
            await db.Database.ExecuteSqlRawAsync("CREATE TABLE BusinessPartnerDocument (Id TEXT NOT NULL PRIMARY KEY, BusinessPartnerDocumentId TEXT NOT NULL)");
        }
        // The names sort in the reverse of save order. The listing's SequenceNr still follows save
        // order, 1 for the first saved and 2 for the second, not the name.
        var first = NewDocument("second-by-name", [4]);
        var second = NewDocument("first-by-name", [5, 6]);

        await app.Mediator.Send(new SaveAdditionDocument(addition.Id, first));
        await app.Mediator.Send(new SaveAdditionDocument(addition.Id, second));

        var listed = await app.Mediator.Send(new GetAdditionDocuments(addition.Id));
        Assert.Equal([(first.Id, 1), (second.Id, 2)], listed.Select(d => (d.Id, d.SequenceNr)));
        // The uploads match the saves one to one, in order, with each document's exact bytes: [4]
        // for the first and [5, 6] for the second.
        Assert.Equal([(first.Id, [4]), (second.Id, [5, 6])], upload.Uploads.Select(u => (u.DocumentId, u.Content)));

        // Changes the listed instance and sends it back, as the mark toggle does. Only the second
        // document is then listed as printed, and the first keeps false.
        listed[1].IsPrinted = true;
        await app.Mediator.Send(new SaveAdditionDocument(addition.Id, listed[1]));

        Assert.Equal([(first.Id, false), (second.Id, true)],
            (await app.Mediator.Send(new GetAdditionDocuments(addition.Id))).Select(d => (d.Id, d.IsPrinted)));
        // Still two uploads, so sending back a listed document added none.
        Assert.Equal(2, upload.Uploads.Count);

        await app.Mediator.Send(new DeleteAdditionDocument(first.Id));

        Assert.Equal(second.Id, Assert.Single(await app.Mediator.Send(new GetAdditionDocuments(addition.Id))).Id);
        // After the delete, the context's Document set holds only the remaining document.
        await using (var db = app.Db())
            Assert.Equal([second.Id], await db.Document.Select(d => d.Id).ToListAsync());
    }

    /// <summary>
    /// The accompany-letter screen's requests: two files added, a listed document sent back (as a mark
    /// toggle sends it) and a delete.
    /// </summary>
    [Fact]
    public async Task AnAccompanyLetterListsBothDocumentsKeepsThemOnAMarkToggleAndDeletesOne()
    {
        var upload = new RecordingUpload();
        using var app = new AppHost(sqlite: true, register: b => b.RegisterInstance(upload).As<IRequestHandler<UploadDocumentStream>>());
        var letter = new Domain.Entities.AccompanyLetter { Id = Guid.CreateVersion7() };
        await using (var db = app.Db())
        {
            db.Track(letter);
            await db.SaveChangesAsync();
            // The same unmapped table the addition test creates; the delete request further down
            // clears it.
            await db.Database.ExecuteSqlRawAsync("CREATE TABLE BusinessPartnerDocument (Id TEXT NOT NULL PRIMARY KEY, BusinessPartnerDocumentId TEXT NOT NULL)");
        }
        var first = NewDocument("a", [1]);
        var second = NewDocument("b", [2]);
        await app.Mediator.Send(new SaveAccompanyLetterDocument(letter.Id, first));
        await app.Mediator.Send(new SaveAccompanyLetterDocument(letter.Id, second));

        var listed = await app.Mediator.Send(new GetAccompanyLetterDocuments(letter.Id));
        Assert.Equal([first.Id, second.Id], listed.Select(d => d.Id));

        // Marks and sends back the first listed document. The next listing still holds both, in
        // the order they were saved.
        listed[0].IsPrinted = true;
        await app.Mediator.Send(new SaveAccompanyLetterDocument(letter.Id, listed[0]));

        Assert.Equal([first.Id, second.Id], (await app.Mediator.Send(new GetAccompanyLetterDocuments(letter.Id))).Select(d => d.Id));
        // Only the two first saves uploaded; sending back the marked document did not.
        Assert.Equal([first.Id, second.Id], upload.Uploads.Select(u => u.DocumentId));

        await app.Mediator.Send(new DeleteAccompanyLetterDocument(first.Id));

        Assert.Equal(second.Id, Assert.Single(await app.Mediator.Send(new GetAccompanyLetterDocuments(letter.Id))).Id);
        await using (var db = app.Db())
            Assert.Equal([second.Id], await db.Document.Select(d => d.Id).ToListAsync());
    }

    [Fact]
    public async Task DeletingAnIncomingInvoiceDocumentRemovesItAndLeavesTheOther()
    {
        var upload = new RecordingUpload();
        using var app = new AppHost(sqlite: true, register: b => b.RegisterInstance(upload).As<IRequestHandler<UploadDocumentStream>>());
        var invoice = new Domain.Entities.IncomingInvoice { Id = Guid.CreateVersion7(), InvoiceNr = "1" };
        // This test creates no BusinessPartnerDocument table, unlike the addition and letter
        // tests.
        await using (var db = app.Db())
        {
            db.Track(invoice);
            await db.SaveChangesAsync();
        }
        var kept = NewDocument("a", [1]);
        var deleted = NewDocument("b", [2]);
        await app.Mediator.Send(new SaveIncomingInvoiceDocument(invoice.Id, kept));
        await app.Mediator.Send(new SaveIncomingInvoiceDocument(invoice.Id, deleted));
        Assert.Equal([kept.Id, deleted.Id], (await app.Mediator.Send(new GetIncomingInvoiceDocuments(invoice.Id))).Select(d => d.Id));

        // This delete returns a bool, and it is true here because the document existed.
        Assert.True(await app.Mediator.Send(new DeleteIncomingInvoiceDocument(deleted.Id)));

        Assert.Equal(kept.Id, Assert.Single(await app.Mediator.Send(new GetIncomingInvoiceDocuments(invoice.Id))).Id);
        // No Document row with the deleted id is found through the context afterwards.
        await using (var db = app.Db())
            Assert.False(await db.Document.AnyAsync(d => d.Id == deleted.Id));
    }

    [Fact]
    public async Task DeletingASubcontractorDocumentRemovesItsLinks()
    {
        using var app = new AppHost(sqlite: true);
        var project = await AddProjectAsync(app);
        var tender = new Domain.Entities.Tender { Id = Guid.CreateVersion7(), ProjectId = project.Id };
        var subcontractor = new Subcontractor { Id = Guid.CreateVersion7(), TenderId = tender.Id };
        // The document and its link are seeded directly rather than saved through a request, so
        // this test registers no upload handler.
        var offer = NewDocument("offer", [7]);
        await using (var db = app.Db())
        {
            db.Track(tender);
            db.Track(subcontractor);
            db.Track(offer);
            db.Track(new SubcontractorDocument { Id = Guid.CreateVersion7(), SubcontractorId = subcontractor.Id, DocumentId = offer.Id });
            await db.SaveChangesAsync();
        }
        Assert.Single(await app.Mediator.Send(new GetSubcontractorDocuments(subcontractor.Id)));

        await app.Mediator.Send(new DeleteSubcontractorDocument(offer.Id));

        Assert.Empty(await app.Mediator.Send(new GetSubcontractorDocuments(subcontractor.Id)));
        // The link and the document are both still found after the delete. Each has DeletedBy set
        // to the AppHost user and the document has a DeletedAt, while the list query above leaves
        // them out.
        await using var check = app.Db();
        var link = await check.SubcontractorDocument.SingleAsync(l => l.DocumentId == offer.Id);
        var document = await check.Document.SingleAsync(d => d.Id == offer.Id);
        Assert.Equal([app.User.Username, app.User.Username], new[] { link.DeletedBy, document.DeletedBy });
        Assert.NotNull(document.DeletedAt);
    }

    /// <summary>
    /// The tender's documents panel: two files added and one deleted; the price-request dialog offers the one left.
    /// </summary>
    [Fact]
    public async Task ADeletedTenderDocumentIsNotAmongThePriceRequestsDocuments()
    {
        var upload = new RecordingUpload();
        using var app = new AppHost(sqlite: true, register: b => b.RegisterInstance(upload).As<IRequestHandler<UploadDocumentStream>>());
        var project = await AddProjectAsync(app);
        var tender = new Domain.Entities.Tender { Id = Guid.CreateVersion7(), Name = "Gulv" };
        // The tender is saved through the request under the seeded project before any documents
        // are added to it.
        await app.Mediator.Send(new SaveTender(tender, project.Id));
        var kept = NewDocument("Tegning", [1]);
        var deleted = NewDocument("Gammel", [2]);
        // Every save and query in this test passes the same false flag.
        await app.Mediator.Send(new SaveTenderDocument(tender.Id, kept, false));
        await app.Mediator.Send(new SaveTenderDocument(tender.Id, deleted, false));

        await app.Mediator.Send(new DeleteTenderDocument(deleted.Id));

        Assert.Equal(kept.Id, Assert.Single(await app.Mediator.Send(new GetTenderDocuments(tender.Id, false))).Id);
        // Each dictionary value is the document's Name and FileName joined by ": ". For example,
        // "Tegning" and "Tegning.pdf" give "Tegning: Tegning.pdf", and the deleted "Gammel" has no
        // entry.
        Assert.Equal([(kept.Id, "Tegning: Tegning.pdf")], (await app.Mediator.Send(new GetTenderDocumentDictionary(tender.Id, false))).Select(c => (c.Key, c.Value)));
    }
}
