/*
 * Holds one chapter of a project's post-number tree: its code, name, order among its siblings, and
 * a slash-separated Path that places it in the hierarchy. The stored fields are written through
 * SetField. Children and Texts are in-memory collections that callers fill. Level and ParentPath
 * are read from Path on every access, so they always follow its current value.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the PostnrChapter table; mapped fields report their changes through SetField.
/// The NotMapped members are working state that is never stored.
/// </summary>
public class PostnrChapter : ChangeTrackingEntity, IEntity, IReadonlyPostnrChapter
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _code;
    private string _name;
    private string _xmlProjectId;
    private Guid _projectId;
    private Guid? _additionId;
    /// <summary>
    /// SequenceNr orders chapters but is kept apart from Path, so changing it moves nothing in
    /// Level or ParentPath.
    /// </summary>
    private int _sequenceNr;
    private string _path;
    private int? _addedRevNr;
    private PostnrType _postnrType;
    private bool _isPredefined;
    private bool _isProject;
    private Guid? _prevChapterId;

    /// <summary>
    /// Both lists start empty rather than null, so callers can add to them at once. They are never
    /// saved, and a new instance always starts with them empty.
    /// </summary>
    [NotMapped] public List<PostnrChapter> Children { get; set; } = [];
    [NotMapped] public List<Text> Texts { get; set; } = [];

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

    public string Code
    {
        get => _code;
        set => SetField(ref _code, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public string XmlProjectId
    {
        get => _xmlProjectId;
        set => SetField(ref _xmlProjectId, value);
    }

    public Guid ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    public Guid? AdditionId
    {
        get => _additionId;
        set => SetField(ref _additionId, value);
    }

    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value);
    }

    /// <summary>
    /// Level and ParentPath both parse this value. Changing it moves the chapter in the computed
    /// tree without any other field being updated. For example, "/1/" gives Level 1 and a null or
    /// empty Path gives Level 0.
    /// </summary>
    public string Path
    {
        get => _path;
        set => SetField(ref _path, value);
    }

    public int? AddedRevNr
    {
        get => _addedRevNr;
        set => SetField(ref _addedRevNr, value);
    }

    public PostnrType PostnrType
    {
        get => _postnrType;
        set => SetField(ref _postnrType, value);
    }

    public bool IsPredefined
    {
        get => _isPredefined;
        set => SetField(ref _isPredefined, value);
    }

    /// <summary>
    /// The depth and the parent's path follow from Path: "/1/2/" is at level 2 under "/1/".
    /// </summary>
    [NotMapped] public int Level => string.IsNullOrEmpty(Path) ? 0 : Path.Count(c => c == '/') - 1;

    public bool IsProject
    {
        get => _isProject;
        set => SetField(ref _isProject, value);
    }

    public Guid? PrevChapterId
    {
        get => _prevChapterId;
        set => SetField(ref _prevChapterId, value);
    }

    /// <summary>
    /// Slices Path just after the last slash before the final segment. For "/1/2/", TrimEnd gives
    /// "/1/2", the last slash is at index 2, and [..3] returns "/1/". For a top-level "/1/" it
    /// returns "/". A null or empty Path returns null.
    /// </summary>
    [NotMapped] public string ParentPath => string.IsNullOrEmpty(Path) ? null : Path[..(Path.TrimEnd('/').LastIndexOf('/') + 1)];


    /// <summary>
    /// Chapter id standing for the lines without a chapter.
    /// </summary>
    public static readonly Guid WithoutChapterId = new("00000000-0000-0000-0000-0000000000d1");

    /// <summary>
    /// Chapter id standing for all lines.
    /// </summary>
    public static readonly Guid AllPostsId = new("00000000-0000-0000-0000-0000000000d2");
}
