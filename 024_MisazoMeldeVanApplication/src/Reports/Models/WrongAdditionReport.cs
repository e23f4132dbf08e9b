/*
 * Report input: a company and a project, with the WrongAddition entries to print.
 */
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models;

public class WrongAdditionReport
{
    public Company Company { get; set; }
    public Project Project { get; set; }

    public List<WrongAddition> WrongAdditions { get; set; }
}
