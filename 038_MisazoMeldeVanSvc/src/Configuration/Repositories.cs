/*
 * Storage contracts for service configuration. The web host and web app settings are single
 * records read with Single and written with Update. The Ditio, SmartDok and Visma job collections
 * are keyed by Guid, and endpoint settings are keyed by LiteDB ObjectId.
 * IEndpointSettingsRepository.All is the list that ApiDbContextFactoryResolver scans to match API
 * keys.
 */
using LiteDB;
using System;
using Misazo.MeldeVan.Svc.Configuration.Models;

namespace Misazo.MeldeVan.Svc.Configuration
{
    public interface IWebHostSettingsRepository
    {
        WebHostSettings Single();
        bool Update(WebHostSettings settings);
    }

    public interface IWebAppSettingsRepository
    {
        WebAppSettings Single();
        bool Update(WebAppSettings settings);
    }

    public interface IDitioCronJobRepository
    {
        DitioCronJob[] All();
        DitioCronJob FindById(Guid id);
        bool Delete(Guid id);
        bool Upsert(DitioCronJob job);
        int Count();
    }

    public interface ISmartDokCronJobRepository
    {
        SmartDokCronJob[] All();
        SmartDokCronJob FindById(Guid id);
        bool Delete(Guid id);
        bool Upsert(SmartDokCronJob job);
        int Count();
    }

    public interface IVismaCronJobRepository
    {
        VismaCronJob[] All();
        VismaCronJob FindById(Guid id);
        bool Delete(Guid id);
        bool Upsert(VismaCronJob job);
        int Count();
    }

    public interface IEndpointSettingsRepository
    {
        EndpointSettings[] All();
        EndpointSettings FindById(ObjectId id);
        bool Delete(ObjectId id);
        bool Upsert(EndpointSettings job);
        int Count();
    }
}
