/*
 * Describes a fee code with its code, description, unit, percent, fixed cost and several flags,
 * plus the time registrations that refer to it. Stored columns pass through SetField, and Selected
 * is a plain property outside change reporting. IsInUsedExpr gives a shared expression that tells
 * whether any time registration points at the code.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the FeeCode table; mapped fields report their changes through SetField.
/// The NotMapped members are working state that is never stored.
/// </summary>
public class FeeCode : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private bool _isMachineFeeCode;
    private string _description;
    private string _code;
    private string _unit;
    private decimal _percent;
    private bool _showInTimeStat;
    private bool _addSocialCost;
    private decimal _fixedCost;
    private bool _addFees;
    private bool _addReviewer;

    /// <summary>
    /// This is a plain auto-property, so toggling Selected never goes through SetField.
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

    public bool IsMachineFeeCode
    {
        get => _isMachineFeeCode;
        set => SetField(ref _isMachineFeeCode, value);
    }

    public string Description
    {
        get => _description;
        set => SetField(ref _description, value);
    }

    public string Code
    {
        get => _code;
        set => SetField(ref _code, value);
    }

    public string Unit
    {
        get => _unit;
        set => SetField(ref _unit, value);
    }

    /// <summary>
    /// Percent and FixedCost are separate decimals, and the class combines neither with the other.
    /// </summary>
    public decimal Percent
    {
        get => _percent;
        set => SetField(ref _percent, value);
    }

    public bool ShowInTimeStat
    {
        get => _showInTimeStat;
        set => SetField(ref _showInTimeStat, value);
    }

    /// <summary>
    /// AddSocialCost, AddFees and AddReviewer are independent flags, and nothing here makes one
    /// depend on another.
    /// </summary>
    public bool AddSocialCost
    {
        get => _addSocialCost;
        set => SetField(ref _addSocialCost, value);
    }

    public decimal FixedCost
    {
        get => _fixedCost;
        set => SetField(ref _fixedCost, value);
    }

    public bool AddFees
    {
        get => _addFees;
        set => SetField(ref _addFees, value);
    }

    public bool AddReviewer
    {
        get => _addReviewer;
        set => SetField(ref _addReviewer, value);
    }


    /// <summary>
    /// A fee code is in use once any time registration refers to it.
    /// </summary>
    public static Expression<Func<FeeCode, bool>> IsInUsedExpr { get; } = c => c.Timework.Any();

    /// <summary>
    /// The list starts empty, so when the registrations are not loaded, a compiled IsInUsedExpr run
    /// in memory sees no entries and gives false. As an expression tree, it can instead be handed
    /// to a LINQ query provider that checks the stored rows.
    /// </summary>
    public List<Timework> Timework { get; set; } = [];
}
