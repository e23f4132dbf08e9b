namespace Misazo.MeldeVan.Domain.DataEntities;

/// <summary>
/// A row of the CollaborationLogging table (M20160511163915): one request to the collaboration service.
/// </summary>
public class CollaborationLogging
{
    public Guid ID { get; set; }
    public Guid? SessionID { get; set; }
    public DateTime Timestamp { get; set; }
    public string Method { get; set; }
    public string RequestUri { get; set; }
    public int StatusCode { get; set; }
}
