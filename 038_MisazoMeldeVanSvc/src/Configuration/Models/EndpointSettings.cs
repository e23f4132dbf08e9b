/*
 * Stored settings for one endpoint: a connection string, two API keys, an enabled flag and a name,
 * keyed by a LiteDB ObjectId.
 */
using LiteDB;

namespace Misazo.MeldeVan.Svc.Configuration.Models;

public class EndpointSettings {
    
    public ObjectId Id { get; set; }
    public string ConnectionString { get; set; }
    public string ApiKey1 { get; set; }
    public string ApiKey2 { get; set; }
    public bool Enabled { get; set; }
    public string Name { get; set; }
}
