/*
 * Carries an addition's id, name, number and version number as plain data, with no logic or change
 * tracking.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace Misazo.MeldeVan.Domain.Custom;

public class AdditionVersion
{
    public Guid AdditionId { get; set; }
    public string Name { get; set; }
    public int VersionNr { get; set; }
    public string Number { get; set; }
}
