/*
 * Records one dated log entry for a project: free-text activities and weather description,
 * rainfall as text, two snow readings and three temperature readings, plus id, timestamps, an
 * IsDeleted flag and a row version. Every persisted property writes through the inherited
 * SetField, and only the Project navigation is a plain auto-property.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class Logbook : ChangeTrackingEntity, IEntity
    {
        private string? _activities;
        private Guid _id;
        private DateTime _logDate;
        /// <summary>
        /// RainFall is a nullable string rather than a number like the snow and temperature fields,
        /// so it cannot be summed or compared without parsing.
        /// </summary>
        private string? _rainFall;
        /// <summary>
        /// The snow and temperature readings are non-nullable decimals defaulting to 0, so an unset
        /// reading cannot be told apart from a measured zero.
        /// </summary>
        private decimal _snow1Cm;
        private decimal _snow2Cm;
        private decimal _temperature1;
        private decimal _temperature2;
        private decimal _temperature3;
        private string? _weatherDescription;
        private Guid _projectId;
        private DateTime _modified;
        private DateTime _created;
        private bool _isDeleted;
        private byte[]? _rowVersion;

        public string? Activities { get => _activities; set => SetField(ref _activities, value); }
        
        [Key]
        public Guid Id { get => _id; set => SetField(ref _id, value); }
        /// <summary>
        /// LogDate is a full DateTime, and nothing here strips the time part or prevents two
        /// entries for the same project and day.
        /// </summary>
        public DateTime LogDate { get => _logDate; set => SetField(ref _logDate, value); }
        public string? RainFall { get => _rainFall; set => SetField(ref _rainFall, value); }
        public decimal Snow1Cm { get => _snow1Cm; set => SetField(ref _snow1Cm, value); }
        public decimal Snow2Cm { get => _snow2Cm; set => SetField(ref _snow2Cm, value); }
        public decimal Temperature1 { get => _temperature1; set => SetField(ref _temperature1, value); }
        public decimal Temperature2 { get => _temperature2; set => SetField(ref _temperature2, value); }
        public decimal Temperature3 { get => _temperature3; set => SetField(ref _temperature3, value); }
        public string? WeatherDescription { get => _weatherDescription; set => SetField(ref _weatherDescription, value); }
        public Guid ProjectId { get => _projectId; set => SetField(ref _projectId, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[]? RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
        
        /// <summary>
        /// Navigation to the owning project, set separately from ProjectId and not kept in step
        /// with it by this class.
        /// </summary>
        public Project? Project { get; set; }
    }
}
