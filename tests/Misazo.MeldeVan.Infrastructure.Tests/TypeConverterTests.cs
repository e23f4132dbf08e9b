using Misazo.MeldeVan.Infrastructure.Connected;
using Xunit;
using ConnectedRole = Misazo.MeldeVan.Connected.Projects.Models.Enums.TenantRoleInProject;
using DomainRole = Misazo.MeldeVan.Domain.Enums.TenantRoleInProject;

namespace Misazo.MeldeVan.Infrastructure.Tests;

public class TypeConverterTests
{
    [Theory]
    [InlineData(ConnectedRole.ContractingEntity, DomainRole.ContractingEntity)]
    [InlineData(ConnectedRole.Contractor, DomainRole.Contractor)]
    [InlineData(ConnectedRole.None, DomainRole.None)]
    public void TenantRole_ConvertsBothWays(ConnectedRole connected, DomainRole domain)
    {
        Assert.Equal(domain, TypeConverter.ConvertTenantRole(connected));
        Assert.Equal(connected, domain.ConvertTenantRoleInProject());
    }
}
