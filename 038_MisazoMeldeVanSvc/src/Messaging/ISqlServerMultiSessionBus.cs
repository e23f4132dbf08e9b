using System;

namespace Misazo.MeldeVan.Svc.Messaging;

/// <summary>
/// One bus per SQL Server database, keyed by the database's identity.
/// </summary>
public interface ISqlServerMultiSessionBus : IMultiSessionBus<Guid>
{
}
