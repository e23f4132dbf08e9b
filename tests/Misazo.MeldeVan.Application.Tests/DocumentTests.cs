using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Docs.Command;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.Domain.Entities;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The document screens' save and delete requests. The upload writes the file body with SQL Server
/// parameters, so the save handlers get a recording upload instead.
/// </summary>
public class DocumentTests
{
    private sealed class RecordingUpload : IRequestHandler<UploadDocumentStream>
    {
        public List<(Guid DocumentId, byte[] Content)> Uploads { get; } = [];

        public Task Handle(UploadDocumentStream request, CancellationToken cancel)
        {
            Uploads.Add((request.DocumentId, ((MemoryStream)request.Stream).ToArray()));
            return Task.CompletedTask;
        }
    }

    private static Document NewDocument(string name, byte[] content) =>
        new() { Id = Guid.CreateVersion7(), Name = name, FileName = name + ".pdf", FileType = ".pdf", File = content, FileBody = content };

    private static async Task<Domain.Entities.Project> AddProjectAsync(AppHost app)
    {
        var project = new Domain.Entities.Project { Id = Guid.CreateVersion7(), Name = "P", SmallProjectNo = "17", Year = 2024 };
        await using var db = app.Db();
        db.Track(project);
        await db.SaveChangesAsync();
        return project;
    }

    [Fact]
    public async Task SavedDocumentIsLinkedToItsOwnerAndReplacedAsTheHandlerDecides()
    {
        using var app = new AppHost(sqlite: true);
        var project = await AddProjectAsync(app);
        var addition = new Domain.Entities.Addition { Id = Guid.CreateVersion7(), ProjectId = project.Id };
        await using (var db = app.Db())
        {
            db.Track(addition);
            await db.SaveChangesAsync();
        }
        var upload = new RecordingUpload();

        // A project keeps every document in its links; the same document saved again is not linked twice.
        var plan = NewDocument("plan", [1, 2, 3]);
        await using (var db = app.Db())
            await new SaveProjectDocumentHandler(db, upload).Handle(new SaveProjectDocument(project.Id, plan), default);
        await using (var db = app.Db())
            await new SaveProjectDocumentHandler(db, upload).Handle(new SaveProjectDocument(project.Id, plan), default);

        var listed = Assert.Single(await app.Mediator.Send(new GetProjectDocuments(project.Id)));
        Assert.Equal(plan.Id, listed.Id);
        Assert.Equal([plan.Id, plan.Id], upload.Uploads.Select(u => u.DocumentId));
        await using (var db = app.Db())
            Assert.Equal("SmallProject=17\nYear=2024", (await db.Document.SingleAsync(d => d.Id == plan.Id)).KeyMetadata.ReplaceLineEndings("\n"));

        // An addition holds one document: a new one takes its place and the earlier one is deleted.
        var first = NewDocument("first", [4]);
        var second = NewDocument("second", [5, 6]);
        await using (var db = app.Db())
            await new SaveAdditionDocumentHandler(db, upload).Handle(new SaveAdditionDocument(addition.Id, first), default);
        await using (var db = app.Db())
            await new SaveAdditionDocumentHandler(db, upload).Handle(new SaveAdditionDocument(addition.Id, second), default);

        await using (var db = app.Db())
        {
            var stored = await db.Addition.Where(a => a.Id == addition.Id).Select(a => a.Document).SingleAsync();
            Assert.Equal((second.Id, second.GetFileHash()), (stored.Id, stored.Checksum));
            Assert.False(await db.Document.AnyAsync(d => d.Id == first.Id));
        }
        Assert.Equal([5, 6], upload.Uploads[^1].Content);
    }

    [Fact]
    public async Task DeletingASubcontractorDocumentRemovesItsLinks()
    {
        using var app = new AppHost(sqlite: true);
        var project = await AddProjectAsync(app);
        var tender = new Domain.Entities.Tender { Id = Guid.CreateVersion7(), ProjectId = project.Id };
        var subcontractor = new Subcontractor { Id = Guid.CreateVersion7(), TenderId = tender.Id };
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
        await using var check = app.Db();
        var link = await check.SubcontractorDocument.SingleAsync(l => l.DocumentId == offer.Id);
        var document = await check.Document.SingleAsync(d => d.Id == offer.Id);
        Assert.Equal([app.User.Username, app.User.Username], new[] { link.DeletedBy, document.DeletedBy });
        Assert.NotNull(document.DeletedAt);
    }
}
