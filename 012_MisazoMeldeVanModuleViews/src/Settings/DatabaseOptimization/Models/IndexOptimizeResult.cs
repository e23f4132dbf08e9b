/*
 * Holds an optimization run's outcome, index fragmentation statistics and error messages, both
 * starting as empty lists so callers can add without a null check.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Database.Models;

namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization.Models;
public class IndexOptimizeResult
{
    public IList<IndexStats> IndexesFragmentation { get; set; } =
        new List<IndexStats>();
    public IList<string> Errors { get; set; } = new List<string>();
}
