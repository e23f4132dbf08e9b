/*
 * A project's construction-day record, linked by Project_Id, with an optional day and optional
 * hours. These sit beside the common identity, timestamp, deletion and row-version fields, and
 * every setter reports through SetField.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// One construction day of a project, with the hours worked that day (null or 0 when not given).
    /// </summary>
    public class Constructions : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid _project_Id;
        private DateTime? _day;
        private decimal? _hours;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid Project_Id { get => _project_Id; set => SetField(ref _project_Id, value); }
        /// <summary>
        /// Nullable, so a record can exist without a day; code that sorts or groups by Day must
        /// handle null.
        /// </summary>
        public DateTime? Day { get => _day; set => SetField(ref _day, value); }
        /// <summary>
        /// Enumerable.Sum over decimal? skips nulls, so null and 0 add the same to a total.
        /// </summary>
        public decimal? Hours { get => _hours; set => SetField(ref _hours, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
    }
}
