/*
 * Holds the details of one recorded sync conflict for display: a description and date, the HTTP
 * status, reason, method and URL, the error text, and the sync-record id it belongs to.
 */
using System;

namespace Misazo.MeldeVan.Application.GeminiConnected.Models
{
    public class Conflict
    {
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public int? StatusCode { get; set; }
        public string Reason { get; set; }
        public string Error { get; set; }
        public string Method { get; set; }
        public string Url { get; set; }
        public Guid ProjectSyncInfoId { get; set; }
    }
}
