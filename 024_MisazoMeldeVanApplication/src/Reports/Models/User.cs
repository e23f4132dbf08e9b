/*
 * Two display strings for reports: a full name and contact info.
 */
namespace Misazo.MeldeVan.Application.Reports.Models;

public class User
{
    public string FullName { get; set; }
    public string ContactInfo { get; set; }
}
