/*
 * Stores a named spreadsheet import template: TemplateName labels it, Map holds the mapping as one
 * string, and ImportMode picks an InvoiceImportMode value. The class only keeps these values;
 * reading the map and applying the mode is left to its callers.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the InvoiceSpreadsheetMapping table; mapped fields report their changes through SetField.
/// </summary>
public class InvoiceSpreadsheetMapping : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _templateName;
    /// <summary>
    /// No format check happens when Map is assigned; any string, including null, is accepted.
    /// </summary>
    private string _map;
    /// <summary>
    /// Until it is set, ImportMode holds the enum's zero value.
    /// </summary>
    private InvoiceImportMode _importMode;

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

    public string TemplateName
    {
        get => _templateName;
        set => SetField(ref _templateName, value);
    }

    public string Map
    {
        get => _map;
        set => SetField(ref _map, value);
    }

    public InvoiceImportMode ImportMode
    {
        get => _importMode;
        set => SetField(ref _importMode, value);
    }

}
