using System;
using MediatR;

namespace Misazo.MeldeVan.Application.Docs.Command
{
	/// <summary>
	/// remove the document from all measurement items
	/// </summary>
	public record DeleteSmallProjectDocument(Guid DocumentId) : IRequest;
}
