/*
 * Holds two identifiers: Id and ProjectId.
 */
namespace Misazo.MeldeVan.Xml.Models;

public class Tender
{
    #region Properties

    public Guid Id { get; set; }
    public Guid ProjectId { get; set; }

    #endregion
}
