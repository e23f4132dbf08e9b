/*
 * An empty SignalR hub that adds no methods to the base Hub.
 */
using Microsoft.AspNetCore.SignalR;

namespace Misazo.MeldeVan.Svc.Services;

public class HttpTraceHub : Hub
{
}
