/*
 * Names the Quartz job groups that the CronJob subclasses pass to the base constructor;
 * GetCronJobGroups returns a new array of all three on each call.
 */
namespace Misazo.MeldeVan.Svc.Configuration.Models; 

public static class CronJobGroups {
    public const string SmartDok = "smartdok";
    public const string Visma = "visma";
    public const string Ditio = "ditio";

    public static string[] GetCronJobGroups() => new[] {
        SmartDok,
        Visma,
        Ditio
    };
}
