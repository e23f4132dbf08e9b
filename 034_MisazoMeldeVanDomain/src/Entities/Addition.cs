/*
 * Entity for one addition on a project, keeping its type, status, numbering, customer and
 * invoice-check contacts, links to detail records and many child collections. Each stored property
 * writes through SetField inherited from ChangeTrackingEntity, and RaisePropertyChanged forwards a
 * property name to OnPropertyChanged. A static table maps each listed AdditionType to a two-letter
 * prefix, which GetPrefix and GetSubProjectNumber read. Properties marked [NotMapped] either
 * compute their value on each read or hold figures that other code fills in after loading, such as
 * budget and invoice totals, versions and measurement dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Domain.Entities;
/// <summary>
/// Tilleggsarbeider
/// </summary>
#nullable disable
public class Addition : ChangeTrackingEntity, IJsonProperties, IContactInfo, IReadonlyAddition, IEntity
{
    /// <summary>
    /// Built once and shared by all instances. A type missing from this table makes GetPrefix
    /// return null and GetSubProjectNumber return the bare number.
    /// </summary>
    private static readonly IReadOnlyDictionary<AdditionType, string> AdditionTypes = new Dictionary<AdditionType, string>
    {
        { AdditionType.ScheduleMinor, "TI" },
        { AdditionType.ScheduleMajor, "TA" },
        { AdditionType.CostMinor,     "EM" },
        { AdditionType.CostMajor,     "EO" },
        { AdditionType.Order,         "AM" },
        { AdditionType.Deviation,     "RA" },
        { AdditionType.Invoice,       "OE" },
        { AdditionType.Variation,     "VE" }
    };

    /// <summary>
    /// Starts every navigation list, the version and invoice lists and MeasurementDates empty. This
    /// lets members such as HasNextVersion enumerate them on a new instance without a null check.
    /// </summary>
    public Addition()
    {
        AdditionDocument = new List<AdditionDocument>();
        Budget = new List<Budget>();
        IncomingInvoiceItem = new List<IncomingInvoiceItem>();
        InverseParent = new List<Addition>();
        PostNrSchema = new List<PostNrSchema>();
        PostnrChapter = new List<PostnrChapter>();
        ProjectSyncInfo = new List<ProjectSyncInfo>();
        Revision = new List<Revision>();
        Tender = new List<Tender>();
        Timework = new List<Timework>();

        Versions = new List<AdditionVersion>();
        Invoices = new List<AdditionInvoice>();
        MeasurementDates = Array.Empty<DateTime>();
    }

    [NotMapped]
    public bool Selected { get; set; }

    /// <summary>
    /// Fullname is used in Smart Dokument registration.
    /// Subject: concatenation of AdditionType.Name, Number and Name.
    /// Example: Order("AM") nr 12 / Remote valve
    /// </summary>
    public string Fullname => AdditionTypeName + (!string.IsNullOrEmpty(Number) ? (" nr " + Number) : string.Empty) + (!string.IsNullOrEmpty(Name) ? (" / " + Name) : string.Empty);

    /// <summary>
    /// CustomerName is used in Smart Dokument registration.
    /// StakeHolder1: first row from Invoice Address
    /// </summary>
    public string CustomerName => !string.IsNullOrEmpty(InvoiceAddress) ? new string(InvoiceAddress.TakeWhile(c => !new[] { '\r', '\n' }.Contains(c)).ToArray()) : null;

    [NotMapped]
    public Guid OldId { get; set; }

    /// <summary>
    /// Both names come from the GetName extension on each read, so they follow the current type and
    /// status values.
    /// </summary>
    public string AdditionTypeName => AdditionType.GetName();

    public string AdditionStatusName => AdditionStatus.GetName();

    /// <summary>
    /// Set by code outside this class; HasNextVersion compares it against the Versions list.
    /// </summary>
    [NotMapped]
    public int VersionNr { get; set; }

    /// <summary>
    /// True when any loaded version has a higher number than VersionNr. For example, VersionNr 2
    /// with versions 1, 2 and 3 gives true, and an empty list gives false.
    /// </summary>
    [NotMapped]
    public bool HasNextVersion => Versions.Any(p => p.VersionNr > VersionNr);

    /// <summary>
    /// This and the budget and invoice figures below are not stored; they stay 0 until other code
    /// assigns them.
    /// </summary>
    [NotMapped]
    public decimal BudgetPostCost { get; set; }

    [NotMapped]
    public decimal BudgetVatIncluded { get; set; }

    [NotMapped]
    public decimal BudgetPostPrice { get; set; }

    [NotMapped]
    public decimal Invoiced { get; set; }

    [NotMapped]
    public bool HasBudgets { get; set; }

    /// <summary>
    /// Percent of BudgetPostPrice already invoiced, e.g. Invoiced 250 against a price of 1000 gives
    /// 250 / 1000 * 100 = 25. A price of zero or below returns 0 instead of dividing.
    /// </summary>
    [NotMapped]
    public decimal InvoicedPercent => BudgetPostPrice > 0m ? Invoiced / BudgetPostPrice * 100 : 0m;

    [NotMapped]
    public string InvoiceNrs { get; set; }

    /// <summary>
    /// Latest modification time across this addition and its loaded description, simple, regular
    /// and AdditionNs detail records and their texts. A null navigation at any level drops out
    /// through ?. and the HasValue filter. Because Modified itself is never null, the list always
    /// has a value and the result is never earlier than Modified.
    /// </summary>
    [NotMapped]
    public DateTime CompositeModified => new DateTime?[]
    {
        Modified,
        DescriptionText?.Modified,
        AdditionSimple?.Modified,
        AdditionRegular?.Modified,
        AdditionRegular?.ReasonText?.Modified,
        AdditionRegular?.ConsequenceText?.Modified,
        AdditionNs?.Modified,
        AdditionNs?.ReasonText?.Modified,
        AdditionNs?.ProgressConsequenceText?.Modified,
        AdditionNs?.CompensationConsequenceText?.Modified
    }.Where(c => c.HasValue).Select(c => c.Value).DefaultIfEmpty().Max();

    [NotMapped]
    public string CreatedBy { get; set; }

    [NotMapped]
    public string ModifiedBy { get; set; }

    [NotMapped]
    public string DescriptionPlain { get; set; }

    /// <summary>
    /// Matches only when all six conditions hold: flagged IsInSmartDok, no sub-project number,
    /// SequenceNr 0, Number equal to the string "0", type Deviation and status Memo. As an
    /// expression tree it can be passed as a query filter.
    /// </summary>
    public static Expression<Func<Addition, bool>> IsUndefinedSmartDokAdditionExpr { get; } = a =>
        a.IsInSmartDok == true &&
        a.SmartDokSubProjectNumber == null &&
        a.SequenceNr == 0 &&
        a.Number == "0" &&
        a.AdditionType == AdditionType.Deviation &&
        a.AdditionStatus == AdditionStatus.Memo;

    /// <summary>
    /// Applies the same expression to this instance through AsFunc, so the in-memory check and any
    /// query using the expression share one definition.
    /// </summary>
    public bool IsUndefinedSmartDokAddition => IsUndefinedSmartDokAdditionExpr.AsFunc()(this);

    /// <summary>
    /// With no argument, raises the notification for ModifiedByUserId; any other name passes
    /// unchanged to OnPropertyChanged.
    /// </summary>
    public void RaisePropertyChanged(string propertyName = null)
    {
        propertyName ??= nameof(ModifiedByUserId);
        OnPropertyChanged(propertyName);
    }

    /// <summary>
    /// Uses this addition's current type and number.
    /// </summary>
    public string GetSubProjectNumber()
    {
        return GetSubProjectNumber(AdditionType, Number);
    }
    /// <summary>
    /// Prefix followed by number, e.g. Order with number "12" gives "AM12". For a type not in the
    /// table the prefix is null and concatenation treats it as empty, giving "12"; a null number
    /// gives just the prefix.
    /// </summary>
    public static string GetSubProjectNumber(AdditionType type, string number)
    {
        AdditionTypes.TryGetValue(type, out string prefix);
        return prefix + number;
    }
    /// <summary>
    /// Returns null for a type not in the table, whereas GetSubProjectNumber falls back to the
    /// number alone.
    /// </summary>
    public static string GetPrefix(AdditionType type)
    {
        AdditionTypes.TryGetValue(type, out string prefix);
        return prefix;
    }
    private Guid _id;
    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    /// <summary>
    /// Drives the prefix lookup, AdditionTypeName and the undefined-addition check.
    /// </summary>
    private AdditionType _additionType;
    public AdditionType AdditionType
    {
        get => _additionType;
        set => SetField(ref _additionType, value);
    }

    private AdditionStatus _additionStatus;
    public AdditionStatus AdditionStatus
    {
        get => _additionStatus;
        set => SetField(ref _additionStatus, value);
    }

    private int _sequenceNr;
    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value);
    }

    private DateTime? _warningDate;
    public DateTime? WarningDate
    {
        get => _warningDate;
        set => SetField(ref _warningDate, value);
    }

    private DateTime _created;
    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value);
    }

    private Guid _projectId;
    public Guid ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    private DateTime _modified;
    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
    }

    private Guid? _workerId;
    public Guid? WorkerId
    {
        get => _workerId;
        set => SetField(ref _workerId, value);
    }

    private bool _isInSmartDok;
    public bool IsInSmartDok
    {
        get => _isInSmartDok;
        set => SetField(ref _isInSmartDok, value);
    }

    private string _name;
    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    private bool _isDeleted;
    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value);
    }

    /// <summary>
    /// RaisePropertyChanged uses this property's name when called without an argument.
    /// </summary>
    private Guid? _modifiedByUserId;
    public Guid? ModifiedByUserId
    {
        get => _modifiedByUserId;
        set => SetField(ref _modifiedByUserId, value);
    }

    private Guid? _createdByUserId;
    public Guid? CreatedByUserId
    {
        get => _createdByUserId;
        set => SetField(ref _createdByUserId, value);
    }

    /// <summary>
    /// Kept as a string. GetSubProjectNumber appends it to the prefix, and the undefined-addition
    /// check compares it with "0" as text.
    /// </summary>
    private string _number;
    public string Number
    {
        get => _number;
        set => SetField(ref _number, value);
    }

    private bool _exportToSmartDok;
    public bool ExportToSmartDok
    {
        get => _exportToSmartDok;
        set => SetField(ref _exportToSmartDok, value);
    }

    private Guid? _additionNsId;
    public Guid? AdditionNsId
    {
        get => _additionNsId;
        set => SetField(ref _additionNsId, value);
    }

    private Guid? _additionRegularId;
    public Guid? AdditionRegularId
    {
        get => _additionRegularId;
        set => SetField(ref _additionRegularId, value);
    }

    private string _reference;
    public string Reference
    {
        get => _reference;
        set => SetField(ref _reference, value);
    }

    private string _notes;
    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value);
    }

    private string _offerActualPeriod;
    public string OfferActualPeriod
    {
        get => _offerActualPeriod;
        set => SetField(ref _offerActualPeriod, value);
    }

    private Guid? _descriptionTextId;
    public Guid? DescriptionTextId
    {
        get => _descriptionTextId;
        set => SetField(ref _descriptionTextId, value);
    }

    /// <summary>
    /// Parent is typed as Addition and InverseParent as a list of additions, so additions can point
    /// at one another through this id.
    /// </summary>
    private Guid? _parentId;
    public Guid? ParentId
    {
        get => _parentId;
        set => SetField(ref _parentId, value);
    }

    private Guid? _additionGroupId;
    public Guid? AdditionGroupId
    {
        get => _additionGroupId;
        set => SetField(ref _additionGroupId, value);
    }

    private DateTime? _sourceCreated;
    public DateTime? SourceCreated
    {
        get => _sourceCreated;
        set => SetField(ref _sourceCreated, value);
    }

    private DateTime? _sourceModified;
    public DateTime? SourceModified
    {
        get => _sourceModified;
        set => SetField(ref _sourceModified, value);
    }

    private byte[] _rowVersion;
    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    /// <summary>
    /// Must be null for IsUndefinedSmartDokAdditionExpr to match.
    /// </summary>
    private string _smartDokSubProjectNumber;
    public string SmartDokSubProjectNumber
    {
        get => _smartDokSubProjectNumber;
        set => SetField(ref _smartDokSubProjectNumber, value);
    }

    /// <summary>
    /// Satisfies IJsonProperties; the string is held as given, with no parsing in this class.
    /// </summary>
    private string _jsonProperties;
    public string JsonProperties
    {
        get => _jsonProperties;
        set => SetField(ref _jsonProperties, value);
    }

    private bool _isWarned;
    public bool IsWarned
    {
        get => _isWarned;
        set => SetField(ref _isWarned, value);
    }

    private Guid? _customerId;
    public Guid? CustomerId
    {
        get => _customerId;
        set => SetField(ref _customerId, value);
    }

    private Guid? _invoiceCheckCustomerId;
    public Guid? InvoiceCheckCustomerId
    {
        get => _invoiceCheckCustomerId;
        set => SetField(ref _invoiceCheckCustomerId, value);
    }

    private Guid? _customerContactPersonId;
    public Guid? CustomerContactPersonId
    {
        get => _customerContactPersonId;
        set => SetField(ref _customerContactPersonId, value);
    }

    private Guid? _invoiceCheckCustomerContactPersonId;
    public Guid? InvoiceCheckCustomerContactPersonId
    {
        get => _invoiceCheckCustomerContactPersonId;
        set => SetField(ref _invoiceCheckCustomerContactPersonId, value);
    }

    /// <summary>
    /// CustomerName takes the text before its first carriage return or line feed, e.g. "Line
    /// one\r\nLine two" gives "Line one"; a null or empty address gives null.
    /// </summary>
    private string _invoiceAddress;
    public string InvoiceAddress
    {
        get => _invoiceAddress;
        set => SetField(ref _invoiceAddress, value);
    }

    private string _invoiceCheckAddress;
    public string InvoiceCheckAddress
    {
        get => _invoiceCheckAddress;
        set => SetField(ref _invoiceCheckAddress, value);
    }

    private AdditionSpec _additionSpec;
    public AdditionSpec AdditionSpec
    {
        get => _additionSpec;
        set => SetField(ref _additionSpec, value);
    }

    private Guid? _additionSimpleId;
    public Guid? AdditionSimpleId
    {
        get => _additionSimpleId;
        set => SetField(ref _additionSimpleId, value);
    }

    private Guid? _geminiConnectedContractId;
    public Guid? GeminiConnectedContractId
    {
        get => _geminiConnectedContractId;
        set => SetField(ref _geminiConnectedContractId, value);
    }

    private GeminiConnectedContractStatus _geminiConnectedContractStatus;
    public GeminiConnectedContractStatus GeminiConnectedContractStatus
    {
        get => _geminiConnectedContractStatus;
        set => SetField(ref _geminiConnectedContractStatus, value);
    }

    private string _ditioTaskId;
    public string DitioTaskId
    {
        get => _ditioTaskId;
        set => SetField(ref _ditioTaskId, value);
    }

    private bool _exportToDitio;
    private int? _smartDokSubProjectId;
    public bool ExportToDitio
    {
        get => _exportToDitio;
        set => SetField(ref _exportToDitio, value);
    }

    public int? SmartDokSubProjectId
    {
        get => _smartDokSubProjectId;
        set => SetField(ref _smartDokSubProjectId, value);
    }

    /// <summary>
    /// Versions, Invoices and MeasurementDates are not stored; the constructor starts them empty
    /// and other code fills them.
    /// </summary>
    [NotMapped]
    public List<AdditionVersion> Versions { get; set; }

    [NotMapped]
    public List<AdditionInvoice> Invoices { get; set; }

    [NotMapped]
    public DateTime[] MeasurementDates { get; set; }

    /// <summary>
    /// Built anew by GetDynamicProperties on each read. There is no setter, so nothing assigned
    /// here is kept on the addition.
    /// </summary>
    [NotMapped]
    public System.Dynamic.ExpandoObject DynamicProperties
    {
        get => this.GetDynamicProperties();
    }

    /// <summary>
    /// Navigations are plain auto-properties that this class does not keep in step with the
    /// matching id fields.
    /// </summary>
    public AdditionGroup AdditionGroup { get; set; }
    public AdditionNs AdditionNs { get; set; }
    public AdditionRegular AdditionRegular { get; set; }
    public AdditionSimple AdditionSimple { get; set; }
    public Customer Customer { get; set; }
    public CustomerContactPerson CustomerContactPerson { get; set; }
    public Text DescriptionText { get; set; }
    public Customer InvoiceCheckCustomer { get; set; }
    public CustomerContactPerson InvoiceCheckCustomerContactPerson { get; set; }
    public Addition Parent { get; set; }
    public Project Project { get; set; }
    public Worker Worker { get; set; }
    public List<AdditionDocument> AdditionDocument { get; set; }
    public List<Budget> Budget { get; set; }
    public List<IncomingInvoiceItem> IncomingInvoiceItem { get; set; }
    public List<Addition> InverseParent { get; set; }
    public List<PostNrSchema> PostNrSchema { get; set; }
    public List<PostnrChapter> PostnrChapter { get; set; }
    public List<ProjectSyncInfo> ProjectSyncInfo { get; set; }
    public List<Revision> Revision { get; set; }
    public List<Tender> Tender { get; set; }
    public List<Timework> Timework { get; set; }

    /// <summary>
    /// Like ItemCount below, this has no [NotMapped] attribute, unlike the budget figures above,
    /// and it writes through SetField.
    /// </summary>
    private decimal _approvedAmount;
    public decimal ApprovedAmount
    {
        get => _approvedAmount;
        set => SetField(ref _approvedAmount, value);
    }

    private int _itemCount;
    public int ItemCount
    {
        get => _itemCount;
        set => SetField(ref _itemCount, value);
    }
}
