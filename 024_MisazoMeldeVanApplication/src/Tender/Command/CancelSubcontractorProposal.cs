/*
 * Declares a MediatR request carrying a tender id, returning a boolean.
 */
using MediatR;

namespace Misazo.MeldeVan.Application.Tender.Command;

public record CancelSubcontractorProposal(Guid TenderId) : IRequest<bool>;
