/*
 * Bridges Quartz to the job completion service: as a job listener it ignores start and veto events
 * and, after each execution, publishes a JobExecutionResult so code awaiting that job key is
 * released.
 */
using Quartz;

namespace Misazo.MeldeVan.Svc.Scheduling
{
    public class ObservableJobListener : IJobListener
    {
        private IJobCompletionService _jobCompletionService;

        public ObservableJobListener(
            IJobCompletionService jobCompletionService)
        {
            _jobCompletionService = jobCompletionService;
        }

        public Task JobToBeExecuted(IJobExecutionContext context, CancellationToken cancellationToken = default)
        {
            return Task.CompletedTask;
        }

        public Task JobExecutionVetoed(IJobExecutionContext context, CancellationToken cancellationToken = default) 
        {
            return Task.CompletedTask;
        }

        public Task JobWasExecuted(IJobExecutionContext context, JobExecutionException? jobException, CancellationToken cancellationToken = default)
        {
            // IsSuccessful is true exactly when Quartz passed no JobExecutionException; that
            // exception, if any, travels with the result.
            var result = new JobExecutionResult(context.JobDetail.Key, jobException == null, jobException);
            _jobCompletionService.PublishJobCompletion(result);
            
            return Task.CompletedTask;
        }

        /// <summary>
        /// Quartz identifies listeners by this name.
        /// </summary>
        public string Name => nameof(ObservableJobListener);
    }
}
