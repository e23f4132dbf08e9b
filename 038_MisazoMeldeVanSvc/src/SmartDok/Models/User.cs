/*
 * Data model for a user record: identity, contact details, employment data, two next-of-kin
 * contacts and status flags. UserMetadata is the short id-and-name form used in
 * Machine.ResponsibleUsers.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Svc.SmartDok.Models;

public class User
{
    public Guid Id { get; set; }

    public string? UserName { get; set; }

    public string? Name { get; set; }

    public string? Email { get; set; }

    public string? PhonePrefix { get; set; }

    public string? PhoneNumber { get; set; }

    /// <summary>
    /// Kept as a string, so no date parsing or validation happens here.
    /// </summary>
    public string? BirthDate { get; set; }

    public string? Role { get; set; }

    public Guid AccessLevelId { get; set; }

    public bool IsEnded { get; set; }

    public int CompanyId { get; set; }

    public int DepartmentId { get; set; }

    public string? EmployeeNo { get; set; }

    /// <summary>
    /// Stored separately from EmployeeNo; nothing here links the two.
    /// </summary>
    public string? ExternalEmployeeNo { get; set; }

    public int GroupId { get; set; }

    public string? GroupName { get; set; }

    public string? LanguageCode { get; set; }

    public string? NextOfKinName { get; set; }

    public string? NextOfKinPhonePrivate { get; set; }

    public string? NextOfKinPhoneWork { get; set; }

    public string? NextOfKinRelation { get; set; }

    public string? NextOfKin2Name { get; set; }

    public string? NextOfKin2PhonePrivate { get; set; }

    public string? NextOfKin2PhoneWork { get; set; }

    public string? NextOfKin2Relation { get; set; }

    public string? ResourceType { get; set; }

    public string? DepartmentName { get; set; }

    public string? Expertise { get; set; }

    public bool IsLockedOut { get; set; }

    public bool IsDeleted { get; set; }

    public bool IsContactPerson { get; set; }

    public double? EmployeeCost { get; set; }

    /// <summary>
    /// Not nullable, so a record with no value holds DateTime.MinValue, and the same applies to
    /// CreatedDate.
    /// </summary>
    public DateTime LastActivityTime { get; set; }

    public DateTime CreatedDate { get; set; }
}

public class UserMetadata
{
    public Guid Id { get; set; }

    public string? Name { get; set; }
}
