/*
 * Four independent boolean flags, each false by default, one per kind of related data modified.
 */
namespace Misazo.MeldeVan.Application.Addition.Models;

public class TransferRelationsResult
{
    public bool TimeworkModified { get; set; }

    public bool ProductionPlanModified { get; set; }
    
    public bool IncomingInvoicesModified { get; set; }
    public bool TendersModified { get; set; }
}
