/*
 * Pairs a connected-service contract with the project-level sync record by fixing the type
 * arguments of SyncModel; all change tracking and anchor handling live in the base class.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Connected.Projects.Models;
using Misazo.MeldeVan.Json;
using Contract = Misazo.MeldeVan.Connected.Projects.Models.Contract;

namespace Misazo.MeldeVan.Infrastructure.Connected.Models;

public class ContractSyncModel : SyncModel<Contract, ProjectSyncInfo>
{
    public ContractSyncModel(Contract model, ProjectSyncInfo syncInfo, IJsonSerializer jsonSerializer)
        : base(model, syncInfo, jsonSerializer)
    {
    }
}
