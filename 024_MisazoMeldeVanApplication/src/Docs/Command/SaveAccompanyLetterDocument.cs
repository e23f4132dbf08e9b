using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Docs.Command;

/// <summary>
/// Carries the accompanying letter id and the document to save for it; a Document with a null
/// FileName clears the link instead of attaching a file.
/// </summary>
public record SaveAccompanyLetterDocument(Guid AccompanyLetterId, Document Document) : IRequest;
