using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Documents.Subcontractor;

/// <summary>
/// The document list's command for this screen; every member and its default comes from
/// IDocumentsViewCommand.
/// </summary>
public interface ISubcontractorDocViewCommand : IDocumentsViewCommand, ICommand;
