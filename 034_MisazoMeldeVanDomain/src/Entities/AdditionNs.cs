/*
 * Holds one addition record of this kind: three optional text ids, four enum classifications, an
 * optional answer deadline with a delay reason, six change flags, additional order details,
 * timestamps, a deletion flag and a row version. Every scalar property writes its own private
 * backing field through the inherited SetField, passing the field by reference so the base class
 * carries out the assignment. The linked Text objects and the Addition list are plain
 * auto-properties and do not go through SetField. The constructor seeds Addition with an empty
 * list, so a new instance can be enumerated or appended to at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class AdditionNs : ChangeTrackingEntity, IEntity
    {
        /// <summary>
        /// Starts Addition as an empty list; its public setter can still replace it later,
        /// including with null.
        /// </summary>
        public AdditionNs()
        {
            Addition = new List<Addition>();
        }

        private Guid _id;
        public Guid Id { get => _id; set => SetField(ref _id, value); }

        /// <summary>
        /// Null means no reason text id is stored. This setter and the ReasonText navigation
        /// property are independent, so setting one does not change the other.
        /// </summary>
        private Guid? _reasonTextId;
        public Guid? ReasonTextId { get => _reasonTextId; set => SetField(ref _reasonTextId, value); }

        private Guid? _progressConsequenceTextId;
        public Guid? ProgressConsequenceTextId { get => _progressConsequenceTextId; set => SetField(ref _progressConsequenceTextId, value); }

        private Guid? _compensationConsequenceTextId;
        public Guid? CompensationConsequenceTextId { get => _compensationConsequenceTextId; set => SetField(ref _compensationConsequenceTextId, value); }

        /// <summary>
        /// Unset enum properties hold the enum's zero value, not null.
        /// </summary>
        private AdditionReason _additionReason;
        public AdditionReason AdditionReason { get => _additionReason; set => SetField(ref _additionReason, value); }

        private AdditionPriceChange _additionPriceChange;
        public AdditionPriceChange AdditionPriceChange { get => _additionPriceChange; set => SetField(ref _additionPriceChange, value); }

        private AdditionCostSpecification _additionCostSpecification;
        public AdditionCostSpecification AdditionCostSpecification { get => _additionCostSpecification; set => SetField(ref _additionCostSpecification, value); }

        private AdditionCostBasis _additionCostBasis;
        public AdditionCostBasis AdditionCostBasis { get => _additionCostBasis; set => SetField(ref _additionCostBasis, value); }

        /// <summary>
        /// Null means no answer deadline has been set; DeadlineDelayReason is a separate string and
        /// is not checked against it.
        /// </summary>
        private DateTime? _answerDeadlineDate;
        public DateTime? AnswerDeadlineDate { get => _answerDeadlineDate; set => SetField(ref _answerDeadlineDate, value); }

        private string _deadlineDelayReason;
        public string DeadlineDelayReason { get => _deadlineDelayReason; set => SetField(ref _deadlineDelayReason, value); }

        /// <summary>
        /// The six Is...Changed flags are independent booleans that each default to false; nothing
        /// in this class keeps them consistent with each other or with the price and cost enums
        /// above.
        /// </summary>
        private bool _isPriceChanged;
        public bool IsPriceChanged { get => _isPriceChanged; set => SetField(ref _isPriceChanged, value); }

        private bool _isDeadlineChanged;
        public bool IsDeadlineChanged { get => _isDeadlineChanged; set => SetField(ref _isDeadlineChanged, value); }

        private bool _isBasisCostChanged;
        public bool IsBasisCostChanged { get => _isBasisCostChanged; set => SetField(ref _isBasisCostChanged, value); }

        private bool _isCostChanged;
        public bool IsCostChanged { get => _isCostChanged; set => SetField(ref _isCostChanged, value); }

        private bool _isUnitPriceChanged;
        public bool IsUnitPriceChanged { get => _isUnitPriceChanged; set => SetField(ref _isUnitPriceChanged, value); }

        private bool _isUnknownChanged;
        public bool IsUnknownChanged { get => _isUnknownChanged; set => SetField(ref _isUnknownChanged, value); }

        private string _additionalOrderNr;
        public string AdditionalOrderNr { get => _additionalOrderNr; set => SetField(ref _additionalOrderNr, value); }

        private DateTime? _additionalOrderDate;
        public DateTime? AdditionalOrderDate { get => _additionalOrderDate; set => SetField(ref _additionalOrderDate, value); }

        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _modified;
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }

        private DateTime _created;
        public DateTime Created { get => _created; set => SetField(ref _created, value); }

        private bool _isDeleted;
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }

        /// <summary>
        /// Null until assigned; the constructor does not set it.
        /// </summary>
        private byte[] _rowVersion;
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }


        /// <summary>
        /// Assigning these navigation properties bypasses SetField, because they are
        /// auto-properties and not backed by a tracked field.
        /// </summary>
        public Text CompensationConsequenceText { get; set; }
        public Text ProgressConsequenceText { get; set; }
        public Text ReasonText { get; set; }
        public List<Addition> Addition { get; set; }
    }
}
