/*
 * Carries a user id plus one boolean flag per kind of project data, describing which parts a
 * project copy should take along.
 */
namespace Misazo.MeldeVan.Domain.Custom;

public class CopyProjectOption
{
    public Guid UserId { get; set; }
    public bool Full { get; set; }
    public bool Notes { get; set; }
    public bool Calculations { get; set; }
    public bool Tenders { get; set; }
    public bool Users { get; set; }
    public bool MeasurementSettings { get; set; }
    public bool Measurements { get; set; }
    public bool Revisions { get; set; }
}
