using System.Diagnostics;
using Autofac.Core.Resolving.Pipeline;

namespace Misazo.MeldeVan.Infrastructure.Logging;

/// <summary>
/// Autofac resolve middleware that traces which service is resolved and how long it took, so slow
/// or failing resolutions show up in the trace output.
/// </summary>
public class LoggingMiddleware : IResolveMiddleware
{
    public PipelinePhase Phase => PipelinePhase.RegistrationPipelineStart;

    public void Execute(ResolveRequestContext context, Action<ResolveRequestContext> next)
    {
        var stopwatch = Stopwatch.StartNew();
        try
        {
            next(context);
        }
        catch (Exception ex)
        {
            Trace.WriteLine($"Resolving {context.Service} failed after {stopwatch.ElapsedMilliseconds} ms: {ex.Message}", nameof(LoggingMiddleware));
            throw;
        }

        Trace.WriteLine($"Resolved {context.Service} in {stopwatch.ElapsedMilliseconds} ms", nameof(LoggingMiddleware));
    }
}
