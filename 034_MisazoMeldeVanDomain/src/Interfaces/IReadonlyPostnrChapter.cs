/*
 * Read-only view of a postnr chapter: identity, code and name, project and optional addition link,
 * ordering and position fields (SequenceNr, Path, Level) and audit timestamps.
 */
using System;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Interfaces
{
    public interface IReadonlyPostnrChapter
    {
        Guid Id { get; }
        string Code { get; }
        string Name { get; }
        DateTime Modified { get; }
        string XmlProjectId { get; }
        Guid ProjectId { get; }
        Guid? AdditionId { get; }
        DateTime Created { get; }
        int SequenceNr { get; }
        string Path { get; }
        int? AddedRevNr { get; }
        PostnrType PostnrType { get; }
        bool IsPredefined { get; }
        int Level { get; }
    }
}
