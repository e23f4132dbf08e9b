/*
 * Declares the import dialog's command contract, where every member has a default body that does
 * nothing: it reports no first import, loads no XML, returns an empty XmlImportResult, and
 * completes the accept step at once.
 */
using Misazo.MeldeVan.Budgeting.Views.ImportProject.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Xml.Models;
using XmlImportInfo = Misazo.MeldeVan.Budgeting.Views.ImportProject.Models.XmlImportInfo;

namespace Misazo.MeldeVan.Budgeting.Views.ImportProject;

[DelegatingContractImplementation]
public interface IImportProjectViewCommand: ICommand
{
    Task<bool> IsFirstImportAsync() => Task.FromResult(false);

    Task<XmlImportInfo?> LoadXmlAsync() => Task.FromResult<XmlImportInfo?>(null);

    /// <summary>
    /// The default ignores all three flags and never invokes the renameProject callback.
    /// </summary>
    Task<XmlImportResult> ImportAsync(bool importDescriptions, bool importPrices, bool importNewPosts, Func<bool> renameProject) => Task.FromResult(new XmlImportResult());

    Task AcceptChangesAsync(XmlImportResult result) => Task.CompletedTask;
}
