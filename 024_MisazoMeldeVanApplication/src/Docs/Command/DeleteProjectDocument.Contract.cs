using MediatR;
using System;

namespace Misazo.MeldeVan.Application.Docs.Command
{
	/// <summary>
	/// remove the document from all measurement items
	/// </summary>
	public record DeleteProjectDocument(Guid DocumentId) : IRequest;
}
