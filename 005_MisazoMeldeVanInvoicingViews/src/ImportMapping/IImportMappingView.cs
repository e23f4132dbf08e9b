/*
 * View contract for invoice spreadsheet mapping: headings are pushed in as a whole list or one at
 * a time by index, a template is selected by id, and MappingChanged signals edits while mappings
 * and the current template are read back.
 */
using System;
using System.Collections.Generic;

using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.ImportMapping
{
    public delegate IPresenter<IImportMappingView> ImportMappingFactory();

    public interface IImportMappingView : IViewWithCommand<IImportMappingViewCommand>
    {
        IEnumerable<SpreadsheetMapping> InvoiceMappings { get; }
        InvoiceSpreadsheetMapping CurrentTemplate { get; }

        void SetHeadings(List<string> headings);
        void SetHeading(int index, string heading);
        event EventHandler MappingChanged;
        void SelectTemplate(Guid id);
    }
}
