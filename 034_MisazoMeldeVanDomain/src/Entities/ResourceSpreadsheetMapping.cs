/*
 * Stores a named spreadsheet template map as text, optionally tied to a resource bank, with id,
 * audit times, soft-delete flag and row version, all stored through SetField. Selected is
 * NotMapped and a plain auto-property. It is kept only in memory and bypasses SetField, unlike
 * every other scalar property here.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class ResourceSpreadsheetMapping : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private string _templateName;
    private string _map;
    private bool _isDeleted;
    private DateTime _created;
    private DateTime _modified;
    private Guid? _resourceBankId;
    private byte[] _rowVersion;

    [NotMapped]
    public bool Selected { get; set; }

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    public string TemplateName
    {
        get => _templateName;
        set => SetField(ref _templateName, value, nameof(TemplateName));
    }

    /// <summary>
    /// Holds the map as a single string, and this class does not parse or check its content.
    /// </summary>
    public string Map
    {
        get => _map;
        set => SetField(ref _map, value, nameof(Map));
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value, nameof(IsDeleted));
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value, nameof(Created));
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value, nameof(Modified));
    }

    /// <summary>
    /// Nullable, so a mapping can exist without a bank. The ResourceBank navigation is a separate
    /// auto-property and is not set from this id here.
    /// </summary>
    public Guid? ResourceBankId
    {
        get => _resourceBankId;
        set => SetField(ref _resourceBankId, value, nameof(ResourceBankId));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public ResourceBank ResourceBank { get; set; }
}
