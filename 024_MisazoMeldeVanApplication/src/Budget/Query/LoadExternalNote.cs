/*
 * Request handled by LoadExternalNoteHandler to fill in the budget's external note text.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record LoadExternalNote(Domain.Entities.Budget Budget) : IRequest;
