/*
 * Holds a minimal addition record with two letter strings, a delivery term, a deletion flag,
 * creation and modification times and a row version, and stores each of them through the inherited
 * SetField. Its only relation is the Addition list, which the constructor starts empty and which
 * is a plain auto-property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class AdditionSimple : ChangeTrackingEntity, IEntity
    {
        public AdditionSimple()
        {
            Addition = new List<Addition>();
        }

        private Guid _id;
        public Guid Id { get => _id; set => SetField(ref _id, value); }

        /// <summary>
        /// Letter1 and Letter2 are independent strings that stay null until assigned; this class
        /// enforces no length or format on them.
        /// </summary>
        private string _letter1;
        public string Letter1 { get => _letter1; set => SetField(ref _letter1, value); }

        private string _letter2;
        public string Letter2 { get => _letter2; set => SetField(ref _letter2, value); }

        private string _deliveryTerm;
        public string DeliveryTerm { get => _deliveryTerm; set => SetField(ref _deliveryTerm, value); }

        private bool _isDeleted;
        public bool IsDeleted { get => _isDeleted; set => SetField(ref _isDeleted, value); }

        /// <summary>
        /// Non-nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        private DateTime _created;
        public DateTime Created { get => _created; set => SetField(ref _created, value); }

        private DateTime _modified;
        public DateTime Modified { get => _modified; set => SetField(ref _modified, value); }

        private byte[] _rowVersion;
        public byte[] RowVersion { get => _rowVersion; set => SetField(ref _rowVersion, value); }


        public List<Addition> Addition { get; set; }
    }
}
