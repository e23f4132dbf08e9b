/*
 * Declares a request that updates post numbers for the given chapter ids against a
 * PostnrChapterTree, and its result: an updated flag, SamePostnrCount, and the post numbers as one
 * string.
 */
using Mapster;
using MapsterMapper;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;
using Misazo.MeldeVan.Abstractions;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Budget.Command {
	public record UpdatePostNrByChapters(Guid[] ChapterIds, PostnrChapterTree Tree) : IRequest<UpdatePostNrByChaptersResult>;


	public record UpdatePostNrByChaptersResult(bool Updated, int SamePostnrCount, string PostNrs);
}
