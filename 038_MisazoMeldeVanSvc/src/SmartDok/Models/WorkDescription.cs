/*
 * Data model for a work description entry; Price and InternalRate use decimal rather than double.
 */
namespace Misazo.MeldeVan.Svc.SmartDok.Models;

public class WorkDescription
{
    public int Id { get; set; }

    public string? Number { get; set; }

    public string? Name { get; set; }

    public bool IsActive { get; set; }

    public decimal Price { get; set; }

    public decimal InternalRate { get; set; }
}
