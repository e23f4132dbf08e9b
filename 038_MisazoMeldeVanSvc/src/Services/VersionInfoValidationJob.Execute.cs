using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Quartz;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Data.Extensions;
using Misazo.MeldeVan.Database;

namespace Misazo.MeldeVan.Svc.Services
{
    public partial class VersionInfoValidationJob
    {
        /// <summary>
        /// The schema version this service works with; see CronJobExtensions.
        /// </summary>
        private const long CompatibleDbVersion = 20251025194039L;

        /// <summary>
        /// Flags DbVersionMismatch in each configured job's database when its schema version differs
        /// from the one this service works with, and clears it when they match. Errors are logged per
        /// database so one unreachable database does not stop the rest.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            var connectionStrings = _cronJobRepository.GetCronJobs()
                .Select(c => c.ConnectionString)
                .Where(c => !string.IsNullOrEmpty(c))
                .Distinct();

            foreach (var connectionString in connectionStrings)
            {
                try
                {
                    if (!await _databaseFacade.IsMeldeVanDatabaseAsync(connectionString).ConfigureAwait(false))
                    {
                        continue;
                    }

                    var dbVersion = await _databaseFacade.GetDbVersionAsync(connectionString).ConfigureAwait(false);
                    var mismatch = dbVersion != CompatibleDbVersion;

                    var factory = new SqlServerInfo(connectionString).GetApplicationDbContextFactory<DataContext>(_loggerFactory);
                    var dbContext = await factory.CreateDbContextAsync(context.CancellationToken).ConfigureAwait(false);
                    await using (dbContext.ConfigureAwait(false))
                    {
                        await dbContext.ServiceBusInfo
                            .ExecuteUpdateAsync(s => s.SetProperty(p => p.DbVersionMismatch, mismatch), context.CancellationToken)
                            .ConfigureAwait(false);
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Could not validate the database version");
                }
            }
        }
    }
}
