/*
 * Stores default settings for projects: deposit percentages, a measurement status and an addition
 * type, a VAT rate, the font for descriptions, two addition letters and three switches. Each value
 * is a column written through SetField. The class computes nothing and ties no value to another.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the DefaultProjectSettings table; mapped fields report their changes through SetField.
/// </summary>
public class DefaultProjectSettings : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private decimal _depositPercent;
    private decimal _maxDepositPercent;
    private MeasurementStatus _measurementStatus;
    private AdditionType _additionType;
    private decimal _vatRate;
    private string _descriptionFontName;
    private decimal _descriptionFontSize;
    private string _additionLetter1;
    private string _additionLetter2;
    private bool _useAdditionGroups;
    private bool _calculateResources;
    private bool _useRiskCovers;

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

    /// <summary>
    /// Both percentages are stored exactly as assigned, and the class relates neither to the other
    /// nor to any range.
    /// </summary>
    public decimal DepositPercent
    {
        get => _depositPercent;
        set => SetField(ref _depositPercent, value);
    }

    public decimal MaxDepositPercent
    {
        get => _maxDepositPercent;
        set => SetField(ref _maxDepositPercent, value);
    }

    public MeasurementStatus MeasurementStatus
    {
        get => _measurementStatus;
        set => SetField(ref _measurementStatus, value);
    }

    public AdditionType AdditionType
    {
        get => _additionType;
        set => SetField(ref _additionType, value);
    }

    /// <summary>
    /// VatRate is a plain decimal with no scale stated in this class, so read the code that applies
    /// it before changing how it is stored.
    /// </summary>
    public decimal VatRate
    {
        get => _vatRate;
        set => SetField(ref _vatRate, value);
    }

    public string DescriptionFontName
    {
        get => _descriptionFontName;
        set => SetField(ref _descriptionFontName, value);
    }

    /// <summary>
    /// The font size is a decimal, so fractional sizes are kept, and the font name and size are set
    /// independently.
    /// </summary>
    public decimal DescriptionFontSize
    {
        get => _descriptionFontSize;
        set => SetField(ref _descriptionFontSize, value);
    }

    /// <summary>
    /// The two letters are free strings, with no length limit applied here.
    /// </summary>
    public string AdditionLetter1
    {
        get => _additionLetter1;
        set => SetField(ref _additionLetter1, value);
    }

    public string AdditionLetter2
    {
        get => _additionLetter2;
        set => SetField(ref _additionLetter2, value);
    }

    /// <summary>
    /// The three flags are false on a new instance, since their fields have no initializer.
    /// </summary>
    public bool UseAdditionGroups
    {
        get => _useAdditionGroups;
        set => SetField(ref _useAdditionGroups, value);
    }

    public bool CalculateResources
    {
        get => _calculateResources;
        set => SetField(ref _calculateResources, value);
    }

    public bool UseRiskCovers
    {
        get => _useRiskCovers;
        set => SetField(ref _useRiskCovers, value);
    }

}
