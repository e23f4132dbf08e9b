/*
 * Builds a Rebus endpoint configuration from a single connection string.
 */
namespace Misazo.MeldeVan.Svc.Messaging
{
    public interface ISqlSeverEndpointConfigurationFactory
    {
        RebusEndpointConfiguration Create(string connectionString);
    }
}
