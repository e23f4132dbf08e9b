/*
 * Carries what is needed to add budget posts built from selected work codes to a chapter of a
 * project addition; the result is string array.
 */
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record AddProcessPosts : IRequest<string[]>
{
	public Guid ProjectId { get; init; }
	public Guid AdditionId { get; init; }
	public IChapter Chapter { get; init; } = null!;
	public Guid[]? WorkCodeIds { get; init; }
	public ChapterPostType PostType { get; init; }
}
