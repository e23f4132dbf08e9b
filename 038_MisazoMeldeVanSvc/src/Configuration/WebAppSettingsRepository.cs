/*
 * Keeps one web app settings record in the LiteDB "webApp" collection. Single returns it, first
 * inserting a default record if the collection is empty, and Update saves changes.
 */
using LiteDB;
using Microsoft.AspNetCore.Identity;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Interfaces;

namespace Misazo.MeldeVan.Svc.Configuration;

public class WebAppSettingsRepository : IWebAppSettingsRepository {
    private readonly ILiteDatabase _db;
    private readonly IProduct _product;
    
    public WebAppSettingsRepository(ILiteDatabase db, IProduct product) {
        _db = db;
        _product = product;
    }

    public WebAppSettings Single() {
        var collection = GetCollection();
        // The always-true predicate returns the first stored record, or null if there is none.
        var settings = collection.FindOne(x => true);
        
        if (settings == null) {
            settings = new WebAppSettings {
                Username = "admin",
                Password = new PasswordHasher<WebAppSettings>().HashPassword(null, "admin"),
                Language = _product.Market switch {
                    ProductMarket.Norway => "nb-NO",
                    ProductMarket.Sweden => "sv",
                    _ => "en",
                }
            };
            collection.Insert(settings);
        }
        
        return settings;
    }

    public bool Update(WebAppSettings settings) {
        // Returns false if no record has this id, so edit an object returned by Single.
        return GetCollection().Update(settings);
    }
    
    private ILiteCollection<WebAppSettings> GetCollection() {
        return _db.GetCollection<WebAppSettings>("webApp");
    }
}
