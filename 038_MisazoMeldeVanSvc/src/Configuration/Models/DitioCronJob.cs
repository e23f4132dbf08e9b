/*
 * CronJob subclass for the ditio group. It holds one job's credentials, environment, sync anchor
 * and period; the base URLs and scope are computed and never stored.
 */
using System;
using LiteDB;

namespace Misazo.MeldeVan.Svc.Configuration.Models; 

public class DitioCronJob : CronJob {

    public DitioCronJob() : base(CronJobGroups.Ditio) {
        
    }
    
    /// <summary>
    /// New jobs start as Production unless this is set otherwise.
    /// </summary>
    public DitioEnvironment Environment { get; set; } = DitioEnvironment.Production;
    
    /// <summary>
    /// Both URL properties are derived from Environment and skipped by LiteDB; any value outside
    /// the two known enum members throws ArgumentOutOfRangeException.
    /// </summary>
    [BsonIgnore]
    public string IdentityBaseUrl =>
        Environment switch {
            DitioEnvironment.Test => "https://ditio-ids-we-test.azurewebsites.net",
            DitioEnvironment.Production => "https://ditio-ids-we-test.azurewebsites.net",
            _ => throw new ArgumentOutOfRangeException()
        };
    
    [BsonIgnore]
    public string ApiBaseUrl =>
        Environment switch {
            DitioEnvironment.Test => "https://ditio-api-test.azurewebsites.net",
            DitioEnvironment.Production => "https://ditio-api-test.azurewebsites.net",
            _ => throw new ArgumentOutOfRangeException()
        };
    
    public string ClientId { get; set; }
    
    public string ClientSecret { get; set; }
    
    public string Username { get; set; }
    
    public string Password { get; set; }
    
    /// <summary>
    /// Fixed for every job and ignored by LiteDB, so it never varies per stored record.
    /// </summary>
    [BsonIgnore]
    public string Scope => "ditioapiv3";
    
    public DateTime? SyncAnchor { get; set; }
    
    public int Period { get; set; }
}
