/*
 * One resource's side-work figures on a construction day, keyed by Construction_Id and
 * Resource_Id, with the resource's type and an optional cost group; all setters report through
 * SetField. There are no navigations, so related rows are reached only through these ids.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// A resource on a construction day, on side work: its produced and timework quantities.
    /// </summary>
    public class Constructions_Resource_Side : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid _construction_Id;
        private Guid _resource_Id;
        private ResourceType _resource_Type;
        private Guid? _costGroup_Id;
        private decimal _sideProduced;
        private decimal _sideTimework;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid Construction_Id { get => _construction_Id; set => SetField(ref _construction_Id, value); }
        public Guid Resource_Id { get => _resource_Id; set => SetField(ref _resource_Id, value); }
        /// <summary>
        /// Stored here alongside Resource_Id, and this class does not check the two against each
        /// other.
        /// </summary>
        public ResourceType Resource_Type { get => _resource_Type; set => SetField(ref _resource_Type, value); }
        /// <summary>
        /// Optional; null leaves the row in no cost group.
        /// </summary>
        public Guid? CostGroup_Id { get => _costGroup_Id; set => SetField(ref _costGroup_Id, value); }
        /// <summary>
        /// Non-nullable, unlike Constructions.Hours, so a quantity that was never set reads as 0.
        /// </summary>
        public decimal SideProduced { get => _sideProduced; set => SetField(ref _sideProduced, value); }
        public decimal SideTimework { get => _sideTimework; set => SetField(ref _sideTimework, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
    }
}
