/*
 * Records one booked line under a production-control record: a cost in Amount and a finished
 * quantity in Quantity. Each line can be tied by optional ids to a tender budget, customer, tender
 * and resource group. PostControlId is required and points at the owning PostControl.
 * TaskPostControlId may point at a second PostControl, reached through TaskPostControl. Scalar
 * setters go through SetField, while the two navigations are plain auto-properties that bypass it.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// A task booked in production control: the real cost (Amount) of a resource group, customer and
    /// tender, and the completed quantity (Quantity) of a tender budget.
    /// </summary>
    public class PostControlTask : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid _postControlId;
        /// <summary>
        /// This id is nullable, unlike PostControlId, so a task need not reference a second control
        /// record. When it is set, it pairs with the TaskPostControl navigation.
        /// </summary>
        private Guid? _taskPostControlId;
        private Guid? _tenderBudgetId;
        private Guid? _customerId;
        private Guid? _tenderId;
        private Guid? _resourceGroupId;
        private decimal _amount;
        private decimal _quantity;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid PostControlId { get => _postControlId; set => SetField(ref _postControlId, value); }
        public Guid? TaskPostControlId { get => _taskPostControlId; set => SetField(ref _taskPostControlId, value); }
        public Guid? TenderBudgetId { get => _tenderBudgetId; set => SetField(ref _tenderBudgetId, value); }
        public Guid? CustomerId { get => _customerId; set => SetField(ref _customerId, value); }
        public Guid? TenderId { get => _tenderId; set => SetField(ref _tenderId, value); }
        public Guid? ResourceGroupId { get => _resourceGroupId; set => SetField(ref _resourceGroupId, value); }
        /// <summary>
        /// Amount and Quantity start at 0 on a new instance, so an unset value looks the same as a
        /// booked zero.
        /// </summary>
        public decimal Amount { get => _amount; set => SetField(ref _amount, value); }
        public decimal Quantity { get => _quantity; set => SetField(ref _quantity, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
        public PostControl PostControl { get; set; }
        public PostControl TaskPostControl { get; set; }
    }
}
