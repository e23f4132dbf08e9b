/*
 * Lets callers wait for a given Quartz job to finish: PublishJobCompletion pushes results into one
 * shared Subject, and WaitForJobCompletionAsync filters that stream by job key. A Subject replays
 * nothing, so waiting must begin before the job completes.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Quartz;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Svc.Scheduling
{
    public class JobCompletionService : IJobCompletionService
    {
        private readonly ISubject<JobExecutionResult> _jobCompletionSubject = new Subject<JobExecutionResult>();
        
        private IObservable<JobExecutionResult> JobCompletionStream => _jobCompletionSubject.AsObservable();

        public void PublishJobCompletion(JobExecutionResult result)
        {
            _jobCompletionSubject.OnNext(result);
        }

        public async Task<JobExecutionResult> WaitForJobCompletionAsync(JobKey jobKey, CancellationToken cancellationToken)
        {
            // Take(1) ends the sequence at the first result for jobKey; results for other keys are
            // skipped.
            return await JobCompletionStream
            .Where(result => result.JobKey.Equals(jobKey))
                            .Take(1)
                            .WaitForAsync(cancellationToken);
        }
    }

    public record JobExecutionResult(JobKey JobKey, bool IsSuccessful, Exception? Exception = null);
}
