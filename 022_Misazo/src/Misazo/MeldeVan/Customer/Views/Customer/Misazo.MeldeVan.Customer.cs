/*
 * Lets a customer view's command be put together from optional delegates, with a safe fallback for
 * each operation. The interface gives every member a default body that returns an empty or
 * negative result. The class stores one delegate per member, taken from its constructor arguments.
 * Any argument left null falls back to a private nested implementation that keeps all of those
 * interface defaults.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Customer.Views.Customer
{
    using Misazo.MeldeVan.Domain.Entities;
    using Misazo.MeldeVan.Generator;
    using Microsoft.OpenApi;

    [DelegatingContractImplementation]
    public interface ICustomerViewCommand : CompositeUI.Presentation.ICommand
    {
        /// <summary>
        /// Each default builds a new object on every call, so a caller can change a returned list
        /// or schema without affecting later calls.
        /// </summary>
        Task<List<ResourceGroup>> GetResourceGroupsAsync() => Task.FromResult(new List<ResourceGroup>());
        Task PrintAsync() => Task.CompletedTask;
        /// <summary>
        /// A command with no delegate for this reports no write access, because the default is
        /// false.
        /// </summary>
        Task<bool> HasWriteAccessAsync() => Task.FromResult(false);
        Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());
        string GetMessagePrefix() => string.Empty;
        Task<IOpenApiSchema> GetUserDefinedSchemaAsync() => Task.FromResult<IOpenApiSchema>(new OpenApiSchema());
        ICustomerList GetCustomerList() => new EmptyCustomerList();
    }

    public class CustomerViewCommand : ICustomerViewCommand, CompositeUI.Presentation.ICommand
    {
        private readonly Func<Task<List<ResourceGroup>>> _getResourceGroupsAsync;
        private readonly Func<Task> _printAsync;
        private readonly Func<Task<bool>> _hasWriteAccessAsync;
        private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;
        private readonly Func<string> _getMessagePrefix;
        private readonly Func<Task<IOpenApiSchema>> _getUserDefinedSchemaAsync;
        private readonly Func<ICustomerList> _getCustomerList;
        /// <summary>
        /// Field initializers run before the constructor body, so this is already set when the
        /// constructor's fallbacks read it. The nested type overrides nothing, so calls through it
        /// reach the interface defaults.
        /// </summary>
        private readonly ICustomerViewCommand _impl = new DefaultImplementation();

        public CustomerViewCommand(
            Func<Task<List<ResourceGroup>>> getResourceGroupsAsync = null,
            Func<Task> printAsync = null,
            Func<Task<bool>> hasWriteAccessAsync = null,
            Func<Task<List<ICustomReportSource>>> getCustomReportsAsync = null,
            Func<string> getMessagePrefix = null,
            Func<Task<IOpenApiSchema>> getUserDefinedSchemaAsync = null,
            Func<ICustomerList> getCustomerList = null)
        {
            // A null argument binds the matching method of _impl instead. For example, passing
            // only hasWriteAccessAsync: () => Task.FromResult(true) makes HasWriteAccessAsync
            // return true, while GetMessagePrefix still returns an empty string.
            _getResourceGroupsAsync = getResourceGroupsAsync ?? _impl.GetResourceGroupsAsync;
            _printAsync = printAsync ?? _impl.PrintAsync;
            _hasWriteAccessAsync = hasWriteAccessAsync ?? _impl.HasWriteAccessAsync;
            _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
            _getMessagePrefix = getMessagePrefix ?? _impl.GetMessagePrefix;
            _getUserDefinedSchemaAsync = getUserDefinedSchemaAsync ?? _impl.GetUserDefinedSchemaAsync;
            _getCustomerList = getCustomerList ?? _impl.GetCustomerList;
        }

        /// <summary>
        /// Each member calls its stored delegate on every call and caches nothing, so the supplied
        /// function runs once per call.
        /// </summary>
        public Task<List<ResourceGroup>> GetResourceGroupsAsync() => _getResourceGroupsAsync();

        public Task PrintAsync() => _printAsync();

        public Task<bool> HasWriteAccessAsync() => _hasWriteAccessAsync();

        public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();

        public string GetMessagePrefix() => _getMessagePrefix();

        public Task<IOpenApiSchema> GetUserDefinedSchemaAsync() => _getUserDefinedSchemaAsync();

        public ICustomerList GetCustomerList() => _getCustomerList();

        /// <summary>
        /// Default implementation.
        /// </summary>
        private class DefaultImplementation : ICustomerViewCommand
        {
        }
    }
}
