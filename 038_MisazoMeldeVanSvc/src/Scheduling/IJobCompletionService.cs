/*
 * Passes job results between producers and waiters. PublishJobCompletion posts a
 * JobExecutionResult, and WaitForJobCompletionAsync awaits a result for one Quartz job key until
 * cancelled.
 */
using Quartz;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Ditio.Models;
using Misazo.MeldeVan.Svc.SmartDok.Models;

namespace Misazo.MeldeVan.Svc.Scheduling
{
    public interface IJobCompletionService
    {
        void PublishJobCompletion(JobExecutionResult result);
        Task<JobExecutionResult> WaitForJobCompletionAsync(JobKey jobKey, CancellationToken cancellationToken);
    }
}
