/*
 * CronJob subclass for the smartdok group. It holds the auth method with its integration token or
 * username and password, an access token and a period, all persisted by LiteDB.
 */
using Misazo.MeldeVan.Svc.Models;

namespace Misazo.MeldeVan.Svc.Configuration.Models; 

public class SmartDokCronJob : CronJob {

    public SmartDokCronJob() : base(CronJobGroups.SmartDok) {
        
    }
    
    public SmartDokAuthMethod AuthMethod { get; set; }
    
    public string IntegrationToken { get; set; }
    
    public string Username { get; set; }
    public string Password { get; set; }

    public string AccessToken { get; set; }
    
    public int Period { get; set; }
}
