/*
 * Stores EndpointSettings documents in the LiteDB collection named endpointSettings. Find, list,
 * delete, upsert and count each reopen the collection through GetCollection and return LiteDB's
 * result unchanged.
 */
using System.Linq;
using LiteDB;
using Misazo.MeldeVan.Svc.Configuration.Models;

namespace Misazo.MeldeVan.Svc.Configuration; 

public class EndpointSettingsRepository : IEndpointSettingsRepository {
    
    private readonly ILiteDatabase _db;
    
    public EndpointSettingsRepository(ILiteDatabase db) {
        _db = db;
    }

    public EndpointSettings FindById(ObjectId id) {
        return GetCollection().FindById(id);
    }

    public EndpointSettings[] All() {
        return GetCollection().FindAll().ToArray();
    }

    public bool Delete(ObjectId id) {
        return GetCollection().Delete(id);
    }

    public bool Upsert(EndpointSettings job) {
        return GetCollection().Upsert(job);
    }

    public int Count() {
        return GetCollection().Count();
    }

    private ILiteCollection<EndpointSettings> GetCollection() {
        // No auto-id type is given, so LiteDB uses its default ObjectId, which matches the
        // ObjectId Id on EndpointSettings.
        return _db.GetCollection<EndpointSettings>("endpointSettings");
    }
}
