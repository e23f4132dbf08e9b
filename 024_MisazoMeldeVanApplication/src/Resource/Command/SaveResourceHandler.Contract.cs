using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Mapster;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Command;

public record SaveResource(Domain.Entities.Resource Resource, Domain.Custom.ResourceTree ResourceTree, Guid? ProjectId, Guid? BankId) : IRequest<bool>;
