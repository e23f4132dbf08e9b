/*
 * Pins two contracts of the connected-projects integration. The tenant role maps one to one
 * between the connected and domain enums in both directions. The shared JSON options write three
 * connected enums as member names rather than numbers.
 */
using System.Text.Json;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;
using Misazo.MeldeVan.Infrastructure.Connected;
using Misazo.MeldeVan.Json;
using Xunit;
using ConnectedRole = Misazo.MeldeVan.Connected.Projects.Models.Enums.TenantRoleInProject;
using DomainRole = Misazo.MeldeVan.Domain.Enums.TenantRoleInProject;

namespace Misazo.MeldeVan.Infrastructure.Tests;

public class TypeConverterTests
{
    /// <summary>
    /// Each row is one matching pair of members, and both conversion directions are checked so the
    /// mapping stays symmetric for every listed role.
    /// </summary>
    [Theory]
    [InlineData(ConnectedRole.ContractingEntity, DomainRole.ContractingEntity)]
    [InlineData(ConnectedRole.Contractor, DomainRole.Contractor)]
    [InlineData(ConnectedRole.None, DomainRole.None)]
    public void TenantRole_ConvertsBothWays(ConnectedRole connected, DomainRole domain)
    {
        Assert.Equal(domain, TypeConverter.ConvertTenantRole(connected));
        Assert.Equal(connected, domain.ConvertTenantRoleInProject());
    }

    [Fact]
    public void TheClientsOwnOptions_WriteEveryPartTypeContractStatusAndMeasurementTypeUnderTheFirstCommitsName()
    {
        // The options the shell hands the connected client's Flurl serializer.
        var options = JsonSerializerDefaultsFactory.CreateDefaultOptions();
        // The expected names follow ascending numeric value, the order Enum.GetValues yields, and
        // the comparison is ordered, so a renamed, reordered or added member fails.
        string[] partTypes = ["None", "DisciplineChapter", "BuildingPart", "MainSerialNumber", "SubSerialNumber", "MainGroup", "SubGroup", "Place",
            "Element", "Process", "RequisitionId", "Type1", "Type2", "Type3", "Type4", "Type5", "Type6"];

        // Distinct drops aliases that share a value, so each value is written once. Trim strips
        // the quotes of the JSON string, so "Place" becomes Place.
        Assert.Equal(partTypes, Enum.GetValues<PostNumberPartCodeType>().Distinct().Select(v => JsonSerializer.Serialize(v, options).Trim('"')));
        Assert.Equal(["Active", "Closed", "NotConnected", "ActiveCollaboration"],
            Enum.GetValues<ContractStatus>().Distinct().Select(v => JsonSerializer.Serialize(v, options).Trim('"')));
        Assert.Equal(["Differential", "CalculatedDifferential", "Total", "Budget", "Additional"],
            Enum.GetValues<MeasurementType>().Distinct().Select(v => JsonSerializer.Serialize(v, options).Trim('"')));
    }
}
