using System;

namespace Misazo.MeldeVan.Infrastructure.Lic;

/// <summary>
/// The customer's licence number and the address of the licence service that checks it. What a
/// validation learns (the number of work-code licences) is kept here until Reset.
/// </summary>
public class License
{
    public Guid Number { get; set; }

    public string Service { get; set; }

    /// <summary>
    /// How many users the licence lets use the standard work codes; set by a successful validation.
    /// </summary>
    public int StandardLicenses { get; set; }

    /// <summary>
    /// Forgets what the last validation set.
    /// </summary>
    public void Reset()
    {
        StandardLicenses = 0;
    }
}
