/*
 * Holds a status row per database: a DatabaseId, three nullable heartbeat timestamps, one per
 * named integration, a version-mismatch flag, and the usual id, audit, soft-delete and row-version
 * fields. Each of these is stored through SetField under its property name.
 */
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class ServiceBusInfo : ChangeTrackingEntity, IEntity
{
	private Guid _id;
	private Guid _databaseId;
	private DateTime? _vismaHeartbeat;
	private DateTime? _smartDokHeartbeat;
	private DateTime? _ditioHeartbeat;
	private bool _isDeleted;
	private DateTime _created;
	private DateTime _modified;
	private byte[] _rowVersion;
	private bool _dbVersionMismatch;

	public Guid Id
	{
		get => _id;
		set => SetField(ref _id, value, nameof(Id));
	}

	public Guid DatabaseId
    {
        get => _databaseId;
        set => SetField(ref _databaseId, value, nameof(DatabaseId));
    }

    /// <summary>
    /// Nullable, so a missing heartbeat is stored as null rather than as some placeholder date. The
    /// same holds for the two heartbeats below.
    /// </summary>
    public DateTime? VismaHeartbeat
    {
        get => _vismaHeartbeat;
        set => SetField(ref _vismaHeartbeat, value, nameof(VismaHeartbeat));
    }

    public DateTime? SmartDokHeartbeat
    {
        get => _smartDokHeartbeat;
        set => SetField(ref _smartDokHeartbeat, value, nameof(SmartDokHeartbeat));
    }

    public DateTime? DitioHeartbeat
    {
        get => _ditioHeartbeat;
        set => SetField(ref _ditioHeartbeat, value, nameof(DitioHeartbeat));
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

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    /// <summary>
    /// A plain stored flag; nothing in this class sets or computes it.
    /// </summary>
    public bool DbVersionMismatch
    {
        get => _dbVersionMismatch;
        set => SetField(ref _dbVersionMismatch, value, nameof(DbVersionMismatch));
    }
}
