/*
 * Stores DitioCronJob records in the LiteDB collection named ditioJobs. Find, list, delete, upsert
 * and count each pass straight through to that collection, which GetCollection opens afresh on
 * every call.
 */
using System;
using System.Linq;
using LiteDB;
using Misazo.MeldeVan.Svc.Configuration.Models;

namespace Misazo.MeldeVan.Svc.Configuration; 

public class DitioCronJobRepository : IDitioCronJobRepository {
    private readonly ILiteDatabase _db;
    
    public DitioCronJobRepository(ILiteDatabase db) {
        _db = db;
    }

    public DitioCronJob FindById(Guid id) {
        return GetCollection().FindById(id);
    }

    public DitioCronJob[] All() {
        return GetCollection().FindAll().ToArray();
    }

    public bool Delete(Guid id) {
        return GetCollection().Delete(id);
    }

    public bool Upsert(DitioCronJob job) {
        return GetCollection().Upsert(job);
    }

    public int Count() {
        return GetCollection().Count();
    }

    /// <summary>
    /// BsonAutoId.Guid makes LiteDB generate a Guid id for a document that arrives with an empty
    /// Id, matching the Guid Id on CronJob.
    /// </summary>
    private ILiteCollection<DitioCronJob> GetCollection() {
        return _db.GetCollection<DitioCronJob>("ditioJobs", BsonAutoId.Guid);
    }
}
