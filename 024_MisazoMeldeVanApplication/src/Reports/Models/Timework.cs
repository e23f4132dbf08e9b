/*
 * Holds one time-work entry for reports, with raw fields and computed properties derived from
 * them. Week, Year and Month come from From and fall back to 0 when it is unset. The three name
 * properties join a code and a name into one display string.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class Timework
    {
        public DateTime? From { get; set; }
        public DateTime? FromPrinted { get; set; }
        public DateTime? ToPrinted { get; set; }
        public decimal Quantity { get; set; }
        public decimal QuantityPrinted { get; set;  }
        public string Notes { get; set; }
        public Guid? WorkerId { get; set; }
        public Guid? MachineId { get; set; }
        public Guid ProjectId { get; set; }
        public Guid? AdditionId { get; set; }
        public int Period { get; set; }

        public bool IsMachine => MachineId.HasValue;
        /// <summary>
        /// WorkerId wins over MachineId, and Guid.Empty results when both are null. IsMachine is
        /// true whenever MachineId is set, even if WorkerId is also set and OwnerId therefore
        /// returns the worker.
        /// </summary>
        public Guid OwnerId => WorkerId ?? MachineId ?? Guid.Empty;
        /// <summary>
        /// Weeks start on Monday, and week 1 is the first week with at least four days in the year.
        /// Days before it count in the last week of the previous year, while Year still returns
        /// From.Year.
        /// </summary>
        public int Week => From.HasValue ? CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(From.Value, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday) : 0;
        public int Year => From?.Year ?? 0;
        public int Month => From?.Month ?? 0;
        /// <summary>
        /// Whitespace runs collapse to one space, then the ends are trimmed. OwnerCode "A1" with a
        /// null OwnerName becomes "A1 " and then "A1".
        /// </summary>
        public string OwnerCodeName => Regex.Replace((OwnerCode + ' ' + OwnerName), @"\s+", " ").Trim();
        public string ProjectNrName => Regex.Replace((ProjectNumber + ' ' + ProjectName), @"\s+", " ").Trim();
        public string FeeCodeCodeName => Regex.Replace((FeeCodeCode + ' ' + FeeCodeName), @"\s+", " ").Trim();

        public string OwnerCode { get; set; }
        public string OwnerName { get; set; }
        public string ProjectName { get; set; }
        public string ProjectNumber { get; set; }
        public string CostGroupName { get; set; }
        public string FeeCodeCode { get; set; }
        public string FeeCodeName { get; set; }
        public int AdditionNr { get; set; }
        public string AdditionType { get; set; }
        public string AdditionNumber { get; set; }
        public string ResourceName { get; set; }
    }
}
