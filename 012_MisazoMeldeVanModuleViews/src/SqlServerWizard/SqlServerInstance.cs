/*
 * Holds one SQL Server instance name, null until it is set.
 */
namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

public class SqlServerInstance
{
    public string? InstanceName { get; set; }
}
