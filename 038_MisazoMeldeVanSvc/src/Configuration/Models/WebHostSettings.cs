/*
 * The single stored record holding the application URL, keyed by a LiteDB ObjectId.
 */
using LiteDB;

namespace Misazo.MeldeVan.Svc.Configuration.Models;

public class WebHostSettings {
    
    public ObjectId Id { get; set; }
    public string ApplicationUrl { get; set; }
}
