/*
 * Treats the first document in the webHost collection as the host settings and inserts a default
 * localhost application URL on the first read, so Single never returns null.
 */
using LiteDB;
using Misazo.MeldeVan.Svc.Configuration.Models;

namespace Misazo.MeldeVan.Svc.Configuration;

public class WebHostSettingsRepository : IWebHostSettingsRepository {
    private readonly ILiteDatabase _db;
    
    public WebHostSettingsRepository(ILiteDatabase db) {
        _db = db;
    }

    public WebHostSettings Single() {
        var collection = GetCollection();
        var settings = collection.FindOne(x => true);
        
        if (settings == null) {
            settings = new WebHostSettings {
                ApplicationUrl = "https://localhost:5001/",
            };
            collection.Insert(settings);
        }
        
        return settings;
    }

    /// <summary>
    /// Replaces the document whose Id matches and returns false without inserting when none does,
    /// so settings should come from Single.
    /// </summary>
    public bool Update(WebHostSettings settings) {
        return GetCollection().Update(settings);
    }
    
    private ILiteCollection<WebHostSettings> GetCollection() {
        return _db.GetCollection<WebHostSettings>("webHost");
    }
}
