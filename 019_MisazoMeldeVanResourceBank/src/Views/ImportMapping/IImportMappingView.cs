/*
 * Contract for mapping spreadsheet headings onto resources. The presenter supplies headings,
 * either all at once or one by index, plus an optional bank id and a template id to select. It
 * reads back the mappings and the current template, and it listens to MappingChanged.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.ResourceBank.Views.ImportMapping
{
    public interface IImportMappingView : IViewWithCommand<IImportMappingViewCommand>
    {
        IEnumerable<SpreadsheetMapping> ResourceMappings { get; }

        ResourceSpreadsheetMapping CurrentTemplate { get; }

        void SetHeadings(List<string> headings);

        void SetHeading(int index, string heading);

        /// <summary>
        /// The id is nullable, so the view can be told that no bank applies.
        /// </summary>
        void SetResourceBankId(Guid? resourceBankId);

        void SelectTemplate(Guid id);

        event EventHandler MappingChanged;
    }

    public delegate IPresenter<IImportMappingView> ImportMappingFactory();
}
