/*
 * Holds the shell's command-line switches, which the CommandLine parser fills from short or long
 * names; the identifiers are nullable, so an omitted option stays null.
 */
using System;
using CommandLine;

namespace Misazo.MeldeVan.Shell;

public class CommandLineOptions
{
    [Option('t', "tenant", HelpText = "Provide TenantId")]
    public Guid? TenantId { get; set; }

    [Option('s', "server", HelpText = "Provide ServerId")]
    public Guid? ServerId { get; set; }

    /// <summary>
    /// A flag that takes no value: present means true, absent means false.
    /// </summary>
    [Option('r', "reset", HelpText = "Reset User Session")]
    public bool Reset { get; set; }

    [Option('l', "license", HelpText = "License Number")]
    public Guid? LicenseNr { get; set; }

    [Option('c', "connection-string", HelpText = "SQL Server Connection String")]
    public string ConnectionString { get; set; }
}
