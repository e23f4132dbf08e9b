/*
 * Request that names a subcontractor document only by its id.
 */
using System;
using MediatR;

namespace Misazo.MeldeVan.Application.Docs.Command
{
	public record DeleteSubcontractorDocument(Guid DocumentId) : IRequest;
}
