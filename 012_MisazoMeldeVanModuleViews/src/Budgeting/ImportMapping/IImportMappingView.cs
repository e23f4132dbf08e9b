/*
 * Declares the import mapping view contract and a parameterless delegate that returns its
 * presenter. The presenter reads the mappings and the current template, fills headings and selects
 * a template by id, and the view raises MappingChanged.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.ImportMapping;

public interface IImportMappingView : IViewWithCommand<IImportMappingViewCommand>
{
    event EventHandler MappingChanged;

    IEnumerable<SpreadsheetMapping> BudgetMappings       { get; }
    BudgetSpreadsheetMapping CurrentTemplate             { get; }

    /// <summary>
    /// Sets the headings as a whole list, while SetHeading changes one entry by index.
    /// </summary>
    void SetHeadings(List<string> headings);

    void SetHeading(int index, string heading);

    void SelectTemplate(Guid id);
}

public delegate IPresenter<IImportMappingView> ImportMappingFactory();
