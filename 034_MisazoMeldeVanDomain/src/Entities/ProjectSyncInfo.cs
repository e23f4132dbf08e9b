/*
 * Stores one synchronisation record for a project. It holds the resource kind it concerns,
 * optional addition, budget and master-project ids, a request body, the last upload and download
 * times, and any conflict text. Every scalar goes through SetField. The Project, Budget and
 * Addition navigations are plain properties kept alongside their ids.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the ProjectSyncInfo table; mapped fields report their changes through SetField.
/// </summary>
public class ProjectSyncInfo : ChangeTrackingEntity, IEntity, ISyncInfo
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _projectId;
    private SyncResource _resource;
    /// <summary>
    /// MasterProjectId has no navigation here, unlike AdditionId and BudgetId, so a loaded row
    /// offers only the id.
    /// </summary>
    private Guid? _masterProjectId;
    private Guid? _additionId;
    private Guid? _budgetId;
    /// <summary>
    /// RequestBody and Conflict are free strings. Null is allowed and nothing here parses them.
    /// </summary>
    private string _requestBody;
    /// <summary>
    /// UploadModified and DownloadModified are tracked separately, and each may be null
    /// independently of the other.
    /// </summary>
    private DateTime? _uploadModified;
    private DateTime? _downloadModified;
    private string _conflict;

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

    public SyncResource Resource
    {
        get => _resource;
        set => SetField(ref _resource, value);
    }

    public Guid? MasterProjectId
    {
        get => _masterProjectId;
        set => SetField(ref _masterProjectId, value);
    }

    public Guid? AdditionId
    {
        get => _additionId;
        set => SetField(ref _additionId, value);
    }

    public Guid? BudgetId
    {
        get => _budgetId;
        set => SetField(ref _budgetId, value);
    }

    public string RequestBody
    {
        get => _requestBody;
        set => SetField(ref _requestBody, value);
    }

    public DateTime? UploadModified
    {
        get => _uploadModified;
        set => SetField(ref _uploadModified, value);
    }

    public DateTime? DownloadModified
    {
        get => _downloadModified;
        set => SetField(ref _downloadModified, value);
    }

    public string Conflict
    {
        get => _conflict;
        set => SetField(ref _conflict, value);
    }

    public Project Project { get; set; }
    /// <summary>
    /// Setting Budget or Addition does not change BudgetId or AdditionId.
    /// </summary>
    public Budget Budget { get; set; }
    public Addition Addition { get; set; }
}
