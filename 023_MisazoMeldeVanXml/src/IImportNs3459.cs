using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Xml.Models;

namespace Misazo.MeldeVan.Xml;

/// <summary>
/// Imports NS 3459 files; loading comes first so the file can be rejected for the wrong account
/// before anything is written.
/// </summary>
public interface IImportNs3459
{
    /// <summary>
    /// Load xml-file to be able to get account info, used to reject import file if wrong account 
    /// </summary>
    /// <param name="file"></param>
    /// <returns></returns>
    Task<XmlImportInfo> LoadAsync(string file);


    /// <summary>
    /// Import NS3459 to existing project
    /// </summary>
    /// <param name="project"></param>
    /// <param name="importDescriptions"></param>
    /// <param name="importPrices"></param>
    /// <param name="importNewPosts"></param>
    /// <param name="additionId"></param>
    /// <param name="renameProject"></param>
    /// <returns></returns>
    Task<XmlImportResult> ImportAsync(Project project, bool importDescriptions, bool importPrices, bool importNewPosts, Guid? additionId, bool renameProject);
}
