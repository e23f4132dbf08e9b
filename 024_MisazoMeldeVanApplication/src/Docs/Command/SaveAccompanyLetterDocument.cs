/*
 * Declares a request pairing an accompany letter id with a Document.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record SaveAccompanyLetterDocument(Guid AccompanyLetterId, Document Document) : IRequest;
