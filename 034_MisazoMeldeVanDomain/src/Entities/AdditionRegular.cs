/*
 * Holds one regular addition record: a price type, optional reason and consequence text ids, free
 * comments, an optional contract standard id, timestamps including a nullable user-modified time,
 * a deletion flag and a row version. Scalar properties write private backing fields through the
 * inherited SetField, while the Text, ContractStandard and Addition members are plain
 * auto-properties that do not use it. The constructor starts Addition as an empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class AdditionRegular : ChangeTrackingEntity, IEntity
    {
        public AdditionRegular()
        {
            Addition = new List<Addition>();
        }

        private Guid _id;
        public Guid Id { get => _id; set => SetField(ref _id, value); }

        private PriceType _priceType;
        public PriceType PriceType { get => _priceType; set => SetField(ref _priceType, value); }

        private Guid? _reasonTextId;
        public Guid? ReasonTextId { get => _reasonTextId; set => SetField(ref _reasonTextId, value); }

        private Guid? _consequenceTextId;
        public Guid? ConsequenceTextId { get => _consequenceTextId; set => SetField(ref _consequenceTextId, value); }

        private string _comments;
        public string Comments { get => _comments; set => SetField(ref _comments, value); }

        /// <summary>
        /// Null means no contract standard id. It is set independently of the ContractStandard
        /// navigation property below.
        /// </summary>
        private Guid? _contractStandardId;
        public Guid? ContractStandardId { get => _contractStandardId; set => SetField(ref _contractStandardId, value); }

        private DateTime _modified;
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }

        private DateTime _created;
        public DateTime Created { get => _created; set => SetField(ref _created, value); }

        private bool _isDeleted;
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }

        /// <summary>
        /// Unlike Modified and Created, this property is nullable and stays null until assigned.
        /// </summary>
        private DateTime? _userModified;
        public DateTime? UserModified { get => _userModified; set => SetField(ref _userModified, value); }

        private byte[] _rowVersion;
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }


        /// <summary>
        /// These auto-properties bypass SetField, so assigning them does not go through the tracked
        /// setter path.
        /// </summary>
        public Text ConsequenceText { get; set; }
        public ContractStandard ContractStandard { get; set; }
        public Text ReasonText { get; set; }
        public List<Addition> Addition { get; set; }
    }
}
