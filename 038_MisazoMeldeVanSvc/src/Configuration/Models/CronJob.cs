/*
 * Base model for scheduled jobs: it ties a persisted Guid Id and cron settings to a Quartz JobKey.
 * The key's name is the Id as a string, and its group is the one the subclass passes to the
 * constructor.
 */
using System;
using System.Threading;
using LiteDB;
using Quartz;
using Misazo.MeldeVan.Svc.Scheduling;

namespace Misazo.MeldeVan.Svc.Configuration.Models;

public class CronJob : ICronJob {
    private readonly string _group;
    /// <summary>
    /// Id and its JobKey live in one immutable record, so a reader never sees an Id paired with a
    /// key built from a different Id.
    /// </summary>
    private CronJobState _state;
    
    public CronJob(string group) {
        _group = group;
        _state = new CronJobState(Guid.Empty, new JobKey(Guid.Empty.ToString(), _group));
    }
    
    public Guid Id {
        get => _state.Id;
        set {
            // Volatile.Write publishes the new Id and key pair as a single reference, so reads of
            // Id and JobKey on other threads see a consistent pair.
            var newState = new CronJobState(value, new JobKey(value.ToString(), _group));
            Volatile.Write(ref _state, newState);
        }
    }

    public string Name { get; set; }
    public string ConnectionString { get; set; }
    
    public string CronExpression { get; set; }
    public string CronEditor { get; set; }
    
    /// <summary>
    /// BsonIgnore keeps the key out of LiteDB storage; the key is rebuilt through the Id setter
    /// whenever an Id is assigned.
    /// </summary>
    [BsonIgnore]
    public JobKey JobKey => _state.JobKey;

    private record CronJobState(Guid Id, JobKey JobKey);
}
