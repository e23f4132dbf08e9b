/*
 * Stores SmartDokCronJob records in the LiteDB collection named smartDokJobs. Find, list, delete,
 * upsert and count each pass straight through to that collection, which GetCollection opens afresh
 * on every call.
 */
using System;
using System.Linq;
using LiteDB;
using Misazo.MeldeVan.Svc.Configuration.Models;

namespace Misazo.MeldeVan.Svc.Configuration; 

public class SmartDokCronJobRepository : ISmartDokCronJobRepository {
    private readonly ILiteDatabase _db;
    
    public SmartDokCronJobRepository(ILiteDatabase db) {
        _db = db;
    }

    public SmartDokCronJob FindById(Guid id) {
        return GetCollection().FindById(id);
    }

    public SmartDokCronJob[] All() {
        return GetCollection().FindAll().ToArray();
    }

    public bool Delete(Guid id) {
        return GetCollection().Delete(id);
    }

    public bool Upsert(SmartDokCronJob job) {
        return GetCollection().Upsert(job);
    }

    public int Count() {
        return GetCollection().Count();
    }

    /// <summary>
    /// BsonAutoId.Guid makes LiteDB assign a new Guid to a job upserted with an empty Id, which in
    /// turn sets its JobKey name.
    /// </summary>
    private ILiteCollection<SmartDokCronJob> GetCollection() {
        return _db.GetCollection<SmartDokCronJob>("smartDokJobs", BsonAutoId.Guid);
    }
}
