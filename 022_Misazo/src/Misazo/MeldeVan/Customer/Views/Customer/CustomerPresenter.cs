/*
 * Gives the customer view one command object made of delegates, so the view fetches data and
 * checks rights only when it calls them. Resource groups and the user-defined customer schema come
 * from mediator queries. Write access comes from the cached permission of the current user. Custom
 * reports come from the report service for the customer module. Printing, the message prefix and
 * the customer list are passed straight through from the injected services.
 */
using MediatR;

using Microsoft.OpenApi;

using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Reports;

namespace Misazo.MeldeVan.Customer.Views.Customer
{
    public class CustomerPresenter : Presenter<ICustomerView>
    {
        private readonly IUser _user;
        private readonly ICustomReportService _customReport;
        private readonly IMediator _mediator;

        public CustomerPresenter(
            ICustomerView view,
            IUser user,
            IPrint print,
            ICustomReportService customReport,
            IMediator mediator,
            ICustomerList customerList)
            : base(view)
        {
            _user = user;
            _customReport = customReport;
            _mediator = mediator;

            // The fields are assigned first so that any delegate the view calls, even during
            // WithCommand, finds them set.
            View.WithCommand(new CustomerViewCommand(
                GetResourceGroupsAsync,
                print.CustomersAsync,
                HasWriteAccessAsync,
                GetCustomReportsAsync,
                user.GetMessagePrefix,
                GetUserDefinedSchemaAsync,
                () => customerList));
        }

        private Task<List<Domain.Entities.ResourceGroup>> GetResourceGroupsAsync()
        {
            var request = new GetResourceGroups();
            return _mediator.Send(request);
        }

        private async Task<bool> HasWriteAccessAsync()
        {
            var permission = await _mediator.Send(new GetCachedUserPermission(_user.Id));
            // Write access here depends only on the contacts right; any other rights the user holds
            // do not grant it.
            return permission.HasWriteRight(Right.ContactsContacts);
        }

        private Task<List<ICustomReportSource>> GetCustomReportsAsync()
        {
            return _customReport.GetReportsAsync(AppModule.Customer);
        }

        private Task<IOpenApiSchema> GetUserDefinedSchemaAsync()
        {
            var request = new GetCachedUserDefinedSchema(UserDefinedFieldType.Customer);
            return _mediator.Send(request);
        }
    }
}
