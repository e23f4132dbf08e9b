/*
 * CronJob subclass for the visma group that adds a second connection string and a period.
 */
namespace Misazo.MeldeVan.Svc.Configuration.Models; 

public class VismaCronJob : CronJob {

    public VismaCronJob() : base(CronJobGroups.Visma) {
        
    }
    
    public string VismaConnectionString { get; set; }
    
    public int Period { get; set; }
}
