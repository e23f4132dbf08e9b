namespace Misazo.MeldeVan.Module.Models;

using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

/// <summary>
/// Allows for building interchangeable templates for budgeting in MeldeVan.
/// <br/>
/// <c>Identities</c> defines which Timeseries should be taken into account.
/// <br />
/// <c>Mapping</c> defines the old identity to new identity mapping.
///
/// </summary>
public class BudgetTemplate {

    /// <summary>
    /// Containing identities of TS that will be considered in the process
    /// of batch price replacement
    /// </summary>
    public List<String> Identities { get; init; } = [];

    /// <summary>
    /// Mapping from old identity to the new identity
    /// </summary>
    public Dictionary<String, String> Mapping { get; init; } = [];

    /// <summary>
    /// Determines whether the Identities values contain anything.
    /// Keeps empty collections out of the yaml output
    /// </summary>
    public Boolean ShouldSerializeIdentities() {
        // The null check is needed because init lets a caller or deserializer set Identities to
        // null despite the empty default. An omitted list loads back as that empty default, so
        // leaving it out loses nothing.
        return (Identities != null) && (Identities.Count != 0);
    }

    /// <summary>
    /// Determines whether the Mapping contains any values.
    /// <br/>
    /// Keeps empty collections out of the yaml output
    /// </summary>
    public Boolean ShouldSerializeMapping() {
        // Same rule as Identities. Null and empty both return false, so a mapping is written only
        // when it has at least one old-to-new pair.
        return (Mapping != null) && (Mapping.Count != 0);
    }

}
