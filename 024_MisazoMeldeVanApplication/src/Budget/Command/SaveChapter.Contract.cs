using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record SaveChapter( PostnrChapter Chapter, Guid ProjectId, Guid? AdditionId, PostnrChapterTree ChapterTree ) : IRequest<SaveChapterResult>
{
    public PostnrChapter Chapter { get; init; } = Chapter;
    public Guid ProjectId { get; init; } = ProjectId;
    public Guid? AdditionId { get; init; } = AdditionId;
    public PostnrChapterTree ChapterTree { get; init; } = ChapterTree;
}

public class SaveChapterResult
{
    public bool UpdateBudget { get; set; }
    public int SamePostnrCount { get; set; }
    public string PostNrs { get; set; }
}
