/*
 * Read-only view of one imported revision of a project or addition: its revision number, the
 * counts of total, repeated, expired, new and changed posts, and metadata about the source XML
 * project, program and standard version.
 */
using System;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Interfaces
{
    public interface IReadonlyRevision
    {
        Guid Id { get; }
        string XmlProjectName { get; }
        int RevisionNr { get; }
        int TotalPosts { get; }
        int RepeatedPosts { get; }
        int ExpiredPosts { get; }
        int NewPosts { get; }
        int ChangedPosts { get; }
        string XmlProjectId { get; }
        DateTime Modified { get; }
        DateTime Created { get; }
        Guid ProjectId { get; }
        Guid? AdditionId { get; }
        string XmlProgramVersion { get; }
        string XmlProgramName { get; }
        Ns3420Version XmlStandardVersion { get; }
        string SenderName { get; }
        string CompanyName { get; }
        ProjectType XmlProjectType { get; }
    }
}
