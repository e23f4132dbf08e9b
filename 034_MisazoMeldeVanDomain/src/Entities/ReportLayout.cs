/*
 * Stores one report layout: a name and title, an integer layout kind, and a set of on/off
 * switches. The switches decide which columns, notes, totals and extra parts a printed report
 * shows. Every setter runs through SetField, so a change to any switch reaches the
 * ChangeTrackingEntity base just like a change to the name. The nested SaType constants give the
 * known values of Type.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the ReportLayout table; mapped fields report their changes through SetField.
/// </summary>
public class ReportLayout : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private bool _compactDescription;
    /// <summary>
    /// Meant to hold one of the SaType constants, but as a plain int it accepts any number. Nothing
    /// here rejects a value other than 1 or 2.
    /// </summary>
    private int _type;
    private bool _mva;
    private bool _emptyLine;
    private bool _externalNotes;
    private bool _internalNotes;
    /// <summary>
    /// Name and Title are plain strings with no default, so both are null on a new instance until
    /// assigned.
    /// </summary>
    private string _name;
    private string _title;
    /// <summary>
    /// The Col* flags are independent switches, so all five may be false together. Nothing ties
    /// ColPostPriceMva to ColPostPrice or to Mva, so any combination can be stored.
    /// </summary>
    private bool _colUnit;
    private bool _colQuantity;
    private bool _colUnitPrice;
    private bool _colPostPrice;
    private bool _colPostPriceMva;
    private bool _subquantities;
    private bool _totals;
    private bool _smallProject;
    private bool _accompanyLetter;
    private bool _optionalTotals;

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

    public bool CompactDescription
    {
        get => _compactDescription;
        set => SetField(ref _compactDescription, value);
    }

    /// <summary>
    /// Compare against SaType.Offer or SaType.Plan rather than bare numbers; for example, a layout
    /// whose Type is 2 matches SaType.Plan.
    /// </summary>
    public int Type
    {
        get => _type;
        set => SetField(ref _type, value);
    }

    public bool Mva
    {
        get => _mva;
        set => SetField(ref _mva, value);
    }

    public bool EmptyLine
    {
        get => _emptyLine;
        set => SetField(ref _emptyLine, value);
    }

    public bool ExternalNotes
    {
        get => _externalNotes;
        set => SetField(ref _externalNotes, value);
    }

    public bool InternalNotes
    {
        get => _internalNotes;
        set => SetField(ref _internalNotes, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public string Title
    {
        get => _title;
        set => SetField(ref _title, value);
    }

    public bool ColUnit
    {
        get => _colUnit;
        set => SetField(ref _colUnit, value);
    }

    public bool ColQuantity
    {
        get => _colQuantity;
        set => SetField(ref _colQuantity, value);
    }

    public bool ColUnitPrice
    {
        get => _colUnitPrice;
        set => SetField(ref _colUnitPrice, value);
    }

    public bool ColPostPrice
    {
        get => _colPostPrice;
        set => SetField(ref _colPostPrice, value);
    }

    public bool ColPostPriceMva
    {
        get => _colPostPriceMva;
        set => SetField(ref _colPostPriceMva, value);
    }

    public bool Subquantities
    {
        get => _subquantities;
        set => SetField(ref _subquantities, value);
    }

    public bool Totals
    {
        get => _totals;
        set => SetField(ref _totals, value);
    }

    public bool SmallProject
    {
        get => _smallProject;
        set => SetField(ref _smallProject, value);
    }

    public bool AccompanyLetter
    {
        get => _accompanyLetter;
        set => SetField(ref _accompanyLetter, value);
    }

    public bool OptionalTotals
    {
        get => _optionalTotals;
        set => SetField(ref _optionalTotals, value);
    }


    /// <summary>
    /// Layout types (values of Type).
    /// </summary>
    public static class SaType
    {
        /// <summary>
        /// Constants are compiled into their callers. Changing one of these values therefore means
        /// rebuilding the callers and keeping the stored Type values in step.
        /// </summary>
        public const int Offer = 1;
        public const int Plan = 2;
    }
}
