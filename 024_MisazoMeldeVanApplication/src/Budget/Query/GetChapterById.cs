/*
 * Declares a MediatR request asking for one chapter by its id.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetChapterById(Guid ChapterId) : IRequest<PostnrChapter>;
