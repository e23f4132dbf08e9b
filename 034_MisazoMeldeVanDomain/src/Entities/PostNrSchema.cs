using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the PostNrSchema table; mapped fields report their changes through SetField.
/// The NotMapped members are working state that is never stored.
/// </summary>
public class PostNrSchema : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private Guid _projectId;
    private Guid? _additionId;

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

    public Guid? AdditionId
    {
        get => _additionId;
        set => SetField(ref _additionId, value);
    }


    /// <summary>
    /// All levels of the schema in level order, read from and written to SchemaJson.
    /// </summary>
    [NotMapped] public List<PostNrLevel> Levels { get; set; } = [];

    /// <summary>
    /// The chapter levels (all levels but the sequence number levels), in level order.
    /// </summary>
    private List<PostNrLevel> ChapterLevels => Levels.Where(p => !IsSequenceNrLevel(p.PostnrType)).ToList();

    /// <summary>
    /// The active chapter levels; level n of a chapter tree is ActiveLevels[n - 1].
    /// </summary>
    [NotMapped] public PostNrLevel[] ActiveLevels => ChapterLevels.Where(p => p.IsActive).ToArray();

    /// <summary>
    /// The two sequence number levels (the level types IsSequenceNrType names, in order).
    /// </summary>
    [NotMapped] public PostNrLevel SequenceNr1 => GetOrAddLevel(PostnrType.SequenceNr1);

    [NotMapped] public PostNrLevel SequenceNr2 => GetOrAddLevel(PostnrType.SequenceNr2);

    /// <summary>
    /// Separator written between chapter codes.
    /// </summary>
    [NotMapped] public string ChapterSeparator { get; set; } = ".";

    /// <summary>
    /// The type of the chapter levels the schema adds itself (those of a project made in the
    /// program); chapters added at such a level take it, and the NS 3459 exports write it.
    /// </summary>
    public const PostnrType ChapterLevelType = PostnrType.Level;

    private static bool IsSequenceNrLevel(PostnrType type) => type.IsSequenceNrType();

    private PostNrLevel GetOrAddLevel(PostnrType type)
    {
        var level = Levels.FirstOrDefault(p => p.PostnrType == type);
        if (level is null)
        {
            level = new PostNrLevel(type) { IsActive = true };
            Levels.Add(level);
        }

        return level;
    }

    /// <summary>
    /// The chapter level with the 1-based number given, or null when the schema has no such level.
    /// </summary>
    public PostNrLevel GetChapterLevel(int level)
    {
        var levels = ChapterLevels;
        return level >= 1 && level <= levels.Count ? levels[level - 1] : null;
    }

    /// <summary>
    /// Puts the level at its place: a sequence number level replaces the one of its type, a
    /// chapter level the chapter level with that number. Missing chapter levels up to that number
    /// are added when addMissing is true.
    /// </summary>
    public void ApplyLevel(int levelNr, PostNrLevel level, bool addMissing = true)
    {
        if (IsSequenceNrLevel(level.PostnrType))
        {
            var index = Levels.FindIndex(p => p.PostnrType == level.PostnrType);
            if (index < 0)
                Levels.Add(level);
            else
                Levels[index] = level;
            return;
        }

        var chapters = ChapterLevels;
        if (levelNr <= chapters.Count)
        {
            Levels[Levels.IndexOf(chapters[levelNr - 1])] = level;
            return;
        }

        if (!addMissing)
            return;

        for (var i = chapters.Count + 1; i < levelNr; i++)
            Levels.Add(new PostNrLevel(ChapterLevelType) { IsActive = true });
        Levels.Add(level);
    }

    /// <summary>
    /// Makes the first levelCount chapter levels active and the rest inactive, adding levels where
    /// the schema has too few. Returns true when anything changed.
    /// </summary>
    public bool SyncChapterLevels(int levelCount)
    {
        var modified = false;
        var chapters = ChapterLevels;
        for (var i = chapters.Count; i < levelCount; i++)
        {
            var level = new PostNrLevel(ChapterLevelType) { IsActive = true };
            Levels.Add(level);
            chapters.Add(level);
            modified = true;
        }

        for (var i = 0; i < chapters.Count; i++)
        {
            var active = i < levelCount;
            if (chapters[i].IsActive != active)
            {
                chapters[i].IsActive = active;
                modified = true;
            }
        }

        return modified;
    }

    /// <summary>
    /// Reads Levels from SchemaJson; an empty SchemaJson gives no levels.
    /// </summary>
    public void LoadFromJson()
    {
        Levels = string.IsNullOrEmpty(SchemaJson)
            ? []
            : Newtonsoft.Json.JsonConvert.DeserializeObject<List<PostNrLevel>>(SchemaJson) ?? [];
    }

    /// <summary>
    /// Writes Levels into SchemaJson (marking the schema modified when the text changes).
    /// </summary>
    public void SaveToJson()
    {
        SchemaJson = Newtonsoft.Json.JsonConvert.SerializeObject(Levels);
    }

    private string _schemaJson;

    public string SchemaJson
    {
        get => _schemaJson;
        set => SetField(ref _schemaJson, value);
    }
}
