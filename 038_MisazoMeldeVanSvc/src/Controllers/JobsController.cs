/*
 * Returns a JSON snapshot of every job registered with the Quartz scheduler, across all groups,
 * for inspection. The scheduler is fetched from the factory, its job keys are listed, and each key
 * is looked up on its own to read the job's detail. Each detail is reduced to its name, group,
 * description, job type and two flags, and the list is serialized as indented JSON.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Quartz;
using Quartz.Impl.Matchers;

namespace Misazo.MeldeVan.Svc.Controllers
{
    [Authorize]
    public class JobsController : Controller
    {
        private ISchedulerFactory _schedulerFactory;

        public JobsController(ISchedulerFactory schedulerFactory)
        {
            this._schedulerFactory = schedulerFactory;
        }

        public async Task<IActionResult> Index()
        {
            var listDetails = new List<object>();

            var scheduler = await this._schedulerFactory.GetScheduler().ConfigureAwait(false);
            // AnyGroup matches every group, so the Ditio jobs in group "ditio" are listed along
            // with any others.
            var jobKeys = await scheduler.GetJobKeys(GroupMatcher<JobKey>.AnyGroup()).ConfigureAwait(false);
            foreach (var jobKey in jobKeys)
            {
                var jobDetail = await scheduler.GetJobDetail(jobKey).ConfigureAwait(false);
                // Anonymous objects keep the output to these six fields; System.Text.Json names
                // the JSON properties after them.
                listDetails.Add(
                    new
                    {
                        Name = jobDetail.Key.Name,
                        Group = jobDetail.Key.Group,
                        Description = jobDetail.Description,
                        JobType = jobDetail.JobType.FullName,
                        Durable = jobDetail.Durable,
                        ConcurrentExecutionDisallowed = jobDetail.ConcurrentExecutionDisallowed
                    }
                    );
            }
            var jsondetails = JsonSerializer.Serialize(listDetails, new JsonSerializerOptions { WriteIndented = true });
            // Returned as content with a JSON media type, so the already-serialized string is sent
            // unchanged.
            return Content(jsondetails, "application/json");

        }
    }
}
