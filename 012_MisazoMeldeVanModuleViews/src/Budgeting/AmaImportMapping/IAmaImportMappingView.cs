/*
 * Declares the AmaImport mapping view contract and a parameterless delegate that returns its
 * presenter. Through this contract the presenter reads the spreadsheet mappings and the current
 * template, and sets column headings by index.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Excel;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.Budgeting.AmaImportMapping;

public delegate IPresenter<IAmaImportMappingView> AmaImportMappingFactory();

public interface IAmaImportMappingView : IViewWithCommand<IAmaImportMappingViewCommand>
{
    event EventHandler MappingChanged;
    /// <summary>
    /// Handlers receive the DevExpress combo box item collection itself as the event argument, so
    /// they can change the items the popup shows.
    /// </summary>
    event EventHandler<ComboBoxItemCollection> HeadingPopUp;
    IEnumerable<SpreadsheetMapping> Mappings { get; }
    BudgetSpreadsheetMapping CurrentTemplate { get; }
    void SetHeading(int index, string heading);
}
