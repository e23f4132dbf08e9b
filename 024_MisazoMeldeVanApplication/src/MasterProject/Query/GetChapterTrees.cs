using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Models;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.MasterProject.Query;


/// <summary>
/// Query for chapter trees.
/// </summary>
/// <param name="MasterProjectId">Master project id</param>
/// <param name="NonChapterName">title for non chapter rows</param>
public record GetChapterTrees(Guid MasterProjectId, string NonChapterName):IRequest<PostnrChapterTree>;
