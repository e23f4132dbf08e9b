/*
 * Shows, filters and exports entries from the Windows Application event log that were written
 * under this service's source name. Every action goes through GetLogEntries, which reads the log
 * and keeps matching entries from midnight of the day Period days ago onward.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Text.Json;
using Misazo.MeldeVan.Svc.Models;

namespace Misazo.MeldeVan.Svc.Controllers
{
    [Authorize]
    public class LoggingController : Controller
    {
        public IActionResult Index()
        {
            ViewBag.Title = "Logging";

            var model = new LoggingModel();
            // The first page load uses the default filter that comes with a new LoggingModel.
            model.LogEntries = this.GetLogEntries(model.Filter);

            return View(model);
        }

        [HttpPost]
        public IActionResult Filter(LoggingFilter model)
        {
            return PartialView("List", this.GetLogEntries(model));
        }

        public IActionResult Export(LoggingFilter model)
        {
            var entries = this.GetLogEntries(model);

            var json = JsonSerializer.Serialize(entries);

            // The filtered entries are serialized to JSON and downloaded under a fixed file name.
            return File(Encoding.ASCII.GetBytes(json), "text/plain", $"meldevan.svc.log");
        }

        private List<EventLogEntry> GetLogEntries(LoggingFilter filter)
        {
            using var log = new EventLog("Application");
            // With Period 3 at Thursday 15:00, from is Monday 15:00; .Date below makes the cutoff
            // Monday 00:00, so whole days are kept, and Period 0 means today from midnight.
            var from = DateTime.Now.AddDays(-filter.Period);

            // Every entry is enumerated and tested in memory; only this service's source name
            // passes.
            return log.Entries.Cast<EventLogEntry>().Where(x => x.Source == Program.ServiceName && x.TimeGenerated >= from.Date).ToList();
        }
    }
}
