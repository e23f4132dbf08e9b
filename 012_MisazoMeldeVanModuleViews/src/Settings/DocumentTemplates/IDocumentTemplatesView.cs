/*
 * Defines a document templates view that only receives its template list; the property has no
 * getter, so the presenter cannot read it back.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Settings.DocumentTemplates;

public delegate IPresenter<IDocumentTemplatesView> DocumentTemplatesFactory();

public interface IDocumentTemplatesView : IViewWithCommand<IDocumentTemplatesViewCommand>
{
    List<DocumentTemplate> Templates { set; }
}
