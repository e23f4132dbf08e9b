/*
 * Wires the supplier-import view to a command whose GetCustomerList returns the injected customer
 * list, where the interface's own default would return a new empty list.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Invoicing.Views.ImportSupplier
{
    public class ImportSupplierPresenter : Presenter<IImportSupplierView>
    {
        public ImportSupplierPresenter(IImportSupplierView view, ICustomerList customerList) : base(view)
        {
            // The lambda captures customerList, so every call returns that same instance.
            View.WithCommand(new ImportSupplierViewCommand(() => customerList));
        }
    }

    [DelegatingContractImplementation]
    public interface IImportSupplierViewCommand : ICommand
    {
        public ICustomerList GetCustomerList()
        {
            return new EmptyCustomerList();
        }
    }
}
