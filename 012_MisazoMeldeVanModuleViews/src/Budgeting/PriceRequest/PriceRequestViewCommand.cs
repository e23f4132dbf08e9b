/*
 * Adapts a delegate to IPriceRequestViewCommand: ViewReadyAsync calls the delegate given to the
 * constructor, or the interface's default body through a private class that adds nothing.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Budgeting.PriceRequest
{
    public class PriceRequestViewCommand : IPriceRequestViewCommand
    {
        private readonly IPriceRequestViewCommand _impl = new DefaultImplementation();
        private readonly Func<Task> _viewReadyAsync;

        public PriceRequestViewCommand(Func<Task> viewReadyAsync = null)
        {
            // With no delegate given, the call falls back to the default, which completes at once.
            _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        }

        public Task ViewReadyAsync() => _viewReadyAsync.Invoke();

        private class DefaultImplementation : IPriceRequestViewCommand
        {
            public DefaultImplementation() { }
        }
    }
}
