using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Services;

namespace Misazo.MeldeVan.Module.Views.SqlProfiler;

/// <summary>
/// Interface for a view. 
/// </summary>
public interface ISqlProfilerView : IView
{
    /// <summary>
    /// The profiler has no command interface and only displays statistics pushed to it.
    /// </summary>
    void SetStatistics(SqlCommandStatistics statistics);
}
