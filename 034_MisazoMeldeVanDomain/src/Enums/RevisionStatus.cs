namespace Misazo.MeldeVan.Domain.Enums;

/// <summary>
/// Where a revision stands in its import. A new revision is Created, so the default value is the
/// open state.
/// </summary>
public enum RevisionStatus : byte
{
    Created = 0,
    Completed = 1
}
