/*
 * Trace view command whose ViewReadyAsync runs a delegate supplied by the caller. When none is
 * given, it falls back to the interface's default ViewReadyAsync, reached through a private
 * implementation that declares no members.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.GeminiConnected.Trace.Models;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.Trace
{
    public class TraceViewCommand : ITraceViewCommand
    {
        private readonly Func<Task> _viewReadyAsync;
        private readonly ITraceViewCommand _impl = new DefaultImplementation();

        public TraceViewCommand(Func<Task>? viewReadyAsync = null)
        {
            // The fallback delegate is bound once here to the private instance, so every
            // ViewReadyAsync call invokes the same target.
            _viewReadyAsync = viewReadyAsync ?? new Func<Task>(_impl.ViewReadyAsync);
        }

        public Task ViewReadyAsync() => _viewReadyAsync();
        
        private class DefaultImplementation
            : ITraceViewCommand;
    }
}
