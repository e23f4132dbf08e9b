using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// A row of the Document table; mapped fields report their changes through SetField.
/// </summary>
public class Document : ChangeTrackingEntity, IEntity
{
    private Guid _id;
    private DateTime _created;
    private DateTime _modified;
    private bool _isDeleted;
    private byte[] _rowVersion;
    private string _name;
    private string _fileName;
    private string _fileType;
    private byte[] _fileBody;
    private long _fileSize;
    private string _checksum;
    private string _url;
    private byte[] _file;
    private bool _isPrinted;
    private int _sequenceNr;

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

    public string Name
    {
        get => _name;
        set => SetField(ref _name, value);
    }

    public string FileName
    {
        get => _fileName;
        set => SetField(ref _fileName, value);
    }

    public string FileType
    {
        get => _fileType;
        set => SetField(ref _fileType, value);
    }

    public byte[] FileBody
    {
        get => _fileBody;
        set => SetField(ref _fileBody, value);
    }

    public long FileSize
    {
        get => _fileSize;
        set => SetField(ref _fileSize, value);
    }

    public string Checksum
    {
        get => _checksum;
        set => SetField(ref _checksum, value);
    }

    public string Url
    {
        get => _url;
        set => SetField(ref _url, value);
    }

    /// <summary>
    /// Upload content handed in by the caller; the stored content is FileBody.
    /// </summary>
    [NotMapped]
    public byte[] File
    {
        get => _file;
        set => SetField(ref _file, value);
    }

    /// <summary>
    /// IsPrinted and SequenceNr are values of the link row (e.g. OutgoingInvoiceDocument), copied
    /// onto the document when a list of attachments is read.
    /// </summary>
    [NotMapped]
    public bool IsPrinted
    {
        get => _isPrinted;
        set => SetField(ref _isPrinted, value);
    }

    [NotMapped]
    public int SequenceNr
    {
        get => _sequenceNr;
        set => SetField(ref _sequenceNr, value);
    }

    public List<MeasurementItemDocument> MeasurementItemDocument { get; set; } = [];
    public List<TenderDocument> TenderDocument { get; set; } = [];
    public List<SubcontractorDocument> SubcontractorDocument { get; set; } = [];
    public List<ProjectDocument> ProjectDocument { get; set; } = [];

    /// <summary>
    /// Sets Checksum (MD5, 32 hex digits as the column holds) and FileSize from FileBody.
    /// </summary>
    public void ComputeFileBodyChecksum()
    {
        Checksum = FileBody is null ? null : Convert.ToHexString(System.Security.Cryptography.MD5.HashData(FileBody));
        FileSize = FileBody?.LongLength ?? 0;
    }

    /// <summary>
    /// A caption built by the query that lists the document; not stored.
    /// </summary>
    [NotMapped] public string Info { get; set; }

    /// <summary>
    /// MD5 of the uploaded content (File, else FileBody) as 32 hex digits, the form the Checksum
    /// column holds; null without content.
    /// </summary>
    public string GetFileHash()
    {
        var content = File ?? FileBody;
        return content is null ? null : Convert.ToHexString(System.Security.Cryptography.MD5.HashData(content));
    }

    public List<AccompanyLetterDocument> AccompanyLetterDocument { get; set; } = [];
    public List<AdditionDocument> AdditionDocument { get; set; } = [];

    private string _keyMetadata;
    public string KeyMetadata
    {
        get => _keyMetadata;
        set => SetField(ref _keyMetadata, value);
    }

    private string _deletedBy;
    public string DeletedBy
    {
        get => _deletedBy;
        set => SetField(ref _deletedBy, value);
    }

    private DateTimeOffset? _deletedAt;
    public DateTimeOffset? DeletedAt
    {
        get => _deletedAt;
        set => SetField(ref _deletedAt, value);
    }
}
