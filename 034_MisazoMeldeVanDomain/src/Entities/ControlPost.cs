/*
 * Records a control post that may point to a tender budget. Its columns go through SetField, while
 * the Budget navigation is a plain property outside change reporting.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    /// <summary>
    /// A post of a subcontractor's tender budget that production control follows.
    /// </summary>
    public class ControlPost : ChangeTrackingEntity, IEntity
    {
        private Guid _id;
        private Guid? _budgetId;
        private DateTime _created;
        private DateTime _modified;
        private bool _isDeleted;
        private byte[] _rowVersion;

        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid? BudgetId { get => _budgetId; set => SetField(ref _budgetId, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
        /// <summary>
        /// Budget and BudgetId are set independently, so assigning one does not update the other,
        /// and a null BudgetId leaves the post without a budget id.
        /// </summary>
        public TenderBudget Budget { get; set; }
    }
}
