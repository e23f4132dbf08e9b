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
    private bool _hash;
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

    public bool Hash
    {
        get => _hash;
        set => SetField(ref _hash, value);
    }

    public byte[] File
    {
        get => _file;
        set => SetField(ref _file, value);
    }

    public bool IsPrinted
    {
        get => _isPrinted;
        set => SetField(ref _isPrinted, value);
    }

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
    /// Sets Checksum and FileSize from FileBody.
    /// </summary>
    public void ComputeFileBodyChecksum()
    {
        Checksum = FileBody is null ? null : Convert.ToHexString(System.Security.Cryptography.SHA256.HashData(FileBody));
        FileSize = FileBody?.LongLength ?? 0;
    }
}
