/*
 * SignalR hub with no members beyond the Hub base class.
 */
using Microsoft.AspNetCore.SignalR;
using Rebus.Config;

namespace Misazo.MeldeVan.Svc.Messaging;

public class ServiceBusHub : Hub
{
}
