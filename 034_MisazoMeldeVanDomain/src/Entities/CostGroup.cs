/*
 * Describes a cost group, optionally tied to a project, with a code, a description and an active
 * flag. Budgets, time registrations and incoming invoice items hang off it as lists, and
 * CodeAndDescription gives a display text built from its two strings that is never stored.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the CostGroup table; mapped fields report their changes through SetField.
/// </summary>
public class CostGroup : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid? _projectId;
    private string _code;
    private string _description;
    private bool _isActive;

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
    /// A null ProjectId leaves the group unattached to any project, and the setter accepts that
    /// like any other value.
    /// </summary>
    public Guid? ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    public string Code
    {
        get => _code;
        set => SetField(ref _code, value);
    }

    public string Description
    {
        get => _description;
        set => SetField(ref _description, value);
    }

    public bool IsActive
    {
        get => _isActive;
        set => SetField(ref _isActive, value);
    }

    /// <summary>
    /// Code and description with a space between, as the incoming-invoice report joins them.
    /// </summary>
    [NotMapped] public string CodeAndDescription => (Code + " " + Description).Trim();

    /// <summary>
    /// The three collections start empty, so a new CostGroup never exposes a null list unless one
    /// is assigned.
    /// </summary>
    public List<Budget> Budget { get; set; } = [];
    public List<Timework> Timework { get; set; } = [];
    public List<IncomingInvoiceItem> IncomingInvoiceItem { get; set; } = [];
}
