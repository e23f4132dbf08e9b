/*
 * Holds one invoicing-plan row of a project. Persisted fields write through the inherited
 * SetField. The [NotMapped] deposit and VAT values are plain properties that callers fill in, and
 * they feed the computed VAT totals. Period packs a year and month into one integer that Date
 * converts, and IsClosing backs the Type enum view.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class InvoicingPlan : ChangeTrackingEntity, IReadonlyInvoicingPlan, IEntity
    {
        private Guid _id;
        private Guid _projectId;
        private int _sequenceNr;
        private bool _isClosing;
        private int _period;
        private decimal _periodAmount;
        private bool _isDeleted;
        private DateTime _created;
        private DateTime _modified;
        private string? _externalNotes;
        private string? _internalNotes;
        private byte[]? _rowVersion;
        private bool _isFixed;

        /// <summary>
        /// Because of [NotMapped], this property and the other unmapped ones below are not stored
        /// by the database mapping and do not go through SetField, so they hold only what a caller
        /// assigns after loading.
        /// </summary>
        [NotMapped]
        public decimal DepositPeriodAmount { get; set; }

        [NotMapped]
        public decimal VatPercent { get; set; }

        [NotMapped]
        public decimal DepositTotalAmount { get; set; }

        [NotMapped]
        public decimal AfterDepositTotalAmount { get; set; }

        [NotMapped]
        public decimal InvoicedPercent { get; set; }

        [NotMapped]
        public string? TypeName { get; set; }

        [NotMapped]
        public InvoicingPlanType Type
        {
            // Only two states exist: setting any enum value other than Closing makes the plan
            // Regular.
            get => IsClosing ? InvoicingPlanType.Closing : InvoicingPlanType.Regular;
            set => IsClosing = value == InvoicingPlanType.Closing;
        }

        [NotMapped]
        public DateTime? Date
        {
            // Period encodes year * 100 + month, so 202403 gives 1 March 2024. Zero or negative
            // means no date, and a month part outside 1–12 makes the DateTime constructor throw.
            get => Period <= 0 ? null :
                new DateTime(Period / 100, Period % 100, 1);
            set
            {
                // Assigning null leaves Period unchanged rather than clearing it, and the day and
                // time of a non-null value are dropped.
                if (value is not null)
                    Period = value.Value.Year * 100 + value.Value.Month;
            }
        }

        public bool HasExternalNotes => !string.IsNullOrEmpty(ExternalNotes);

        public bool HasInternalNotes => !string.IsNullOrEmpty(InternalNotes);

        /// <summary>
        /// Example: PeriodAmount 800 and DepositPeriodAmount 200 give 1000, then VatPercent 21
        /// gives VatAmount 210 and AmountVatIncluded 1210; none of these results are rounded.
        /// </summary>
        public decimal AfterDepositPeriodAmount => PeriodAmount + DepositPeriodAmount;

        public decimal VatAmount => AfterDepositPeriodAmount * VatPercent / 100;

        public decimal AmountVatIncluded => AfterDepositPeriodAmount + VatAmount;

        /// <summary>
        /// Returns the same instance behind the read-only interface, not a copy, so later changes
        /// to this object are visible through it.
        /// </summary>
        public IReadonlyInvoicingPlan AsReadOnly()
        {
            return this;
        }

        [Key]
        public Guid Id { get => _id; set => SetField(ref _id, value); }
        public Guid ProjectId { get => _projectId; set => SetField(ref _projectId, value); }

        /// <summary>
        /// Project invoicing plan sequence number needed to preserve the plan's order.
        /// </summary>
        public int SequenceNr { get => _sequenceNr; set => SetField(ref _sequenceNr, value); }
        public bool IsClosing { get => _isClosing; set => SetField(ref _isClosing, value); }
        public int Period { get => _period; set => SetField(ref _period, value); }
        public decimal PeriodAmount { get => _periodAmount; set => SetField(ref _periodAmount, value); }
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }
        public DateTime Created { get => _created; set => SetField(ref _created, value); }
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }
        public string? ExternalNotes { get => _externalNotes; set => SetField(ref _externalNotes, value); }
        public string? InternalNotes { get => _internalNotes; set => SetField(ref _internalNotes, value); }
        public byte[]? RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }
        public bool IsFixed { get => _isFixed; set => SetField(ref _isFixed, value); }

        /// <summary>
        /// Navigation property set independently of ProjectId; this class does not keep the two in
        /// step.
        /// </summary>
        public Project? Project { get; set; }
    }
}
