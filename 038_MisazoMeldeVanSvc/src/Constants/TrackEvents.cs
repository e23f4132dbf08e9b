/*
 * Fixed event name strings for service start and for running each of the three job kinds.
 */
namespace Misazo.MeldeVan.Svc.Constants;

public static class TrackEvents
{
    public const string Start = "START";
    public const string ExecuteSmartDokJob = "EXECUTE_SMARTDOK_JOB";
    public const string ExecuteDitioJob = "EXECUTE_DITIO_JOB";
    public const string ExecuteVismaJob = "EXECUTE_VISMA_JOB";
}
