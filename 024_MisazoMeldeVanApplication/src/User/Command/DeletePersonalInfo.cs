/*
 * MediatR request that carries a single Person and returns no response value.
 */
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.User.Command
{
    public record DeletePersonalInfo(Person PersonalInfo) : IRequest { }
}
