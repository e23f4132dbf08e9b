/*
 * Declares the query message that asks for one worker's additional fee codes.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

                                      
public record GetWorkerAdditionalFeeCodes(Guid WorkerId): IRequest<List<WorkerAdditionalFeeCode>>;                                
