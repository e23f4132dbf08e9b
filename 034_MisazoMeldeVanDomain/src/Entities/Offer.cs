/*
 * Models a subcontractor's offer for one tender budget line inside an offer revision, holding
 * costs, quantity, unit, VAT rate and a formula. Stored properties write through SetField.
 * NotMapped members hold in-memory working values: selection, sort order, markup and a calculated
 * post cost. IsOptional and IsAlternative read through the TenderBudget and Budget navigations, so
 * they are only correct once both are loaded. The last three cost properties call SetField without
 * a name argument.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class Offer : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private decimal _unitCost;
    private decimal _postCost;
    private string _notes;
    private Guid _subcontractorId;
    private DateTime _modified;
    private DateTime _created;
    private decimal _vatRate;
    private decimal _offeredQuantity;
    private bool _isDeleted;
    private Guid? _createdByUserId;
    /// <summary>
    /// Stored next to UnitCost; nothing in this class keeps the two values equal or copies one into
    /// the other.
    /// </summary>
    private decimal _originalUnitCost;
    private Guid _tenderBudgetId;
    private byte[] _rowVersion;
    private string _offeredUnitName;
    /// <summary>
    /// Non-nullable, like SubcontractorId above; the revision carries its own SubcontractorId, and
    /// nothing here checks that the two match.
    /// </summary>
    private Guid _offerRevisionId;
    private string _formula;
    /// <summary>
    /// In-memory selection flag and sort key that are not stored; both start at their defaults
    /// (false, 0) on each loaded instance.
    /// </summary>
    [NotMapped] public bool Selected { get; set; }
    [NotMapped] public int OrderBy { get; set; }
    /// <summary>
    /// Both checks use == true on a null-conditional chain, so a missing TenderBudget or Budget
    /// gives false instead of throwing.
    /// </summary>
    [NotMapped] public bool IsOptional => TenderBudget?.Budget?.IsOptional == true;
    [NotMapped] public bool IsAlternative => TenderBudget?.Budget?.IsAlternative == true;
    /// <summary>
    /// Working values for markup and a calculated post cost, not stored; they are separate from the
    /// persisted PostCost.
    /// </summary>
    [NotMapped] public decimal MarkupPercent { get; set; }
    [NotMapped] public decimal CalcPostCost { get; set; }

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    public decimal UnitCost
    {
        get => _unitCost;
        set => SetField(ref _unitCost, value, nameof(UnitCost));
    }

    public decimal PostCost
    {
        get => _postCost;
        set => SetField(ref _postCost, value, nameof(PostCost));
    }

    public string Notes
    {
        get => _notes;
        set => SetField(ref _notes, value, nameof(Notes));
    }

    public Guid SubcontractorId
    {
        get => _subcontractorId;
        set => SetField(ref _subcontractorId, value, nameof(SubcontractorId));
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value, nameof(Modified));
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value, nameof(Created));
    }

    public decimal VatRate
    {
        get => _vatRate;
        set => SetField(ref _vatRate, value, nameof(VatRate));
    }

    public decimal OfferedQuantity
    {
        get => _offeredQuantity;
        set => SetField(ref _offeredQuantity, value, nameof(OfferedQuantity));
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value, nameof(IsDeleted));
    }

    public Guid? CreatedByUserId
    {
        get => _createdByUserId;
        set => SetField(ref _createdByUserId, value, nameof(CreatedByUserId));
    }

    public decimal OriginalUnitCost
    {
        get => _originalUnitCost;
        set => SetField(ref _originalUnitCost, value, nameof(OriginalUnitCost));
    }

    public Guid TenderBudgetId
    {
        get => _tenderBudgetId;
        set => SetField(ref _tenderBudgetId, value, nameof(TenderBudgetId));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public string OfferedUnitName
    {
        get => _offeredUnitName;
        set => SetField(ref _offeredUnitName, value, nameof(OfferedUnitName));
    }

    public Guid OfferRevisionId
    {
        get => _offerRevisionId;
        set => SetField(ref _offerRevisionId, value, nameof(OfferRevisionId));
    }

    public string Formula
    {
        get => _formula;
        set => SetField(ref _formula, value, nameof(Formula));
    }

    public OfferRevision OfferRevision { get; set; }
    public Subcontractor Subcontractor { get; set; }
    public TenderBudget TenderBudget { get; set; }
    /// <summary>
    /// Starts empty so relations can be added to a new offer without a null check.
    /// </summary>
    public List<TenderCalculationRelation> TenderCalculationRelation { get; set; } = new();

    /// <summary>
    /// Backing fields for the three cost properties below, which call SetField with only the field
    /// and value.
    /// </summary>
    private decimal _unitGenCost;
    private decimal _subcontractorLoss;
    private decimal _investigationProvisionCost;

    /// <summary>
    /// The offered general cost per unit, the subcontractor's loss percent and the provision cost for investigations.
    /// </summary>
    public decimal UnitGenCost { get => _unitGenCost; set => SetField(ref _unitGenCost, value); }

    public decimal SubcontractorLoss { get => _subcontractorLoss; set => SetField(ref _subcontractorLoss, value); }

    public decimal InvestigationProvisionCost { get => _investigationProvisionCost; set => SetField(ref _investigationProvisionCost, value); }
}
