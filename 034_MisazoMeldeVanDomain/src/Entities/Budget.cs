using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Linq.Expressions;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the Budget table; mapped fields report their changes through SetField.
/// The NotMapped members are working state that is never stored.
/// </summary>
public class Budget : ChangeTrackingEntity, IEntity, IReadonlyBudget, IBudgetComparable, IJsonProperties
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _postNr;
    private string _postId;
    private string _workCode;
    private string _workCodeDescription;
    private decimal _quantity;
    private decimal _unitCost;
    private decimal _roundingPrecision;
    private decimal _postCost;
    private decimal _markupPercent;
    private decimal _vatRate;
    private bool _isCompleted;
    private bool _isPriceLocked;
    private bool _isAlternative;
    private decimal _postPrice;
    private decimal _unitPrice;
    private Guid? _costGroupId;
    private decimal _fixedPostCost;
    private decimal _fixedPostPrice;
    private bool _isInvoiced;
    private decimal _vatAmount;
    private Guid _projectId;
    private decimal _postPriceUnrounded;
    private bool _canBePriced;
    private Guid? _descriptionTextId;
    private Guid? _externalNoteTextId;
    private Guid? _additionId;
    private bool _isMeasurementCompleted;
    private int? _expiredRevNr;
    private bool _isOptional;
    private string _sequenceNr1;
    private string _sequenceNr2;
    private Guid? _postnrChapterId;
    private int? _addedRevNr;
    private Guid? _parentId;
    private RoundingAppliedTo _roundingAppliedTo;
    private string _xmlProjectId;
    private string _alternativeId;
    private string _unitName;
    private Guid? _createdByUserId;
    private string _chapterPath;
    private bool _hasExternalNotes;
    private string _sourceWorkCode;
    private string _standard;
    private decimal _prognosedQuantity;
    private decimal _prognosedPercent;
    private string _notes;
    private string _jsonProperties;
    private bool _isCostLocked;
    private decimal _risk1Percent;
    private decimal _risk2Percent;
    private string _priceInfoQuantities;
    private Text _descriptionText;
    private Text _externalNoteText;
    private bool _hasCalculations;
    private Guid? _riskId;
    private bool _isActive;
    private decimal _newTaskPercent;
    private Guid _prevProjectId;
    private Guid? _prevAdditionId;
    private bool _hasMeasurementAfterClosing;
    private decimal _markupAmount;

    [NotMapped] public bool NeglectDescriptionChanges { get; set; }
    [NotMapped] public bool IsProcess { get; set; }
    [NotMapped] public bool CanAddMeasurementItem => !IsMeasurementCompleted;
    [NotMapped] public string Description { get; set; }
    [NotMapped] public bool CalculationsLoaded { get; set; }
    [NotMapped] public bool CopyWithChapter { get; set; }
    [NotMapped] public bool Selected { get; set; }
    [NotMapped] public decimal OtherTaskPercent { get; set; }
    [NotMapped] public decimal TotalTaskPercent { get; set; }
    [NotMapped] public Guid? PrevId { get; set; }
    [NotMapped] public bool HasInvoiceRows { get; set; }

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

    public string PostNr
    {
        get => _postNr;
        set => SetField(ref _postNr, value);
    }

    public string PostId
    {
        get => _postId;
        set => SetField(ref _postId, value);
    }

    public string WorkCode
    {
        get => _workCode;
        set => SetField(ref _workCode, value);
    }

    public string WorkCodeDescription
    {
        get => _workCodeDescription;
        set => SetField(ref _workCodeDescription, value);
    }

    public decimal Quantity
    {
        get => _quantity;
        set => SetField(ref _quantity, value);
    }

    public decimal UnitCost
    {
        get => _unitCost;
        set => SetField(ref _unitCost, value);
    }

    public decimal RoundingPrecision
    {
        get => _roundingPrecision;
        set => SetField(ref _roundingPrecision, value);
    }

    public decimal PostCost
    {
        get => _postCost;
        set => SetField(ref _postCost, value);
    }

    public decimal MarkupPercent
    {
        get => _markupPercent;
        set => SetField(ref _markupPercent, value);
    }

    public decimal VatRate
    {
        get => _vatRate;
        set => SetField(ref _vatRate, value);
    }

    public bool IsCompleted
    {
        get => _isCompleted;
        set => SetField(ref _isCompleted, value);
    }

    public bool IsPriceLocked
    {
        get => _isPriceLocked;
        set => SetField(ref _isPriceLocked, value);
    }

    public bool IsAlternative
    {
        get => _isAlternative;
        set => SetField(ref _isAlternative, value);
    }

    public decimal PostPrice
    {
        get => _postPrice;
        set => SetField(ref _postPrice, value);
    }

    public decimal UnitPrice
    {
        get => _unitPrice;
        set => SetField(ref _unitPrice, value);
    }

    public Guid? CostGroupId
    {
        get => _costGroupId;
        set => SetField(ref _costGroupId, value);
    }

    public decimal FixedPostCost
    {
        get => _fixedPostCost;
        set => SetField(ref _fixedPostCost, value);
    }

    public decimal FixedPostPrice
    {
        get => _fixedPostPrice;
        set => SetField(ref _fixedPostPrice, value);
    }

    public bool IsInvoiced
    {
        get => _isInvoiced;
        set => SetField(ref _isInvoiced, value);
    }

    public decimal VatAmount
    {
        get => _vatAmount;
        set => SetField(ref _vatAmount, value);
    }

    public Guid ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    public decimal PostPriceUnrounded
    {
        get => _postPriceUnrounded;
        set => SetField(ref _postPriceUnrounded, value);
    }

    public bool CanBePriced
    {
        get => _canBePriced;
        set => SetField(ref _canBePriced, value);
    }

    public Guid? DescriptionTextId
    {
        get => _descriptionTextId;
        set => SetField(ref _descriptionTextId, value);
    }

    public Guid? ExternalNoteTextId
    {
        get => _externalNoteTextId;
        set => SetField(ref _externalNoteTextId, value);
    }

    public Guid? AdditionId
    {
        get => _additionId;
        set => SetField(ref _additionId, value);
    }

    public bool IsMeasurementCompleted
    {
        get => _isMeasurementCompleted;
        set => SetField(ref _isMeasurementCompleted, value);
    }

    public int? ExpiredRevNr
    {
        get => _expiredRevNr;
        set => SetField(ref _expiredRevNr, value);
    }

    public bool IsOptional
    {
        get => _isOptional;
        set => SetField(ref _isOptional, value);
    }

    public string SequenceNr1
    {
        get => _sequenceNr1;
        set => SetField(ref _sequenceNr1, value);
    }

    public string SequenceNr2
    {
        get => _sequenceNr2;
        set => SetField(ref _sequenceNr2, value);
    }

    public Guid? PostnrChapterId
    {
        get => _postnrChapterId;
        set => SetField(ref _postnrChapterId, value);
    }

    public int? AddedRevNr
    {
        get => _addedRevNr;
        set => SetField(ref _addedRevNr, value);
    }

    public Guid? ParentId
    {
        get => _parentId;
        set => SetField(ref _parentId, value);
    }

    public RoundingAppliedTo RoundingAppliedTo
    {
        get => _roundingAppliedTo;
        set => SetField(ref _roundingAppliedTo, value);
    }

    public string XmlProjectId
    {
        get => _xmlProjectId;
        set => SetField(ref _xmlProjectId, value);
    }

    public string AlternativeId
    {
        get => _alternativeId;
        set => SetField(ref _alternativeId, value);
    }

    public string UnitName
    {
        get => _unitName;
        set => SetField(ref _unitName, value);
    }

    public Guid? CreatedByUserId
    {
        get => _createdByUserId;
        set => SetField(ref _createdByUserId, value);
    }

    public string ChapterPath
    {
        get => _chapterPath;
        set => SetField(ref _chapterPath, value);
    }

    public bool HasExternalNotes
    {
        get => _hasExternalNotes;
        set => SetField(ref _hasExternalNotes, value);
    }

    public string SourceWorkCode
    {
        get => _sourceWorkCode;
        set => SetField(ref _sourceWorkCode, value);
    }

    public string Standard
    {
        get => _standard;
        set => SetField(ref _standard, value);
    }

    public decimal PrognosedQuantity
    {
        get => _prognosedQuantity;
        set => SetField(ref _prognosedQuantity, value);
    }

    public decimal PrognosedPercent
    {
        get => _prognosedPercent;
        set => SetField(ref _prognosedPercent, value);
    }

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value);
    }

    public string JsonProperties
    {
        get => _jsonProperties;
        set => SetField(ref _jsonProperties, value);
    }

    public bool IsCostLocked
    {
        get => _isCostLocked;
        set => SetField(ref _isCostLocked, value);
    }

    public decimal Risk1Percent
    {
        get => _risk1Percent;
        set => SetField(ref _risk1Percent, value);
    }

    public decimal Risk2Percent
    {
        get => _risk2Percent;
        set => SetField(ref _risk2Percent, value);
    }

    public string PriceInfoQuantities
    {
        get => _priceInfoQuantities;
        set => SetField(ref _priceInfoQuantities, value);
    }

    public Text DescriptionText
    {
        get => _descriptionText;
        set => SetField(ref _descriptionText, value);
    }

    public Text ExternalNoteText
    {
        get => _externalNoteText;
        set => SetField(ref _externalNoteText, value);
    }

    public bool HasCalculations
    {
        get => _hasCalculations;
        set => SetField(ref _hasCalculations, value);
    }

    public Guid? RiskId
    {
        get => _riskId;
        set => SetField(ref _riskId, value);
    }

    public bool IsActive
    {
        get => _isActive;
        set => SetField(ref _isActive, value);
    }

    public decimal NewTaskPercent
    {
        get => _newTaskPercent;
        set => SetField(ref _newTaskPercent, value);
    }

    public Guid PrevProjectId
    {
        get => _prevProjectId;
        set => SetField(ref _prevProjectId, value);
    }

    public Guid? PrevAdditionId
    {
        get => _prevAdditionId;
        set => SetField(ref _prevAdditionId, value);
    }

    public bool HasMeasurementAfterClosing
    {
        get => _hasMeasurementAfterClosing;
        set => SetField(ref _hasMeasurementAfterClosing, value);
    }

    /// <summary>
    /// Post price with VAT. The VatIncluded column was dropped (M20211014092600); the value is
    /// computed as the reports' Budget model computes it.
    /// </summary>
    [NotMapped]
    public decimal VatIncluded => PostPrice + VatAmount;

    public decimal MarkupAmount
    {
        get => _markupAmount;
        set => SetField(ref _markupAmount, value);
    }

    public List<Calculation> Calculation { get; set; } = [];
    public List<BudgetXml> BudgetXml { get; set; } = [];
    public List<TenderBudget> TenderBudgetBudget { get; set; } = [];
    public List<BudgetDescription> BudgetDescription { get; set; } = [];
    public List<MeasurementItem> MeasurementItem { get; set; } = [];
    public Addition Addition { get; set; }
    public Project Project { get; set; }
    public List<OutgoingInvoiceItem> OutgoingInvoiceItem { get; set; } = [];
    public List<ProductionPlanItem> ProductionPlanItem { get; set; } = [];
    public CostGroup CostGroup { get; set; }

    /// <summary>
    /// Lines that are neither optional, alternative nor expired.
    /// </summary>
    public static Expression<Func<Budget, bool>> IsNotOptAltExpExpr { get; } = c => !c.IsOptional && !c.IsAlternative && !c.ExpiredRevNr.HasValue;

    /// <summary>
    /// As IsNotOptAltExpExpr, and the line belongs to no addition.
    /// </summary>
    public static Expression<Func<Budget, bool>> IsNotOptAltExpAddExpr { get; } = c => !c.IsOptional && !c.IsAlternative && !c.ExpiredRevNr.HasValue && !c.AdditionId.HasValue;

    /// <summary>
    /// Keeps PrognosedPercent and PrognosedQuantity in step: the percent of the budget quantity. A line whose
    /// measurement is completed is prognosed at its measured total.
    /// </summary>
    public void CalculatePrognosis()
    {
        if (IsMeasurementCompleted)
            PrognosedQuantity = Produced;
        PrognosedPercent = Quantity == 0M ? 0M : PrognosedQuantity / Quantity * 100M;
    }

    /// <summary>
    /// Takes over the requested quantity and unit of a tender line.
    /// </summary>
    public void AdaptTo(TenderBudget tenderBudget)
    {
        Quantity = tenderBudget.RequestedQuantity;
        UnitName = tenderBudget.RequestedUnitName;
    }

    /// <summary>
    /// The description may not be edited when the project forbids text redigation of imported lines.
    /// </summary>
    public bool IsTextLocked(IReadonlyProject project) => IsTextLockedByProject(project) || IsPriceLocked;

    /// <summary>
    /// Calculations may not be edited on invoiced, locked or cost-locked lines.
    /// </summary>
    public bool IsForbidden(IReadonlyProject project) => IsInvoiced || IsCostLocked || IsPriceLocked || (project?.IsBudgetLocked ?? false);

    private bool IsTextLockedByProject(IReadonlyProject project) => project is { IsTextRedigationAllowed: false } && !string.IsNullOrEmpty(XmlProjectId);

    /// <summary>
    /// The post number after this one: its last numeric part counted up by one.
    /// </summary>
    public string GetNextPostNr()
    {
        if (string.IsNullOrEmpty(PostNr))
            return "1";
        var digits = new string(PostNr.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
        return digits.Length == 0
            ? PostNr + "1"
            : PostNr[..^digits.Length] + (long.Parse(digits) + 1).ToString().PadLeft(digits.Length, '0');
    }

    /// <summary>
    /// The AMA code of the line: its work code, else its post number.
    /// </summary>
    public string GetAmaCode() => string.IsNullOrEmpty(WorkCode) ? PostNr : WorkCode;

    /// <summary>
    /// The cost the price is built on: the calculation lines' costs when they are loaded, else PostCost. At quantity 0
    /// the unit values stand in for the totals, as in the reports' Budget model: the post's margin, markup and cover
    /// are then those its lines carry.
    /// </summary>
    [NotMapped] public decimal Cost => Calculation.Count == 0 ? (Quantity == 0M ? UnitCost : PostCost) : Calculation.Sum(p => p.Cost);

    [NotMapped] public decimal ContributionMargin => (Quantity == 0M ? UnitPrice : PostPrice) - Cost;

    [NotMapped] public decimal Risk1Amount => Cost * Risk1Percent / 100M;

    [NotMapped] public decimal Risk2Amount => Cost * Risk2Percent / 100M;

    [NotMapped] public ExpandoObject DynamicProperties => this.GetDynamicProperties();

    /// <summary>
    /// Sum of the period quantities invoiced on this line; filled by the query that loads it.
    /// </summary>
    [NotMapped] public decimal InvoicedQuantity { get; set; }

    /// <summary>
    /// Measured quantity of the line, its share of the line's quantity and its newest measurement
    /// date, from the measurement items loaded with it.
    /// </summary>
    [NotMapped] public decimal Produced => MeasurementItem.Sum(p => p.Quantity);

    [NotMapped] public decimal ProducedPercent => Quantity == 0 ? 0 : Produced / Quantity * 100;

    [NotMapped] public DateTime? LastMeasurementDate => MeasurementItem.Max(p => p.Date);

    /// <summary>
    /// Sets the prognosis when the measurement is completed or reopened: a completed line is
    /// prognosed at its measured total, then the percent follows as in CalculatePrognosis().
    /// </summary>
    public void CalculatePrognosis(bool complete)
    {
        if (complete)
            PrognosedQuantity = MeasurementItem.Sum(p => p.Quantity);
        CalculatePrognosis();
    }

    /// <summary>
    /// Running totals of the measurement items in their order (SequenceNr, SequenceNr2):
    /// PrevQuantity is the sum before an item, PostTotalQuantity the sum including it. Items whose
    /// measurement object is not loaded get it by name from measurementObjectName.
    /// </summary>
    public void CalculateMeasurementItems(Func<Guid?, string> measurementObjectName)
    {
        decimal total = 0M;
        foreach (var item in MeasurementItem.OrderBy(p => p.SequenceNr).ThenBy(p => p.SequenceNr2))
        {
            item.PrevQuantity = total;
            total += item.Quantity;
            item.PostTotalQuantity = total;
            if (item.MeasurementObject is null && measurementObjectName(item.MeasurementObjectId) is { } name)
                item.MeasurementObject = new MeasurementObject { Id = item.MeasurementObjectId!.Value, Name = name };
        }
    }

    public List<ProjectSyncInfo> ProjectSyncInfo { get; set; } = [];

    /// <summary>
    /// Measured quantity, closing measurement date and invoiced price of the line; filled by the
    /// query that loads it.
    /// </summary>
    [NotMapped] public decimal ProducedQuantity { get; set; }
    [NotMapped] public DateTime? ClosingMeasurementDate { get; set; }
    [NotMapped] public decimal InvoicedPrice { get; set; }

    /// <summary>
    /// The budget grid's figures, worked out from what the query that loads the line fills: measured and
    /// prognosed quantity at the unit price, and their and the invoiced price's share of the post price.
    /// </summary>
    [NotMapped] public decimal ProducedPrice => ProducedQuantity * UnitPrice;

    [NotMapped] public decimal ProducedPricePercent => PostPrice == 0M ? 0M : ProducedPrice / PostPrice * 100M;

    [NotMapped] public decimal InvoicedPercent => PostPrice == 0M ? 0M : InvoicedPrice / PostPrice * 100M;

    [NotMapped] public decimal PrognosedPrice => PrognosedQuantity * UnitPrice;

    [NotMapped] public decimal PrognosedChange => PrognosedPrice - PostPrice;

    [NotMapped] public bool HasInternalNotes => !string.IsNullOrEmpty(Notes);

    [NotMapped] public decimal TotalCoverPercent => Cost == 0M ? 0M : ContributionMargin / Cost * 100M;

    /// <summary>
    /// The grid's DB % column: margin over price (at quantity 0 its unit price), as the footer totals it; 0 for a post priced 0.
    /// </summary>
    [NotMapped] public decimal ContributionMarginPercent => (Quantity == 0M ? UnitPrice : PostPrice) is var price && price != 0M ? ContributionMargin / price * 100M : 0M;

    private Guid? _costForQuantityTypeId;

    public Guid? CostForQuantityTypeId
    {
        get => _costForQuantityTypeId;
        set => SetField(ref _costForQuantityTypeId, value);
    }

    public CostForQuantityType CostForQuantityType { get; set; }

    private decimal _investigationProvision;
    private decimal _riskProvision;

    /// <summary>
    /// Provisions for investigations and risk taken over from accepted subcontractor offers.
    /// </summary>
    public decimal InvestigationProvision { get => _investigationProvision; set => SetField(ref _investigationProvision, value); }

    public decimal RiskProvision { get => _riskProvision; set => SetField(ref _riskProvision, value); }
}
