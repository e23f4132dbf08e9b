using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Invoicing.Views.ImportSupplier;

/// <summary>
/// Forwards each command to the delegate the presenter passes; a delegate left out falls back to
/// the interface's default body.
/// </summary>
public class ImportSupplierViewCommand : IImportSupplierViewCommand
{
    private readonly IImportSupplierViewCommand _impl = new DefaultImplementation();

    private readonly Func<ICustomerList> _getCustomerList;

    public ImportSupplierViewCommand(
        Func<ICustomerList>? getCustomerList = null)
    {
        _getCustomerList = getCustomerList ?? _impl.GetCustomerList;
    }

    public ICustomerList GetCustomerList() => _getCustomerList();

    /// <summary>
    /// Declares no members, so every fallback lands on the interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IImportSupplierViewCommand;
}
