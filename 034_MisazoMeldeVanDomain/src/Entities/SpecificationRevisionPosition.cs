/*
 * Describes one post within a specification revision by its post number, its text and the resource
 * group it falls under, with an optional contractor, resource and addition. Each id goes through
 * SetField for change tracking. Each optional id also has a matching navigation object that is a
 * plain auto-property.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// A post of a specification revision: the resource group, contractor (a customer), resource and
    /// addition it is priced for.
    /// </summary>
    public class SpecificationRevisionPosition : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid _specificationRevisionId;
        /// <summary>
        /// PostNr is a string, so values sort and compare as text; for example, "10" orders before
        /// "9" in an ordinal comparison.
        /// </summary>
        private string _postNr;
        private Guid _resourceGroupId;
        private Guid? _contractorId;
        private Guid? _resourceId;
        private Guid? _additionId;
        private string _description;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid SpecificationRevisionId { get => _specificationRevisionId; set => SetField(ref _specificationRevisionId, value); }
        public string PostNr { get => _postNr; set => SetField(ref _postNr, value); }
        public Guid ResourceGroupId { get => _resourceGroupId; set => SetField(ref _resourceGroupId, value); }
        /// <summary>
        /// A null ContractorId, ResourceId or AdditionId means the post has no such link. The
        /// navigation objects are set independently, so an id and its object can disagree until the
        /// caller aligns them.
        /// </summary>
        public Guid? ContractorId { get => _contractorId; set => SetField(ref _contractorId, value); }
        public Guid? ResourceId { get => _resourceId; set => SetField(ref _resourceId, value); }
        public Guid? AdditionId { get => _additionId; set => SetField(ref _additionId, value); }
        public string Description { get => _description; set => SetField(ref _description, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
        public Customer Contractor { get; set; }
        public Resource Resource { get; set; }
        public Addition Addition { get; set; }
    }
}
