/*
 * Stores VismaCronJob records in the LiteDB collection named vismaJobs. Find, list, delete, upsert
 * and count each pass straight through to that collection, which GetCollection opens afresh on
 * every call.
 */
using System;
using System.Linq;
using LiteDB;
using Misazo.MeldeVan.Svc.Configuration.Models;

namespace Misazo.MeldeVan.Svc.Configuration; 

public class VismaCronJobRepository : IVismaCronJobRepository {
    private readonly ILiteDatabase _db;
    
    public VismaCronJobRepository(ILiteDatabase db) {
        _db = db;
    }

    public VismaCronJob FindById(Guid id) {
        return GetCollection().FindById(id);
    }

    public VismaCronJob[] All() {
        return GetCollection().FindAll().ToArray();
    }

    public bool Delete(Guid id) {
        return GetCollection().Delete(id);
    }

    public bool Upsert(VismaCronJob job) {
        return GetCollection().Upsert(job);
    }

    public int Count() {
        return GetCollection().Count();
    }

    /// <summary>
    /// BsonAutoId.Guid makes LiteDB assign a new Guid to a job upserted with an empty Id, such as a
    /// new job created by Save.
    /// </summary>
    private ILiteCollection<VismaCronJob> GetCollection() {
        return _db.GetCollection<VismaCronJob>("vismaJobs", BsonAutoId.Guid);
    }
}
