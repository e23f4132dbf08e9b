/*
 * Data holder with a numeric code and optional error and message texts.
 */
namespace Misazo.MeldeVan.Svc.SmartDok.Models;

public class BadRequestError
{
    public int Code { get; set; }

    public string? Error { get; set; }

    public string? Message { get; set; }
}
