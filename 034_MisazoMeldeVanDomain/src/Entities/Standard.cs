/*
 * Represents a standard as a type text plus an optional numeric revision, and converts between
 * that pair and a "Type:Revision" string. Create parses the string form by splitting at the colon,
 * trimming the type and parsing the revision as an integer; Value composes the string back. The
 * classification flags compare Type against the static type constants. Members marked NotMapped
 * are computed or screen state rather than stored columns, and stored properties write through the
 * inherited SetField.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

public class Standard : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    /// <summary>
    /// Known Type values; the Is* flags below compare Type against them.
    /// </summary>
    public static readonly string Custom = "Custom";
    public static readonly string Ns34203 = "NS3420-3";
    public static readonly string Ns34204 = "NS3420-4";
    public static readonly string ProsessJ = "Prosess-J";
    public static readonly string ProsessV = "Prosess-V";
    public static readonly string Ama = "AMA";
    private string _name;
    private DateTime _modified;
    private string _type;
    private int? _revision;
    private DateTime _created;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private bool _installed;
    private byte _version;

    [NotMapped] public bool Selected { get; set; }

    public List<WorkCode> WorkCode { get; set; } = [];

    /// <summary>
    /// Joins with a space even when there is no revision: type "NS3420-4" with revision 2012 gives
    /// "NS3420-4 2012", and with no revision "NS3420-4 " keeps the trailing space.
    /// </summary>
    [NotMapped]
    public string FullName => $"{Type} {Revision}";

    [NotMapped] public int Count { get; set; }

    [NotMapped]
    public bool IsNs =>
        string.Equals(Type, Ns34204, StringComparison.OrdinalIgnoreCase) ||
        string.Equals(Type, Ns34203, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// A null Revision makes the lifted comparison false, so NS3420-4 counts only when it has a
    /// revision of 2011 or later.
    /// </summary>
    [NotMapped]
    public bool IsLateNs =>
        string.Equals(Type, Ns34204, StringComparison.OrdinalIgnoreCase) && Revision >= 2011;

    [NotMapped]
    public bool IsProcess =>
        string.Equals(Type, ProsessJ, StringComparison.OrdinalIgnoreCase) ||
        string.Equals(Type, ProsessV, StringComparison.OrdinalIgnoreCase);
    
    /// <summary>
    /// Unlike the other flags this comparison is case-sensitive, so a Type of "ama" does not match.
    /// </summary>
    [NotMapped]
    public bool IsAma => Type == Ama;

    [NotMapped] public string Value => ComposeStandard();

    [NotMapped]
    public bool IsCustom => string.Equals(Type, Custom, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// A blank Type gives null. Otherwise the result is the trimmed type, plus ":" and the revision
    /// when one is set: " AMA " with 2018 gives "AMA:2018", and with no revision gives "AMA".
    /// </summary>
    private string ComposeStandard()
    {
        return string.IsNullOrWhiteSpace(Type) ? null : Type.Trim() + (Revision.HasValue ? $":{Revision}" : null);
    }

    /// <summary>
    /// Splits at every colon but uses only the first two parts, so "NS3420-4:2012:x" gives type
    /// "NS3420-4" and revision "2012". Null input yields no parts and an empty Standard.
    /// </summary>
    public static Standard Create(string standard)
    {
        string type = null, revision = null;

        var words = standard?.Split(':') ?? [];
        if (words.Length != 0)
        {
            type = words[0];
            revision = words.Length > 1 ? words[1] : null;
        }

        return Create(type, revision);
    }

    public static Standard Create(string type, string revision)
    {
        // A blank type returns an empty Standard and the revision is dropped. A revision that is
        // not an integer, such as "rev" or null, leaves Revision null.
        if (!string.IsNullOrWhiteSpace(type))
        {
            Standard standard = new(){ Type = type.Trim(), 
                Revision = int.TryParse(revision, out var r) ? r : null
            };
            return standard;
        }
        return new();
    }
    
    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
    }

    public string Type
    {
        get => _type;
        set => SetField(ref _type, value);
    }

    public int? Revision
    {
        get => _revision;
        set => SetField(ref _revision, value);
    }

    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value);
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

    public bool Installed
    {
        get => _installed;
        set => SetField(ref _installed, value);
    }

    public byte Version
    {
        get => _version;
        set => SetField(ref _version, value);
    }
}
