/*
 * Asynchronously gets a Guid identity for the database at a connection string.
 */
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Svc.Interfaces;

public interface IDatabaseIdentifier
{
    Task<Guid> GetIdentityAsync(string connectionString);
}
