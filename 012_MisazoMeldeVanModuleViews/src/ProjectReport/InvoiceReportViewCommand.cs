/*
 * Adapts optional delegates into the invoice report view's command. Each member calls the delegate
 * given to the constructor, or, when that delegate is null, the interface's default body reached
 * through an empty nested implementation.
 */
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Module.Views.ProjectReport;

using System;
using CompositeUI.Presentation;
using Generator;

public class InvoiceReportViewCommand
    : IInvoiceReportViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Task> _filterChangedAsync;

    /// <summary>
    /// The field initializer runs before the constructor body, so _impl already exists when the
    /// fallbacks bind to it.
    /// </summary>
    private readonly IInvoiceReportViewCommand _impl = new DefaultImplementation();

    public InvoiceReportViewCommand(Func<Task> viewReadyAsync = null, Func<Task> filterChangedAsync = null)
    {
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _filterChangedAsync = filterChangedAsync ?? _impl.FilterChangedAsync;
    }

    public Task ViewReadyAsync()
    {
        return _viewReadyAsync();
    }

    public Task FilterChangedAsync()
    {
        return _filterChangedAsync();
    }

    private class DefaultImplementation : IInvoiceReportViewCommand
    {
    }
}
