/*
 * Merges the cron jobs held by the three per-group repositories into one array, so callers see
 * SmartDok, Ditio and Visma jobs together as their shared CronJob base type.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Interfaces;

namespace Misazo.MeldeVan.Svc.Configuration;

/// <summary>
/// Shared repository for all cron jobs.
/// </summary>
public class CronJobRepository : ICronJobRepository {
    private readonly ISmartDokCronJobRepository _smartDokCronJobRepository;
    private readonly IDitioCronJobRepository _ditioCronJobRepository;
    private readonly IVismaCronJobRepository _vismaCronJobRepository;

    public CronJobRepository(ISmartDokCronJobRepository smartDokCronJobRepository, IDitioCronJobRepository ditioCronJobRepository, IVismaCronJobRepository vismaCronJobRepository) {
        _smartDokCronJobRepository = smartDokCronJobRepository;
        _ditioCronJobRepository = ditioCronJobRepository;
        _vismaCronJobRepository = vismaCronJobRepository;
    }
    
    /// <summary>
    /// Reads all three collections on every call, with no caching. The result lists SmartDok jobs
    /// first, then Ditio, then Visma, and is empty when all three collections are empty.
    /// </summary>
    public CronJob[] GetCronJobs() {
        var jobs = new List<CronJob>();
        jobs.AddRange(_smartDokCronJobRepository.All());
        jobs.AddRange(_ditioCronJobRepository.All());
        jobs.AddRange(_vismaCronJobRepository.All());
        return jobs.ToArray();
    }
}
