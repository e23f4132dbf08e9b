/*
 * Declares a project-id request and its result: nullable address and contact-name strings, each
 * with a Check counterpart.
 */
using MediatR;

namespace Misazo.MeldeVan.Application.Customer.Query;

public class ProjectCustomerInfo
{
    public string? Address { get; set; }
    public string? CheckAddress { get; set; }
    public string? ContactPersonName { get; set; }
    public string? CheckContactPersonName { get; set; }
}

public record GetProjectCustomerInfo(Guid ProjectId) : IRequest<ProjectCustomerInfo>;
