/*
 * Records one revision of a project as imported from XML. It holds counts of posts by kind, XML
 * project and program metadata, the standard version and project type, and sender and company
 * names. It also links to its project, an optional addition and a RevisionXml row. Stored
 * properties write through SetField. The NotMapped ones are plain auto-properties held only in
 * memory: view filter flags plus sequence, limit and XML-state values that other code fills in.
 * AsReadonly returns this same instance typed as IReadonlyRevision, so it narrows what callers see
 * at compile time without copying the object.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class Revision : ChangeTrackingEntity, IReadonlyRevision, IEntity
{
    private Guid _id;
    private string _xmlProjectName;
    private int _revisionNr;
    private int _totalPosts;
    private int _repeatedPosts;
    private int _expiredPosts;
    private int _newPosts;
    private int _changedPosts;
    private string _xmlProjectId;
    private DateTime _modified;
    private DateTime _created;
    private bool _isDeleted;
    private Guid _projectId;
    private Guid? _additionId;
    private byte[] _rowVersion;
    private string _xmlProgramVersion;
    private string _xmlProgramName;
    private Ns3420Version _xmlStandardVersion;
    private string _senderName;
    private string _companyName;
    private ProjectType _xmlProjectType;

    /// <summary>
    /// Retrieves original object but readonly!
    /// </summary>
    public IReadonlyRevision AsReadonly() => this;

    /// <summary>
    /// These four view flags are independent booleans; setting one does not clear the others.
    /// </summary>
    [NotMapped]
    public bool ViewExpiredPosts { get; set; }

    [NotMapped]
    public bool ViewNewPosts { get; set; }

    [NotMapped]
    public bool ViewChangedPosts { get; set; }

    [NotMapped]
    public bool ViewManuallyAddedPosts { get; set; }

    /// <summary>
    /// True only when none of ViewExpiredPosts, ViewNewPosts and ViewChangedPosts is set. With all
    /// three false it returns true; with ViewNewPosts true it returns false. ViewManuallyAddedPosts
    /// is not part of the test, so setting only that flag still leaves ViewAllPosts true.
    /// </summary>
    [NotMapped]
    public bool ViewAllPosts => !ViewExpiredPosts && !ViewNewPosts && !ViewChangedPosts;

    [NotMapped]
    public int MaxRevisions { get; set; }

    [NotMapped]
    public int SequenceNr { get; set; }

    [NotMapped]
    public bool HasXml { get; set; }

    [NotMapped]
    public bool HasXmlErrors { get; set; }

    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value, nameof(Id));
    }

    public string XmlProjectName
    {
        get => _xmlProjectName;
        set => SetField(ref _xmlProjectName, value, nameof(XmlProjectName));
    }

    public int RevisionNr
    {
        get => _revisionNr;
        set => SetField(ref _revisionNr, value, nameof(RevisionNr));
    }

    /// <summary>
    /// TotalPosts and the per-kind counts that follow are stored as given. Nothing in this class
    /// checks that RepeatedPosts, ExpiredPosts, NewPosts and ChangedPosts add up to TotalPosts.
    /// </summary>
    public int TotalPosts
    {
        get => _totalPosts;
        set => SetField(ref _totalPosts, value, nameof(TotalPosts));
    }

    public int RepeatedPosts
    {
        get => _repeatedPosts;
        set => SetField(ref _repeatedPosts, value, nameof(RepeatedPosts));
    }

    public int ExpiredPosts
    {
        get => _expiredPosts;
        set => SetField(ref _expiredPosts, value, nameof(ExpiredPosts));
    }

    public int NewPosts
    {
        get => _newPosts;
        set => SetField(ref _newPosts, value, nameof(NewPosts));
    }

    public int ChangedPosts
    {
        get => _changedPosts;
        set => SetField(ref _changedPosts, value, nameof(ChangedPosts));
    }

    public string XmlProjectId
    {
        get => _xmlProjectId;
        set => SetField(ref _xmlProjectId, value, nameof(XmlProjectId));
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value, nameof(Modified));
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value, nameof(Created));
    }

    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value, nameof(IsDeleted));
    }

    public Guid ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value, nameof(ProjectId));
    }

    /// <summary>
    /// Nullable, so a revision need not belong to an addition; the Addition navigation is then
    /// expected to be null.
    /// </summary>
    public Guid? AdditionId
    {
        get => _additionId;
        set => SetField(ref _additionId, value, nameof(AdditionId));
    }

    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value, nameof(RowVersion));
    }

    public string XmlProgramVersion
    {
        get => _xmlProgramVersion;
        set => SetField(ref _xmlProgramVersion, value, nameof(XmlProgramVersion));
    }

    public string XmlProgramName
    {
        get => _xmlProgramName;
        set => SetField(ref _xmlProgramName, value, nameof(XmlProgramName));
    }

    /// <summary>
    /// The standard version and project type are stored as enum values through SetField, like the
    /// scalar fields.
    /// </summary>
    public Ns3420Version XmlStandardVersion
    {
        get => _xmlStandardVersion;
        set => SetField(ref _xmlStandardVersion, value, nameof(XmlStandardVersion));
    }

    public string SenderName
    {
        get => _senderName;
        set => SetField(ref _senderName, value, nameof(SenderName));
    }

    public string CompanyName
    {
        get => _companyName;
        set => SetField(ref _companyName, value, nameof(CompanyName));
    }

    public ProjectType XmlProjectType
    {
        get => _xmlProjectType;
        set => SetField(ref _xmlProjectType, value, nameof(XmlProjectType));
    }

    public Addition Addition { get; set; }

    public Project Project { get; set; }

    /// <summary>
    /// The RevisionXml row points back to this revision through its IdNavigation property.
    /// </summary>
    public RevisionXml RevisionXml { get; set; }

    /// <summary>
    /// These backing fields are declared after the navigations but are used through SetField like
    /// every other field above.
    /// </summary>
    private RevisionStatus _status;
    private string _description;

    /// <summary>
    /// Created while the import that made the revision is open; accepting the import completes it.
    /// </summary>
    public RevisionStatus Status
    {
        get => _status;
        set => SetField(ref _status, value, nameof(Status));
    }

    public string Description
    {
        get => _description;
        set => SetField(ref _description, value, nameof(Description));
    }
}
