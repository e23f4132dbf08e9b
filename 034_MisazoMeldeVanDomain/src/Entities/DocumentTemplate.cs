/*
 * Stores a report template: its document bytes, a name, the ReportOutputFormat to produce and an
 * AppModule value, each written through SetField.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the DocumentTemplate table; mapped fields report their changes through SetField.
/// </summary>
public class DocumentTemplate : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private byte[] _document;
    private string _name;
    private ReportOutputFormat _outputFormat;
    private AppModule _module;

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
    /// The whole template sits in one array. Editing its bytes in place bypasses the setter, so
    /// assign a new array for the change to go through SetField.
    /// </summary>
    public byte[] Document
    {
        get => _document;
        set => SetField(ref _document, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    /// <summary>
    /// Output format and module are enums set independently, and nothing here checks that a
    /// template's bytes suit the chosen format.
    /// </summary>
    public ReportOutputFormat OutputFormat
    {
        get => _outputFormat;
        set => SetField(ref _outputFormat, value);
    }

    public AppModule Module
    {
        get => _module;
        set => SetField(ref _module, value);
    }

}
