/*
 * Multi-session bus keyed by Guid database identities, exposed through ISqlServerMultiSessionBus.
 */
using System;
using System.Collections.Concurrent;
using Rebus.Config;

namespace Misazo.MeldeVan.Svc.Messaging;

public class SqlServerMultiSessionBus : MultiSessionBus<Guid>, ISqlServerMultiSessionBus
{
    public SqlServerMultiSessionBus() : base()
    {
    }
}
