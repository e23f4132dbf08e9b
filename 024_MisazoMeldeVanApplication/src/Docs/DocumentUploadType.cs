namespace Misazo.MeldeVan.Application.Docs;

/// <summary>
/// What a saved document is to its owner; it picks the link table the document is linked in.
/// </summary>
public enum DocumentUploadType
{
    ProjectSummary,
    SmallProjectSummary,
    SubcontractorSummary,
    TenderOrder,
    TenderInquiry,
}
