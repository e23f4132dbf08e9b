/*
 * Client-side WCF endpoint behavior that logs each outgoing request and incoming reply message at
 * trace level; the only hook that acts is ApplyClientBehavior, which registers a single shared
 * inspector.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Microsoft.Extensions.Logging;
using Message = System.ServiceModel.Channels.Message;

namespace Misazo.MeldeVan.Infrastructure.Services;

/// <summary>
/// Add this behavior to the WCF client
/// Usage: client.Endpoint.EndpointBehaviors.Add(new ServiceTracingBehavior(this._logger))
/// </summary>
public class ServiceTracingBehavior : IEndpointBehavior
{
    /// <summary>
    /// Created once per behavior, so every client runtime this behavior is applied to gets the same
    /// inspector and logger.
    /// </summary>
    private readonly MessageInspector _messageInspector;

    public ServiceTracingBehavior(ILogger logger)
    {
        _messageInspector = new MessageInspector(logger);
    }

    public void Validate(ServiceEndpoint endpoint)
    {
    }

    public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
    {
    }

    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
    {
    }

    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
        clientRuntime.ClientMessageInspectors.Add(_messageInspector);
    }

    private class MessageInspector : IClientMessageInspector
    {
        private readonly ILogger _logger;

        public MessageInspector(ILogger logger)
        {
            _logger = logger;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            _logger.LogTrace($"{request}");
            // The returned request becomes the correlation state handed to AfterReceiveReply,
            // which does not use it.
            return request;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            _logger.LogTrace($"{reply}");
        }
    }
}
