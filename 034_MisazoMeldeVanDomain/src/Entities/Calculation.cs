/*
 * A budget line linking a resource to a budget. Stored quantities, costs, prices, percentages and
 * formulas go through SetField, while NotMapped members hold per-session inputs and derived
 * figures. Cost is resource quantity times self cost. The unit cost, unit price, margin and risk
 * amounts all build on Cost, PostPrice and the session-only BudgetQuantity, so those inputs must
 * be set before the derived values are read. The two formula strings are evaluated only on demand
 * into their stored values.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the Calculation table; mapped fields report their changes through SetField.
/// The NotMapped members are working state that is never stored.
/// </summary>
public class Calculation : ChangeTrackingEntity, IEntity, IReadonlyCalculation, ICalculationComparable
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _resourceId;
    private string _formula;
    private decimal _unitQuantity;
    private decimal _resourceQuantity;
    private decimal _postCost;
    private Guid _budgetId;
    private decimal _lossPercent;
    private decimal _resourceSelfCost;
    private decimal _postPrice;
    private decimal _markupPercent;
    private decimal _vatRate;
    private string _notes;
    private string _resourceName;
    private string _resourceShortName;
    private string _resourceNotes;
    private decimal _postPriceUnrounded;
    private decimal _originalMarkupPercent;
    private bool _isInvoiced;
    private string _formula2;
    private Guid? _createdByUserId;
    private Guid? _parentId;
    private string _frequency;
    private Guid? _calculationGroupId;
    private string _unitName;
    private int _sequenceNr;
    private decimal _sequence;
    private decimal _formulaValue;
    private decimal _formulaValue2;
    private bool _isPriceRequest;
    private Guid? _originalId;
    private string _name;
    private string _number;
    private bool _hasPredefinedResource;

    /// <summary>
    /// Session-only inputs that start at zero or false on every new instance. BudgetQuantity feeds
    /// the unit and margin figures, and the two risk percentages feed the risk amounts. With
    /// BudgetQuantity left at 0, PostUnitCost divides by 1 and so equals Cost.
    /// </summary>
    [NotMapped] public bool UpdateMarkupPercent { get; set; }
    [NotMapped] public decimal BudgetQuantity { get; set; }
    [NotMapped] public decimal Risk1Percent { get; set; }
    [NotMapped] public decimal Risk2Percent { get; set; }
    [NotMapped] public bool HasInvoiceSubItem { get; set; }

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

    public Guid ResourceId
    {
        get => _resourceId;
        set => SetField(ref _resourceId, value);
    }

    public string Formula
    {
        get => _formula;
        set => SetField(ref _formula, value);
    }

    /// <summary>
    /// Takes part in no derived member here; only ResourceQuantity multiplies into Cost.
    /// </summary>
    public decimal UnitQuantity
    {
        get => _unitQuantity;
        set => SetField(ref _unitQuantity, value);
    }

    public decimal ResourceQuantity
    {
        get => _resourceQuantity;
        set => SetField(ref _resourceQuantity, value);
    }

    public decimal PostCost
    {
        get => _postCost;
        set => SetField(ref _postCost, value);
    }

    public Guid BudgetId
    {
        get => _budgetId;
        set => SetField(ref _budgetId, value);
    }

    public decimal LossPercent
    {
        get => _lossPercent;
        set => SetField(ref _lossPercent, value);
    }

    public decimal ResourceSelfCost
    {
        get => _resourceSelfCost;
        set => SetField(ref _resourceSelfCost, value);
    }

    public decimal PostPrice
    {
        get => _postPrice;
        set => SetField(ref _postPrice, value);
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

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value);
    }

    public string ResourceName
    {
        get => _resourceName;
        set => SetField(ref _resourceName, value);
    }

    public string ResourceShortName
    {
        get => _resourceShortName;
        set => SetField(ref _resourceShortName, value);
    }

    public string ResourceNotes
    {
        get => _resourceNotes;
        set => SetField(ref _resourceNotes, value);
    }

    /// <summary>
    /// Read by PostUnitPrice, and through it by the margin figures, only when BudgetQuantity is
    /// zero; otherwise PostPrice is used.
    /// </summary>
    public decimal PostPriceUnrounded
    {
        get => _postPriceUnrounded;
        set => SetField(ref _postPriceUnrounded, value);
    }

    public decimal OriginalMarkupPercent
    {
        get => _originalMarkupPercent;
        set => SetField(ref _originalMarkupPercent, value);
    }

    public bool IsInvoiced
    {
        get => _isInvoiced;
        set => SetField(ref _isInvoiced, value);
    }

    public string Formula2
    {
        get => _formula2;
        set => SetField(ref _formula2, value);
    }

    public Guid? CreatedByUserId
    {
        get => _createdByUserId;
        set => SetField(ref _createdByUserId, value);
    }

    /// <summary>
    /// Nullable, like OriginalId and CalculationGroupId, so a line may have none; this class never
    /// follows or checks it.
    /// </summary>
    public Guid? ParentId
    {
        get => _parentId;
        set => SetField(ref _parentId, value);
    }

    /// <summary>
    /// Free text. FrequencyValue evaluates it on every read, and nothing caches the result.
    /// </summary>
    public string Frequency
    {
        get => _frequency;
        set => SetField(ref _frequency, value);
    }

    public Guid? CalculationGroupId
    {
        get => _calculationGroupId;
        set => SetField(ref _calculationGroupId, value);
    }

    public string UnitName
    {
        get => _unitName;
        set => SetField(ref _unitName, value);
    }

    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value);
    }

    public decimal Sequence
    {
        get => _sequence;
        set => SetField(ref _sequence, value);
    }

    /// <summary>
    /// Written only by RecalculateFormula. Changing Formula leaves this value stale until that
    /// method runs.
    /// </summary>
    public decimal FormulaValue
    {
        get => _formulaValue;
        set => SetField(ref _formulaValue, value);
    }

    /// <summary>
    /// Likewise refreshed only when RecalculateFormula2 runs.
    /// </summary>
    public decimal FormulaValue2
    {
        get => _formulaValue2;
        set => SetField(ref _formulaValue2, value);
    }

    public bool IsPriceRequest
    {
        get => _isPriceRequest;
        set => SetField(ref _isPriceRequest, value);
    }

    public Guid? OriginalId
    {
        get => _originalId;
        set => SetField(ref _originalId, value);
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

    public bool HasPredefinedResource
    {
        get => _hasPredefinedResource;
        set => SetField(ref _hasPredefinedResource, value);
    }

    /// <summary>
    /// Collections start empty rather than null, so callers can enumerate or add without a null
    /// check. The single navigations stay null until they are assigned.
    /// </summary>
    public List<TenderCalculationRelation> TenderCalculationRelation { get; set; } = [];
    public Budget Budget { get; set; }
    public Resource Resource { get; set; }
    public List<OutgoingInvoiceSubItem> OutgoingInvoiceSubItem { get; set; } = [];
    public CalculationGroup CalculationGroup { get; set; }

    /// <summary>
    /// The line's cost per budget unit.
    /// </summary>
    [NotMapped] public decimal PostUnitCost => Cost / (BudgetQuantity == 0M ? 1M : BudgetQuantity);

    /// <summary>
    /// The line's price per budget unit; with budget quantity 0 its unrounded price, as the post's unit price.
    /// </summary>
    [NotMapped] public decimal PostUnitPrice => BudgetQuantity == 0M ? PostPriceUnrounded : PostPrice / BudgetQuantity;

    /// <summary>
    /// Evaluates Formula into FormulaValue; an empty or invalid formula gives zero.
    /// </summary>
    public void RecalculateFormula() => FormulaValue = Custom.Formula.Evaluate(Formula) ?? 0M;

    /// <summary>
    /// Evaluates Formula2 into FormulaValue2; an empty or invalid formula gives zero.
    /// </summary>
    public void RecalculateFormula2() => FormulaValue2 = Custom.Formula.Evaluate(Formula2) ?? 0M;

    /// <summary>
    /// The line's cost: resource quantity times the resource's own cost.
    /// </summary>
    [NotMapped] public decimal Cost => ResourceQuantity * ResourceSelfCost;

    /// <summary>
    /// With zero budget quantity the margin subtracts Cost from PostPriceUnrounded, reached through
    /// PostUnitPrice; otherwise it subtracts Cost from the whole PostPrice. Example:
    /// ResourceQuantity 10 and ResourceSelfCost 15 give Cost 150, and with BudgetQuantity 4 and
    /// PostPrice 200 the margin is 50.
    /// </summary>
    [NotMapped] public decimal ContributionMargin => (BudgetQuantity == 0M ? PostUnitPrice : PostPrice) - Cost;

    /// <summary>
    /// Margin as a percentage of the same price that ContributionMargin uses. A zero price returns
    /// 0 instead of dividing by zero. Example: margin 50 on price 200 gives 25, and a negative
    /// margin gives a negative percentage.
    /// </summary>
    [NotMapped] public decimal ContributionMarginPercent => (BudgetQuantity == 0M ? PostUnitPrice : PostPrice) is var price && price != 0M ? ContributionMargin / price * 100M : 0M;

    /// <summary>
    /// Example: Cost 150 with Risk1Percent 10 gives 15. With the percentage left at its default of
    /// zero, the amount is zero.
    /// </summary>
    [NotMapped] public decimal Risk1Amount => Cost * Risk1Percent / 100M;

    /// <summary>
    /// Same rule, using Risk2Percent.
    /// </summary>
    [NotMapped] public decimal Risk2Amount => Cost * Risk2Percent / 100M;

    /// <summary>
    /// Frequency evaluated as a formula; an empty frequency counts once.
    /// </summary>
    [NotMapped] public decimal FrequencyValue => Custom.Formula.Evaluate(Frequency) ?? 1M;

    /// <summary>
    /// Both values are stored. Nothing in this class derives either one from the other or from
    /// PostUnitCost, so they change only when assigned.
    /// </summary>
    private decimal _budgetUnitCost;
    private decimal _regBudgetUnitCost;

    /// <summary>
    /// The budget unit cost and the one registered when a subcontractor's offer was accepted.
    /// </summary>
    public decimal BudgetUnitCost { get => _budgetUnitCost; set => SetField(ref _budgetUnitCost, value); }

    public decimal RegBudgetUnitCost { get => _regBudgetUnitCost; set => SetField(ref _regBudgetUnitCost, value); }
}
