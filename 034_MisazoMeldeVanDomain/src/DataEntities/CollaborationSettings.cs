namespace Misazo.MeldeVan.Domain.DataEntities;

/// <summary>
/// A row of the CollaborationSettings table (M20160429110323, M20160511163915).
/// </summary>
public class CollaborationSettings
{
    public Guid ID { get; set; }
    public int SyncInterval { get; set; }
    public string Url { get; set; }
}
