/*
 * Records one time entry: a worker or a machine working on a project under a fee code, for a
 * period and a quantity. Each entry carries salary and cost figures, invoice and addition links,
 * printed overrides and two import ids. Persisted fields set through the inherited SetField with
 * the property name, while the navigation properties and a group of NotMapped members are plain or
 * computed. The computed members take week, year and month from WorktimeFrom, and take code, name
 * and resource from Worker before Machine. They return 0 or an empty string when their source is
 * missing. Entries can nest through ParentId, Parent and InverseParent.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace Misazo.MeldeVan.Domain.Entities
{
    public class Timework : Common.ChangeTrackingEntity, Interfaces.IEntity
    {
        private System.Guid _id;
        private System.Guid? _parentId;
        private System.Guid? _workerId;
        private System.DateTime? _worktimeFrom;
        private System.DateTime? _worktimeTo;
        private decimal _quantity;
        private System.Guid _projectId;
        private System.Guid? _costGroupId;
        private System.Guid _feeCodeId;
        private decimal _totalSalary;
        private decimal _unitSalary;
        private decimal _unitCost;
        private decimal _totalCost;
        private string _notes;
        private System.Guid? _outgoingInvoiceId;
        private System.Guid? _additionId;
        private bool _isInvoiceAccepted;
        private System.DateTime? _exportDate;
        private decimal _quantityPrinted;
        private System.DateTime? _worktimeFromPrinted;
        private System.DateTime? _worktimeToPrinted;
        private bool _isQuantityPrintedModified;
        private bool _isWorktimeFromPrintedModified;
        private bool _isWorktimeToPrintedModified;
        private System.Guid? _machineId;
        private System.DateTime _modified;
        private System.DateTime _created;
        private bool _isDeleted;
        private System.Guid? _createdByUserId;
        private byte[] _rowVersion;
        private int? _smartDokWorkHourId;
        private string _ditioId;

        /// <summary>
        /// HourKind and Print are not mapped and do not go through SetField, so they hold in-memory
        /// state only.
        /// </summary>
        [NotMapped]
        public string HourKind { get; set; }
        [NotMapped]
        public bool Print { get; set; } 
        /// <summary>
        /// Weeks start on Monday, and the first week of a year is the first one with at least four
        /// of its days in that year. Earlier days get the previous year's last week number, such as
        /// 52 or 53. Year still reports the calendar year of WorktimeFrom, so the two can disagree
        /// around New Year. The calendar comes from the current culture.
        /// </summary>
        [NotMapped]
        public int Week
        {
            get
            {
                var week = 0;
                if (WorktimeFrom.HasValue)
                    week = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(WorktimeFrom.Value, CalendarWeekRule.FirstFourDayWeek, System.DayOfWeek.Monday);

                return week;
            }
        }
        /// <summary>
        /// This is 0 when WorktimeFrom is null, as Week and Month are too, so 0 marks a missing
        /// start time rather than a real value.
        /// </summary>
        [NotMapped]
        public int Year
        {
            get
            {
                var year = 0;
                if (WorktimeFrom.HasValue)
                    year = WorktimeFrom.Value.Year;

                return year;
            }
        }
        /// <summary>
        /// This gives 1 to 12 from WorktimeFrom, and 0 when it is null.
        /// </summary>
        [NotMapped]
        public int Month
        {
            get
            {
                var month = 0;
                if (WorktimeFrom.HasValue)
                    month = WorktimeFrom.Value.Month;

                return month;
            }
        }
        /// <summary>
        /// This is true whenever MachineId is set, whether or not WorkerId is also set or the
        /// Machine navigation is loaded.
        /// </summary>
        [NotMapped]
        public bool IsMachine => MachineId.HasValue;
        /// <summary>
        /// The id the entry was imported under, which the stored ImportId column became: the SmartDok work hour, else the Ditio id.
        /// </summary>
        [NotMapped]
        public string ImportId => SmartDokWorkHourId?.ToString() ?? DitioId;
        /// <summary>
        /// Worker takes precedence over Machine, so when both navigations are loaded the worker's
        /// code wins. When neither is loaded the result is empty even if WorkerId or MachineId
        /// holds a value, so IsMachine and this property can disagree.
        /// </summary>
        [NotMapped]
        public string WorkerMachineCode
        {
            get
            {
                if (Worker != null)
                    return Worker.Code;
                if (Machine != null)
                    return Machine.Code;

                return string.Empty;
            }
        }
        /// <summary>
        /// This uses the same precedence as WorkerMachineCode, returning the worker's FullName or
        /// else the machine's Name.
        /// </summary>
        [NotMapped]
        public string WorkerMachineName
        {
            get
            {
                if (Worker != null)
                    return Worker.FullName;
                if (Machine != null)
                    return Machine.Name;
                
                return string.Empty;
            }
        }
        /// <summary>
        /// This falls through to the machine's resource when the worker is missing or has no
        /// resource. An entry with a resourceless worker and a machine both loaded therefore shows
        /// the worker's code beside the machine's resource name.
        /// </summary>
        [NotMapped]
        public string ResourceName
        {
            get
            {
                if (Worker?.Resource != null)
                    return Worker.Resource.Name;
                if (Machine?.Resource != null)
                    return Machine.Resource.Name;

                return string.Empty;
            }
        }

        public System.Guid Id
        {
            get => _id;
            set => SetField(ref _id, value, "Id");
        }
        public System.Guid? ParentId
        {
            get => _parentId;
            set => SetField(ref _parentId, value, "ParentId");
        }
        public System.Guid? WorkerId
        {
            get => _workerId;
            set => SetField(ref _workerId, value, "WorkerId");
        }
        public System.DateTime? WorktimeFrom
        {
            get => _worktimeFrom;
            set => SetField(ref _worktimeFrom, value, "WorktimeFrom");
        }
        public System.DateTime? WorktimeTo
        {
            get => _worktimeTo;
            set => SetField(ref _worktimeTo, value, "WorktimeTo");
        }
        public decimal Quantity
        {
            get => _quantity;
            set => SetField(ref _quantity, value, "Quantity");
        }
        public System.Guid ProjectId
        {
            get => _projectId;
            set => SetField(ref _projectId, value, "ProjectId");
        }
        public System.Guid? CostGroupId
        {
            get => _costGroupId;
            set => SetField(ref _costGroupId, value, "CostGroupId");
        }
        public System.Guid FeeCodeId
        {
            get => _feeCodeId;
            set => SetField(ref _feeCodeId, value, "FeeCodeId");
        }
        /// <summary>
        /// Unit and total salary and cost are stored independently, and nothing in this class
        /// derives a total from Quantity and a unit value or keeps them in step.
        /// </summary>
        public decimal TotalSalary
        {
            get => _totalSalary;
            set => SetField(ref _totalSalary, value, "TotalSalary");
        }
        public decimal UnitSalary
        {
            get => _unitSalary;
            set => SetField(ref _unitSalary, value, "UnitSalary");
        }
        public decimal UnitCost
        {
            get => _unitCost;
            set => SetField(ref _unitCost, value, "UnitCost");
        }
        public decimal TotalCost
        {
            get => _totalCost;
            set => SetField(ref _totalCost, value, "TotalCost");
        }
        public string Notes
        {
            get => _notes;
            set => SetField(ref _notes, value, "Notes");
        }
        public System.Guid? OutgoingInvoiceId
        {
            get => _outgoingInvoiceId;
            set => SetField(ref _outgoingInvoiceId, value, "OutgoingInvoiceId");
        }
        public System.Guid? AdditionId
        {
            get => _additionId;
            set => SetField(ref _additionId, value, "AdditionId");
        }
        public bool IsInvoiceAccepted
        {
            get => _isInvoiceAccepted;
            set => SetField(ref _isInvoiceAccepted, value, "IsInvoiceAccepted");
        }
        public System.DateTime? ExportDate
        {
            get => _exportDate;
            set => SetField(ref _exportDate, value, "ExportDate");
        }
        /// <summary>
        /// The printed quantity and times sit beside the actual ones, each with its own modified
        /// flag. The printed setters do not touch those flags, so callers set them separately.
        /// </summary>
        public decimal QuantityPrinted
        {
            get => _quantityPrinted;
            set => SetField(ref _quantityPrinted, value, "QuantityPrinted");
        }
        public System.DateTime? WorktimeFromPrinted
        {
            get => _worktimeFromPrinted;
            set => SetField(ref _worktimeFromPrinted, value, "WorktimeFromPrinted");
        }
        public System.DateTime? WorktimeToPrinted
        {
            get => _worktimeToPrinted;
            set => SetField(ref _worktimeToPrinted, value, "WorktimeToPrinted");
        }
        public bool IsQuantityPrintedModified
        {
            get => _isQuantityPrintedModified;
            set => SetField(ref _isQuantityPrintedModified, value, "IsQuantityPrintedModified");
        }
        public bool IsWorktimeFromPrintedModified
        {
            get => _isWorktimeFromPrintedModified;
            set => SetField(ref _isWorktimeFromPrintedModified, value, "IsWorktimeFromPrintedModified");
        }
        public bool IsWorktimeToPrintedModified
        {
            get => _isWorktimeToPrintedModified;
            set => SetField(ref _isWorktimeToPrintedModified, value, "IsWorktimeToPrintedModified");
        }
        public System.Guid? MachineId
        {
            get => _machineId;
            set => SetField(ref _machineId, value, "MachineId");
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
        public System.Guid? CreatedByUserId
        {
            get => _createdByUserId;
            set => SetField(ref _createdByUserId, value, "CreatedByUserId");
        }
        public byte[] RowVersion
        {
            get => _rowVersion;
            set => SetField(ref _rowVersion, value, "RowVersion");
        }
        /// <summary>
        /// When this int id is set, ImportId returns it as text and ignores DitioId even if that is
        /// filled as well.
        /// </summary>
        public int? SmartDokWorkHourId
        {
            get => _smartDokWorkHourId;
            set => SetField(ref _smartDokWorkHourId, value, "SmartDokWorkHourId");
        }
        public string DitioId
        {
            get => _ditioId;
            set => SetField(ref _ditioId, value, "DitioId");
        }
        public Addition Addition { get; set; }
        public CostGroup CostGroup { get; set; }
        public FeeCode FeeCode { get; set; }
        /// <summary>
        /// This starts as an empty list, and with ParentId and Parent it lets entries form a tree.
        /// </summary>
        public List<Timework> InverseParent { get; set; } = [];

        public Machine Machine { get; set; }
        public OutgoingInvoice OutgoingInvoice { get; set; }
        public Timework Parent { get; set; }
        public Project Project { get; set; }
        public Worker Worker { get; set; }
    }
}
