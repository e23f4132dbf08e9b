/*
 * Stores time registration settings: an optional start and end of the working day, a daily
 * workload, default worker and machine fee codes and two cost figures. It also holds the id,
 * timestamps, deleted flag and row version. Every scalar property sets through the inherited
 * SetField with its own name as a literal. The two FeeCode navigation properties sit beside their
 * nullable ids.
 */
namespace Misazo.MeldeVan.Domain.Entities
{
    public class TimeRegistrationSettings : Common.ChangeTrackingEntity, Interfaces.IEntity
    {
        private System.Guid _id;
        /// <summary>
        /// Start and end are nullable full DateTime values, and nothing here checks that end
        /// follows start or that the workload matches the span between them.
        /// </summary>
        private System.DateTime? _dayStartTime;
        private System.DateTime? _dayEndTime;
        /// <summary>
        /// This is a decimal, so a fractional workload such as 7.5 is held exactly.
        /// </summary>
        private decimal _dayWorkload;
        /// <summary>
        /// Both fee code ids are nullable, so either default can be left unset independently of the
        /// other.
        /// </summary>
        private System.Guid? _workerFeeCodeId;
        private System.Guid? _machineFeeCodeId;
        private decimal _regularCost;
        private decimal _socialIrregularCost;
        private System.DateTime _modified;
        private System.DateTime _created;
        private bool _isDeleted;
        private byte[] _rowVersion;
        public System.Guid Id
        {
            get => _id;
            set => SetField(ref _id, value, "Id");
        }
        public System.DateTime? DayStartTime
        {
            get => _dayStartTime;
            set => SetField(ref _dayStartTime, value, "DayStartTime");
        }
        public System.DateTime? DayEndTime
        {
            get => _dayEndTime;
            set => SetField(ref _dayEndTime, value, "DayEndTime");
        }
        public decimal DayWorkload
        {
            get => _dayWorkload;
            set => SetField(ref _dayWorkload, value, "DayWorkload");
        }
        public System.Guid? WorkerFeeCodeId
        {
            get => _workerFeeCodeId;
            set => SetField(ref _workerFeeCodeId, value, "WorkerFeeCodeId");
        }
        public System.Guid? MachineFeeCodeId
        {
            get => _machineFeeCodeId;
            set => SetField(ref _machineFeeCodeId, value, "MachineFeeCodeId");
        }
        public decimal RegularCost
        {
            get => _regularCost;
            set => SetField(ref _regularCost, value, "RegularCost");
        }
        public decimal SocialIrregularCost
        {
            get => _socialIrregularCost;
            set => SetField(ref _socialIrregularCost, value, "SocialIrregularCost");
        }
        public System.DateTime Modified
        {
            get => _modified;
            set => SetField(ref _modified, value, "Modified");
        }
        public System.DateTime Created
        {
            get => _created;
            set => SetField(ref _created, value, "Created");
        }
        public bool IsDeleted
        {
            get => _isDeleted;
            set => SetField(ref _isDeleted, value, "IsDeleted");
        }
        public byte[] RowVersion
        {
            get => _rowVersion;
            set => SetField(ref _rowVersion, value, "RowVersion");
        }
        /// <summary>
        /// These are plain auto-properties, not routed through SetField; MachineFeeCode pairs with
        /// MachineFeeCodeId and WorkerFeeCode with WorkerFeeCodeId.
        /// </summary>
        public FeeCode MachineFeeCode { get; set; }
        public FeeCode WorkerFeeCode { get; set; }
    }
}
