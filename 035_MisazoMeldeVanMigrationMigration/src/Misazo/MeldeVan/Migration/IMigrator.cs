/*
 * Declares synchronous and asynchronous migration runs on a connection string, each returning
 * success, an error message or an exception.
 */
using System;
using System.Threading.Tasks;
using OneOf;
using OneOf.Types;

namespace Misazo.MeldeVan.Migration
{
    public interface IMigrator
    {
        Task<OneOf<Success, Error<string>, Error<Exception>>> MigrateAsync(string connectionString);
        OneOf<Success, Error<string>, Error<Exception>> Migrate(string connectionString);
    }
}
