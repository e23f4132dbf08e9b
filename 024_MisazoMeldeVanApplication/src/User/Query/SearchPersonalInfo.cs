/*
 * Request for a person search by keyword, with four role-name strings, answered with a Person
 * list.
 */
using MediatR;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.User.Query
{
    public record SearchPersonalInfo(string SearchKeyword, string RoleEmployee, string RoleCompany,
        string RoleContactPerson, string RoleUser) : IRequest<List<Person>>;
}
