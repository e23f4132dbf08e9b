/*
 * MediatR request with no response value, carrying subcontractor, offer revision, markup and three
 * flags.
 */
using MediatR;

namespace Misazo.MeldeVan.Application.Tender.Command;

public record AcceptSubcontractorProposal(Guid SubcontractorId, Guid OfferRevisionId, decimal MarkupPercent, bool IncludeRisks, bool GenerateOrderNr, bool KeepCalculation): IRequest;
