/*
 * Connects a customer-creation view to a shared customer list. The view gets a command whose
 * create step adds a blank customer through the list's binding list and whose save step hands the
 * customer to the list's AddAsync. When the form closes, the customer is taken back out of the
 * binding list.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.CreateCustomer;

public class CreateCustomerPresenter : Presenter<ICreateCustomerView>
{
    private readonly ICustomerList _customerList;

    public CreateCustomerPresenter(ICreateCustomerView view, ICustomerList customerList) :
        base(view)
    {
        _customerList = customerList;

        View.WithCommand(new CreateCustomerViewCommand(CreateCustomerInstanceAsync, SaveCustomerAsync));
        View.FormClosing += (_, _) =>
        {
            // The removal only runs when IsAdded returns true for the view's current customer.
            if (View.Customer.IsAdded())
                customerList.BindingList.Remove(View.Customer);
        };
    }
    
    /// <summary>
    /// AddNew runs synchronously, so the result is wrapped in a completed task to match the
    /// command's asynchronous signature.
    /// </summary>
    private Task<Customer> CreateCustomerInstanceAsync() => 
        Task.FromResult(_customerList.BindingList.AddNew());

    private Task SaveCustomerAsync(Customer customer) => _customerList.AddAsync(customer);
}
