using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Quartz;
using Misazo.MeldeVan.Svc.Configuration.Models;

namespace Misazo.MeldeVan.Svc.Messaging;

public partial class HeartbeatJob
{
    /// <summary>
    /// Stamps, in each configured job's database, the heartbeat of that job's integration with the
    /// database server's UTC time, which is the clock the desktop compares it with.
    /// </summary>
    public async Task Execute(IJobExecutionContext context)
    {
        foreach (var job in _cronJobRepository.GetCronJobs())
        {
            switch (job)
            {
                case SmartDokCronJob:
                    await UpdateHeartbeatAsync(job, s => s.SetProperty(p => p.SmartDokHeartbeat, p => DateTime.UtcNow), context.CancellationToken)
                        .ConfigureAwait(false);
                    break;
                case DitioCronJob:
                    await UpdateHeartbeatAsync(job, s => s.SetProperty(p => p.DitioHeartbeat, p => DateTime.UtcNow), context.CancellationToken)
                        .ConfigureAwait(false);
                    break;
                case VismaCronJob:
                    await UpdateHeartbeatAsync(job, s => s.SetProperty(p => p.VismaHeartbeat, p => DateTime.UtcNow), context.CancellationToken)
                        .ConfigureAwait(false);
                    break;
            }
        }
    }
}
