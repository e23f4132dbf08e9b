/*
 * Declares an asynchronous file import for a subcontractor and revision, returning a count.
 */
namespace Misazo.MeldeVan.Xml;

public interface IImportOffers
{
    Task<int> ImportAsync(string file, Guid subcontractorId, Guid revisionId);
}
