/*
 * Entity for a letter tied to a project, holding two text fields, an optional project id,
 * soft-delete flag, timestamps and a row version. Each stored property writes through SetField
 * inherited from ChangeTrackingEntity. HasExternalNotes and the two navigations are plain
 * auto-properties.
 */
using System.Collections.Generic;
using System;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;
using System.ComponentModel.DataAnnotations.Schema;

namespace Misazo.MeldeVan.Domain.Entities;
/// <summary>
/// Følgebrev
/// </summary>
#nullable disable
public class AccompanyLetter : ChangeTrackingEntity, IReadonlyAccompanyLetter, IEntity
{
    /// <summary>
    /// Marked [NotMapped], so it is never read from or written to the database. It holds only what
    /// code sets on this instance and starts false.
    /// </summary>
    [NotMapped]
    public bool HasExternalNotes { get; set; }

    /// <summary>
    /// Starts the document link list empty, so a new letter can take links without a null check.
    /// </summary>
    public AccompanyLetter()
    {
        AccompanyLetterDocument = new List<AccompanyLetterDocument>();
    }

    private Guid _id;
    public Guid Id
    {
        get => _id;
        set => SetField(ref _id, value);
    }

    private string _letter1;
    public string Letter1
    {
        get => _letter1;
        set => SetField(ref _letter1, value);
    }

    private string _letter2;
    public string Letter2
    {
        get => _letter2;
        set => SetField(ref _letter2, value);
    }

    /// <summary>
    /// Nullable, so a letter may exist without a project.
    /// </summary>
    private Guid? _projectId;
    public Guid? ProjectId
    {
        get => _projectId;
        set => SetField(ref _projectId, value);
    }

    private DateTime _modified;
    public DateTime Modified
    {
        get => _modified;
        set => SetField(ref _modified, value);
    }

    private DateTime _created;
    public DateTime Created
    {
        get => _created;
        set => SetField(ref _created, value);
    }

    private bool _isDeleted;
    public bool IsDeleted
    {
        get => _isDeleted;
        set => SetField(ref _isDeleted, value);
    }

    private byte[] _rowVersion;
    public byte[] RowVersion
    {
        get => _rowVersion;
        set => SetField(ref _rowVersion, value);
    }

    public Project Project { get; set; }
    public List<AccompanyLetterDocument> AccompanyLetterDocument { get; set; }
}
