/*
 * Stores one project: identity and numbering, customer and invoice-check contacts, status and
 * contract settings, dates, measurement-report options, links to outside systems, and free-form
 * JSON properties. Every stored value is a private field written through SetField. Navigations and
 * NotMapped members are plain or computed properties that bypass SetField. Two static expression
 * trees serve as reusable query filters. IsOpenExpr treats a project as open unless its status is
 * Completed, Deleted or BudgetLost. The connected filter tests only the connected-project id, not
 * the contract id. A few helpers build display and file names from Number and Name.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Linq.Expressions;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the Project table; mapped fields report their changes through SetField.
/// The NotMapped members are working state that is never stored.
/// </summary>
public class Project : ChangeTrackingEntity, IEntity, IReadonlyProject, IJsonProperties, IContactInfo
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    /// <summary>
    /// OfferNumber, Number, CustomerNumber, ProjectNumber and SmallProjectNo are separate strings.
    /// Only Number feeds GetFileName and NumberAndName.
    /// </summary>
    private string _offerNumber;
    private string _name;
    private string _number;
    private string _customerNumber;
    /// <summary>
    /// Drives IsOpenExpr and ProjectStatusName. A new project holds the enum's zero value until it
    /// is set.
    /// </summary>
    private ProjectStatus _projectStatus;
    private bool _isPriceImported;
    /// <summary>
    /// IsBudgetLocked, IsPriceFixed and IsPriceImported are independent flags. Nothing in this
    /// class blocks an edit when one of them is set.
    /// </summary>
    private bool _isBudgetLocked;
    private Guid? _invoiceCheckCustomerContactPersonId;
    private Guid? _invoiceCheckCustomerId;
    /// <summary>
    /// DepositPercent and MaxDepositPercent are stored separately and never compared here, so the
    /// entity accepts a deposit above the maximum.
    /// </summary>
    private decimal _depositPercent;
    private bool _isPriceFixed;
    private Guid? _customerContactPersonId;
    private Guid? _customerId;
    private decimal _maxDepositPercent;
    private DateTime? _endDate;
    private DateTime? _offerActualDate;
    private DateTime? _startDate;
    private bool _isTextRedigationAllowed;
    /// <summary>
    /// CurrencyCode and DefaultVatRate are stored as given, with no format or range check on
    /// assignment.
    /// </summary>
    private string _currencyCode;
    private decimal _defaultVatRate;
    private bool _isInSmartDok;
    private Guid? _createdByUserId;
    private ContractType _contractType;
    private string _notes;
    /// <summary>
    /// This is a bool, so a project is either marked for priority or not, with no levels.
    /// </summary>
    private bool _projectPriority;
    private bool _useAdditionGroups;
    /// <summary>
    /// The four measurement fields are stored side by side. AdditionMeasurementReportPath, further
    /// down, is a second path held apart from MeasurementReportPath.
    /// </summary>
    private MeasurementStatus _measurementStatus;
    private string _measurementReportPath;
    private MeasurementReportLocation _measurementReportLocation;
    private MeasurementReportFileTemplate _measurementReportFileTemplate;
    private TenantRoleInProject _tenantRoleInProject;
    /// <summary>
    /// Outside-system ids come in mixed types: this one is an int, and others below are strings or
    /// Guids. Each is nullable or a string, so a project can exist without any of these links.
    /// </summary>
    private int? _smartDokProjectId;
    /// <summary>
    /// ParentId is a plain nullable id with no navigation here. Master and subproject relations are
    /// held instead in the LinkedProject collections and the NotMapped MasterProject pair.
    /// </summary>
    private Guid? _parentId;
    private string _geoJsonBoundary;
    private Guid? _geminiConnectedProjectId;
    private GeminiConnectedProjectStatus _geminiConnectedProjectStatus;
    private string _smartDokProjectName;
    private DateTime? _offerDeadline;
    private string _jsonProperties;
    private string _ditioProjectId;
    private string _projectNumber;
    private Guid? _geminiConnectedContractId;
    private bool _isMaster;
    private GeminiConnectedContractStatus _geminiConnectedContractStatus;
    private string _xmlProjectId;
    private string _ditioParentTaskId;
    /// <summary>
    /// LastOpenedDate is stored on the project itself, separately from the per-user
    /// ProjectRecentOpen rows.
    /// </summary>
    private DateTime? _lastOpenedDate;
    private string _projectLeaderName;

    /// <summary>
    /// A working flag for selection in lists. It is not stored and not routed through SetField.
    /// </summary>
    [NotMapped] public bool Selected { get; set; }

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value);
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value);
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    public string OfferNumber
    {
        get => _offerNumber;
        set => SetField(ref _offerNumber, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public string Number
    {
        get => _number;
        set => SetField(ref _number, value);
    }

    public string CustomerNumber
    {
        get => _customerNumber;
        set => SetField(ref _customerNumber, value);
    }

    public ProjectStatus ProjectStatus
    {
        get => _projectStatus;
        set => SetField(ref _projectStatus, value);
    }

    public bool IsPriceImported
    {
        get => _isPriceImported;
        set => SetField(ref _isPriceImported, value);
    }

    public bool IsBudgetLocked
    {
        get => _isBudgetLocked;
        set => SetField(ref _isBudgetLocked, value);
    }

    public Guid? InvoiceCheckCustomerContactPersonId
    {
        get => _invoiceCheckCustomerContactPersonId;
        set => SetField(ref _invoiceCheckCustomerContactPersonId, value);
    }

    public Guid? InvoiceCheckCustomerId
    {
        get => _invoiceCheckCustomerId;
        set => SetField(ref _invoiceCheckCustomerId, value);
    }

    public decimal DepositPercent
    {
        get => _depositPercent;
        set => SetField(ref _depositPercent, value);
    }

    public bool IsPriceFixed
    {
        get => _isPriceFixed;
        set => SetField(ref _isPriceFixed, value);
    }

    public Guid? CustomerContactPersonId
    {
        get => _customerContactPersonId;
        set => SetField(ref _customerContactPersonId, value);
    }

    public Guid? CustomerId
    {
        get => _customerId;
        set => SetField(ref _customerId, value);
    }

    public decimal MaxDepositPercent
    {
        get => _maxDepositPercent;
        set => SetField(ref _maxDepositPercent, value);
    }

    public DateTime? EndDate
    {
        get => _endDate;
        set => SetField(ref _endDate, value);
    }

    public DateTime? OfferActualDate
    {
        get => _offerActualDate;
        set => SetField(ref _offerActualDate, value);
    }

    public DateTime? StartDate
    {
        get => _startDate;
        set => SetField(ref _startDate, value);
    }

    public bool IsTextRedigationAllowed
    {
        get => _isTextRedigationAllowed;
        set => SetField(ref _isTextRedigationAllowed, value);
    }

    public string CurrencyCode
    {
        get => _currencyCode;
        set => SetField(ref _currencyCode, value);
    }

    public decimal DefaultVatRate
    {
        get => _defaultVatRate;
        set => SetField(ref _defaultVatRate, value);
    }

    public bool IsInSmartDok
    {
        get => _isInSmartDok;
        set => SetField(ref _isInSmartDok, value);
    }

    public Guid? CreatedByUserId
    {
        get => _createdByUserId;
        set => SetField(ref _createdByUserId, value);
    }

    public ContractType ContractType
    {
        get => _contractType;
        set => SetField(ref _contractType, value);
    }

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value);
    }

    public bool ProjectPriority
    {
        get => _projectPriority;
        set => SetField(ref _projectPriority, value);
    }

    public bool UseAdditionGroups
    {
        get => _useAdditionGroups;
        set => SetField(ref _useAdditionGroups, value);
    }

    public MeasurementStatus MeasurementStatus
    {
        get => _measurementStatus;
        set => SetField(ref _measurementStatus, value);
    }

    public string MeasurementReportPath
    {
        get => _measurementReportPath;
        set => SetField(ref _measurementReportPath, value);
    }

    public MeasurementReportLocation MeasurementReportLocation
    {
        get => _measurementReportLocation;
        set => SetField(ref _measurementReportLocation, value);
    }

    public MeasurementReportFileTemplate MeasurementReportFileTemplate
    {
        get => _measurementReportFileTemplate;
        set => SetField(ref _measurementReportFileTemplate, value);
    }

    public TenantRoleInProject TenantRoleInProject
    {
        get => _tenantRoleInProject;
        set => SetField(ref _tenantRoleInProject, value);
    }

    public int? SmartDokProjectId
    {
        get => _smartDokProjectId;
        set => SetField(ref _smartDokProjectId, value);
    }

    public Guid? ParentId
    {
        get => _parentId;
        set => SetField(ref _parentId, value);
    }

    public string GeoJsonBoundary
    {
        get => _geoJsonBoundary;
        set => SetField(ref _geoJsonBoundary, value);
    }

    public Guid? GeminiConnectedProjectId
    {
        get => _geminiConnectedProjectId;
        set => SetField(ref _geminiConnectedProjectId, value);
    }

    public GeminiConnectedProjectStatus GeminiConnectedProjectStatus
    {
        get => _geminiConnectedProjectStatus;
        set => SetField(ref _geminiConnectedProjectStatus, value);
    }

    public string SmartDokProjectName
    {
        get => _smartDokProjectName;
        set => SetField(ref _smartDokProjectName, value);
    }

    public DateTime? OfferDeadline
    {
        get => _offerDeadline;
        set => SetField(ref _offerDeadline, value);
    }

    public string JsonProperties
    {
        get => _jsonProperties;
        set => SetField(ref _jsonProperties, value);
    }

    public string DitioProjectId
    {
        get => _ditioProjectId;
        set => SetField(ref _ditioProjectId, value);
    }

    public string ProjectNumber
    {
        get => _projectNumber;
        set => SetField(ref _projectNumber, value);
    }

    public Guid? GeminiConnectedContractId
    {
        get => _geminiConnectedContractId;
        set => SetField(ref _geminiConnectedContractId, value);
    }

    public bool IsMaster
    {
        get => _isMaster;
        set => SetField(ref _isMaster, value);
    }

    public GeminiConnectedContractStatus GeminiConnectedContractStatus
    {
        get => _geminiConnectedContractStatus;
        set => SetField(ref _geminiConnectedContractStatus, value);
    }

    public string XmlProjectId
    {
        get => _xmlProjectId;
        set => SetField(ref _xmlProjectId, value);
    }

    public string DitioParentTaskId
    {
        get => _ditioParentTaskId;
        set => SetField(ref _ditioParentTaskId, value);
    }

    public DateTime? LastOpenedDate
    {
        get => _lastOpenedDate;
        set => SetField(ref _lastOpenedDate, value);
    }

    public string ProjectLeaderName
    {
        get => _projectLeaderName;
        set => SetField(ref _projectLeaderName, value);
    }

    /// <summary>
    /// All collections start empty rather than null, so callers can enumerate or add to them
    /// without a null check. LinkedProject appears twice because a project can sit on either the
    /// master side or the subproject side of a link.
    /// </summary>
    public List<UserProject> UserProject { get; set; } = [];
    public List<ProjectSyncInfo> ProjectSyncInfoProject { get; set; } = [];
    public List<LinkedProject> LinkedProjectMasterProject { get; set; } = [];
    public List<LinkedProject> LinkedProjectSubproject { get; set; } = [];
    /// <summary>
    /// Navigations are plain auto-properties. Setting Customer does not change CustomerId, and
    /// changing CustomerId does not change Customer.
    /// </summary>
    public Customer Customer { get; set; }
    public List<Budget> Budget { get; set; } = [];
    public List<Addition> Addition { get; set; } = [];
    public List<ProjectRecentOpen> ProjectRecentOpen { get; set; } = [];

    /// <summary>
    /// Projects linked to a connected project.
    /// </summary>
    public static Expression<Func<Project, bool>> IsGeminiConnectedExpr { get; } = c => c.GeminiConnectedProjectId.HasValue;

    /// <summary>
    /// Projects that are neither completed, deleted nor lost.
    /// </summary>
    public static Expression<Func<Project, bool>> IsOpenExpr { get; } = c => c.ProjectStatus != ProjectStatus.Completed && c.ProjectStatus != ProjectStatus.Deleted && c.ProjectStatus != ProjectStatus.BudgetLost;

    /// <summary>
    /// Declared apart from the other fields, but stored and written through SetField in the same
    /// way.
    /// </summary>
    private string _additionMeasurementReportPath;

    public string AdditionMeasurementReportPath
    {
        get => _additionMeasurementReportPath;
        set => SetField(ref _additionMeasurementReportPath, value);
    }

    /// <summary>
    /// A file name made of the project number and name and the given suffix, with characters a
    /// file name may not hold removed.
    /// </summary>
    public string GetFileName(string suffix)
    {
        // Joins the parts with single spaces and trims the ends before filtering, so an empty or
        // null Number or Name leaves no leading gap. For example, Number "12", Name "Road/Bridge"
        // and suffix "report" become "12 Road/Bridge report", then "12 RoadBridge report" once '/'
        // is dropped. The platform's invalid-character list decides what is dropped.
        var name = $"{Number} {Name} {suffix}".Trim();
        // Invalid characters are dropped rather than replaced, and spaces next to them stay. Two
        // names that differ only in such characters therefore give the same file name.
        return string.Concat(name.Where(c => !System.IO.Path.GetInvalidFileNameChars().Contains(c)));
    }

    [NotMapped] public string ProjectStatusName => ProjectStatus.GetName();

    /// <summary>
    /// Number and name with a space between, trimmed when either is empty.
    /// </summary>
    [NotMapped] public string NumberAndName => (Number + ' ' + Name).Trim();

    /// <summary>
    /// The invoice-check customer and contact person are each backed by their own nullable id,
    /// separate from CustomerId and CustomerContactPersonId.
    /// </summary>
    public CustomerContactPerson CustomerContactPerson { get; set; }
    public Customer InvoiceCheckCustomer { get; set; }
    public CustomerContactPerson InvoiceCheckCustomerContactPerson { get; set; }

    /// <summary>
    /// The master project this project is a subproject of, read from LinkedProject by the
    /// caller; null for a project that is no subproject.
    /// </summary>
    [NotMapped] public Project MasterProject { get; set; }
    /// <summary>
    /// Set independently of MasterProject; nothing here derives one from the other.
    /// </summary>
    [NotMapped] public Guid? MasterProjectId { get; set; }

    /// <summary>
    /// Calls the GetDynamicProperties extension on every read. No result is cached on the entity.
    /// </summary>
    [NotMapped] public ExpandoObject DynamicProperties => this.GetDynamicProperties();

    private string _smallProjectNo;
    public string SmallProjectNo
    {
        get => _smallProjectNo;
        set => SetField(ref _smallProjectNo, value);
    }

    /// <summary>
    /// Nullable, so a project may have no year. Like the other late-declared fields, it goes
    /// through SetField.
    /// </summary>
    private int? _year;
    public int? Year
    {
        get => _year;
        set => SetField(ref _year, value);
    }

    /// <summary>
    /// Starts empty like the other collections. Each ProjectDocument joins this project to one
    /// Document.
    /// </summary>
    public List<ProjectDocument> ProjectDocument { get; set; } = [];

    /// <summary>
    /// These four fields back the properties declared just below. All are written through SetField
    /// like the rest.
    /// </summary>
    private Misazo.MeldeVan.Xml.Models.XmlDataFormat _xmlDataFormat;
    private Guid? _revisionId;
    private string _ourReference;
    private int? _priceLevelIndex;

    /// <summary>
    /// The data format the 2012 export names in its header; NotSet takes the standard's own.
    /// </summary>
    public Misazo.MeldeVan.Xml.Models.XmlDataFormat XmlDataFormat
    {
        get => _xmlDataFormat;
        set => SetField(ref _xmlDataFormat, value);
    }

    /// <summary>
    /// The revision the project is bound to, which the 2023 export writes; null exports the next revision.
    /// </summary>
    public Guid? RevisionId
    {
        get => _revisionId;
        set => SetField(ref _revisionId, value);
    }

    public string OurReference
    {
        get => _ourReference;
        set => SetField(ref _ourReference, value);
    }

    /// <summary>
    /// A nullable index with no range check here.
    /// </summary>
    public int? PriceLevelIndex
    {
        get => _priceLevelIndex;
        set => SetField(ref _priceLevelIndex, value);
    }

    private decimal? _subcontractorRisk;

    /// <summary>
    /// The risk share of the accepted subcontractor offers, in percent of their budget-bound cost; null when none.
    /// </summary>
    public decimal? SubcontractorRisk { get => _subcontractorRisk; set => SetField(ref _subcontractorRisk, value); }

    /// <summary>
    /// Two independent flags; nothing here stops both from being true at once.
    /// </summary>
    private bool _splitOnPostLevel;
    private bool _splitOn1StChapterLevel;

    public bool SplitOnPostLevel { get => _splitOnPostLevel; set => SetField(ref _splitOnPostLevel, value); }
    public bool SplitOn1StChapterLevel { get => _splitOn1StChapterLevel; set => SetField(ref _splitOn1StChapterLevel, value); }
}
