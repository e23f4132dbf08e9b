/*
 * Declares the request to add a chapter post, optionally placed relative to a selected budget,
 * answered with AddNewPostResult.
 */
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Domain;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record AddNewPost(Domain.Entities.Budget? Selected, IReadonlyPostnrChapter Chapter, ChapterPostType PostType, IReadonlyProject Project, Guid? AdditionId) : IRequest<AddNewPostResult>;
