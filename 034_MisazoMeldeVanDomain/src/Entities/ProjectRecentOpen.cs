/*
 * Records that a user opened a project, keyed by ProjectId and UserId, with the time in Date and a
 * Pinned flag. Every setter, including the one for the computed Warning, passes through SetField.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the ProjectRecentOpen table; mapped fields report their changes through SetField.
/// </summary>
public class ProjectRecentOpen : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _projectId;
    private Guid _userId;
    private ProjectWarning _warning;
    /// <summary>
    /// Pinned and Date are independent of each other, and nothing here orders or limits the list.
    /// </summary>
    private bool _pinned;
    /// <summary>
    /// Non-nullable, so every row carries a time, kept separate from Created and Modified.
    /// </summary>
    private DateTime _date;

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

    public Guid ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    public Guid UserId
    {
        get => _userId;
        set => SetField(ref _userId, value);
    }

    /// <summary>
    /// Computed when the list of recently opened projects is read; no column holds it.
    /// </summary>
    [NotMapped]
    public ProjectWarning Warning
    {
        get => _warning;
        set => SetField(ref _warning, value);
    }

    public bool Pinned
    {
        get => _pinned;
        set => SetField(ref _pinned, value);
    }

    public DateTime Date
    {
        get => _date;
        set => SetField(ref _date, value);
    }

    /// <summary>
    /// The only navigation is to the opened project. There is no user navigation, so UserId alone
    /// identifies the user.
    /// </summary>
    public Project Project { get; set; }
}
