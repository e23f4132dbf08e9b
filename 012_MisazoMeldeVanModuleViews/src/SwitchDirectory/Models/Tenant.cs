/*
 * Holds one tenant row for the directory grid; the presenter fills HtmlDescription, while
 * Description is computed.
 */
using System;

namespace Misazo.MeldeVan.Module.Views.SwitchDirectory.Models;

public class Tenant
{
    public Guid Id { get; set; }

    public string Name { get; set; }

    public string Domain { get; set; }

    public string Description => $"{Name}{Environment.NewLine}{Domain}{Environment.NewLine}{Id}";


    public string HtmlDescription { get; set; }
}
