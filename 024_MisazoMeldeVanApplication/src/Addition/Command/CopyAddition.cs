/*
 * Defines a MediatR request that carries a source and a target Addition entity, with its handler
 * returning a CopyResult.
 */
using System.ComponentModel;
using MediatR;
using Misazo.MeldeVan.Abstractions;
using Misazo.MeldeVan.Application.Addition.Models;
using Misazo.MeldeVan.Domain;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.EntityFramework;

namespace Misazo.MeldeVan.Application.Addition.Command;

/// <summary>
/// Callers that omit CopyDocs send true.
/// </summary>
[Description("Copy Addition to existing Module")]
public record CopyAddition(Domain.Entities.Addition Source, Domain.Entities.Addition Target, bool CopyDocs = true) : IRequest<CopyResult>;
