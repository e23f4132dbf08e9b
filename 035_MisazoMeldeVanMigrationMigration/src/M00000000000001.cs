/*
 * Sets up a new database as migration version 1 by queuing embedded SQL scripts, then seed rows
 * built from domain entities through InsertEntity, then one VersionInfo row for every migration
 * version found in this assembly. FluentMigrator runs queued expressions in the order they are
 * added, so the scripts run before any seed row is inserted. The backup script is queued only when
 * a direct query of the server edition shows it is not Azure SQL Database. Because every version
 * is recorded, the runner sees every other migration in the assembly as already applied after this
 * one runs.
 */
using System.Reflection;
using Dapper;
using Microsoft.Data.SqlClient;
using FluentMigrator;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Properties;
using Misazo.MeldeVan.Migration.Extensions;

namespace Misazo.MeldeVan.Migration.Migrations;

/// <summary>
/// Version 1 is also one of the values GetMigrations finds, so this class's own version is written
/// by the loop at the end of Up as well.
/// </summary>
[Migration(1)]
public class M00000000000001 : FluentMigrator.Migration
{
    /// <summary>
    /// Up only queues expressions, except for IsAzureSqlDatabase, which queries the server
    /// immediately, while the expressions are still being built and before any queued script has
    /// run.
    /// </summary>
    public override void Up()
    {
        // database migration by embedded script files
        Execute.EmbeddedScript("Misazo.MeldeVan.Database.sql");
        // Each script is looked up by name among the embedded resources, so renaming a resource
        // file without changing these strings breaks the migration.
        Execute.EmbeddedScript("Currency.sql");
        // Runs after the currency script and before the maintenance scripts; the order of these
        // calls is the order in which they execute.
        Execute.EmbeddedScript("Zipcode.sql");
        // Queued unconditionally, unlike the backup script below, so it is created on every server
        // edition.
        Execute.EmbeddedScript("CommandExecute.sql");
        // Also queued on every edition; only the backup script depends on the edition check.
        Execute.EmbeddedScript("IndexOptimize.sql");
        // The edition check opens its own connection, separate from the migration's transaction.
        if (!IsAzureSqlDatabase())
        {
            // Skipped whenever the edition string is exactly "SQL Azure"; any other edition,
            // including an on-premises server, gets this script.
            Execute.EmbeddedScript("DatabaseBackup.sql");
        }

        // ResourceGroup

        this.InsertEntity(new ResourceGroup
        {
            Id = ResourceGroup.DirectCostResourceGroupId,
            Name = Resources.ResourceGroup_DirectCost,
            IsActive = true
        });

        //Resource
        this.InsertEntity(new Resource
        {
            Id = Resource.TaxedResourceId,
            Name = Resources.Resource_Taxed,
            VatRate = 25,
            ResourceGroupId = ResourceGroup.DirectCostResourceGroupId,
            UnitName = Unit.KrName,
            UnitCost = 1
        });

        // Differs from the taxed resource only in its id, its name and a VatRate of 0. Like the
        // taxed one, it leaves IsActive at the entity's default.
        this.InsertEntity(new Resource
        {
            Id = Resource.UntaxedResourceId,
            Name = Resources.Resource_Untaxed,
            VatRate = 0,
            ResourceGroupId = ResourceGroup.DirectCostResourceGroupId,
            UnitName = Unit.KrName,
            UnitCost = 1
        });

        // This is the only one of the three resources that sets IsActive explicitly.
        this.InsertEntity(new Resource
        {
            Id = Resource.DirectCostId,
            Name = Resources.Resource_DirectCost,
            VatRate = 25,
            ResourceGroupId = ResourceGroup.DirectCostResourceGroupId,
            UnitName = Unit.KrName,
            UnitCost = 1,
            IsActive = true
        });

        // Customer

        this.InsertEntity(new CustomerCategory
        {
            Id = CustomerCategory.CustomerCategoryId,
            Name = Resources.CustomerCategory_Customer
        });

        // The second fixed category row; both ids come from constants on CustomerCategory, so
        // other code can refer to them without a lookup.
        this.InsertEntity(new CustomerCategory
        {
            Id = CustomerCategory.SupplierCategoryId,
            Name = Resources.CustomerCategory_Supplier
        });

        // ResourceBank

        this.InsertEntity(new ResourceBank
        {
            Id = ResourceBank.GlobalResourceBankId,
            Name = Resources.ResourceBank_Global,
            IsDefault = true
        });

        // AccompanyLetter
        this.InsertEntity(new AccompanyLetter
        {
            Id = Guid.Empty,
            Letter1 = @"{\rtf1\deff0{\fonttbl{\f0 Calibri;}{\f1 Arial;}}{\colortbl ;\red0\green0\blue255 ;\red0\green0\blue0 ;\red255\green255\blue255 ;}{\*\defchp \fs22}{\stylesheet {\ql\fs22 Normal;}{\*\cs1\fs22 Default Paragraph Font;}{\*\cs2\sbasedon1\fs22 Line Number;}{\*\cs3\ul\fs22\cf1 Hyperlink;}{\*\ts4\tsrowd\fs22\ql\tscellpaddfl3\tscellpaddl108\tscellpaddfb3\tscellpaddfr3\tscellpaddr108\tscellpaddft3\tsvertalt\cltxlrtb Normal Table;}{\*\ts5\tsrowd\sbasedon4\fs22\ql\trbrdrt\brdrs\brdrw10\trbrdrl\brdrs\brdrw10\trbrdrb\brdrs\brdrw10\trbrdrr\brdrs\brdrw10\trbrdrh\brdrs\brdrw10\trbrdrv\brdrs\brdrw10\tscellpaddfl3\tscellpaddl108\tscellpaddfr3\tscellpaddr108\tsvertalt\cltxlrtb Table Simple 1;}}{\*\listoverridetable}{\info{\creatim\yr2019\mo4\dy3\hr13\min25}{\version1}}\nouicompat\splytwnine\htmautsp\sectd\pard\plain\ql{\*\bkmkstart _dx_frag_StartFragment}{\*\bkmkend _dx_frag_StartFragment}{\f1\fs20\cf2\chshdng0\chcbpat3 Vi viser til vedlagte spesifikasjon og har gleden av \u229\'e5 tilby arbeidene utf\u248\'f8rt, til f\u248\'f8lgende pris.}{\*\bkmkstart _dx_frag_EndFragment}{\*\bkmkend _dx_frag_EndFragment}\f1\fs20\par}",
            Letter2 = @"{\rtf1\deff0{\fonttbl{\f0 Calibri;}{\f1 Arial;}}{\colortbl ;\red0\green0\blue255 ;\red255\green255\blue255 ;\red0\green0\blue0 ;}{\*\defchp \fs22}{\stylesheet {\ql\fs22 Normal;}{\*\cs1\fs22 Default Paragraph Font;}{\*\cs2\sbasedon1\fs22 Line Number;}{\*\cs3\ul\fs22\cf1 Hyperlink;}{\*\ts4\tsrowd\fs22\ql\tscellpaddfl3\tscellpaddl108\tscellpaddfb3\tscellpaddfr3\tscellpaddr108\tscellpaddft3\tsvertalt\cltxlrtb Normal Table;}{\*\ts5\tsrowd\sbasedon4\fs22\ql\trbrdrt\brdrs\brdrw10\trbrdrl\brdrs\brdrw10\trbrdrb\brdrs\brdrw10\trbrdrr\brdrs\brdrw10\trbrdrh\brdrs\brdrw10\trbrdrv\brdrs\brdrw10\tscellpaddfl3\tscellpaddl108\tscellpaddfr3\tscellpaddr108\tsvertalt\cltxlrtb Table Simple 1;}}{\*\listoverridetable}{\info{\creatim\yr2019\mo4\dy3\hr13\min25}{\version1}}\nouicompat\splytwnine\htmautsp\sectd\pard\plain\ql\shading0\cbpat2{\*\bkmkstart _dx_frag_StartFragment}{\*\bkmkend _dx_frag_StartFragment}{\f1\fs20\cf3\chshdng0\chcbpat2 Vi h\u229\'e5per du vil gj\u248\'f8re bruk av v\u229\'e5rt tilbud og ser frem til \u229\'e5 h\u248\'f8re fra deg.}\f1\fs20\cf3\par\pard\plain\ql\shading0\cbpat2{\f1\fs20\cf3\chshdng0\chcbpat2 \~}\f1\fs20\cf3\par\pard\plain\ql\shading0\cbpat2{\f1\fs20\cf3\chshdng0\chcbpat2 Med vennlig hilsen}{\*\bkmkstart _dx_frag_EndFragment}{\*\bkmkend _dx_frag_EndFragment}\f1\fs20\par}"
        });

        // SmallProject
        this.InsertEntity(new SmallProject
        {
            Id = Guid.Empty, //by default
            HeaderText = @"{\rtf1\deff0{\fonttbl{\f0 Calibri;}{\f1 Arial;}}{\colortbl ;\red0\green0\blue255 ;\red0\green0\blue0 ;\red255\green255\blue255 ;}{\*\defchp \fs22}{\stylesheet {\ql\fs22 Normal;}{\*\cs1\fs22 Default Paragraph Font;}{\*\cs2\sbasedon1\fs22 Line Number;}{\*\cs3\ul\fs22\cf1 Hyperlink;}{\*\ts4\tsrowd\fs22\ql\tscellpaddfl3\tscellpaddl108\tscellpaddfb3\tscellpaddfr3\tscellpaddr108\tscellpaddft3\tsvertalt\cltxlrtb Normal Table;}{\*\ts5\tsrowd\sbasedon4\fs22\ql\trbrdrt\brdrs\brdrw10\trbrdrl\brdrs\brdrw10\trbrdrb\brdrs\brdrw10\trbrdrr\brdrs\brdrw10\trbrdrh\brdrs\brdrw10\trbrdrv\brdrs\brdrw10\tscellpaddfl3\tscellpaddl108\tscellpaddfr3\tscellpaddr108\tsvertalt\cltxlrtb Table Simple 1;}}{\*\listoverridetable}{\info{\creatim\yr2019\mo4\dy3\hr13\min25}{\version1}}\nouicompat\splytwnine\htmautsp\sectd\pard\plain\ql{\*\bkmkstart _dx_frag_StartFragment}{\*\bkmkend _dx_frag_StartFragment}{\f1\fs20\cf2\chshdng0\chcbpat3 Vi viser til vedlagte spesifikasjon og har gleden av \u229\'e5 tilby arbeidene utf\u248\'f8rt, til f\u248\'f8lgende pris.}{\*\bkmkstart _dx_frag_EndFragment}{\*\bkmkend _dx_frag_EndFragment}\f1\fs20\par}",
            FooterText = @"{\rtf1\deff0{\fonttbl{\f0 Calibri;}{\f1 Arial;}}{\colortbl ;\red0\green0\blue255 ;\red255\green255\blue255 ;\red0\green0\blue0 ;}{\*\defchp \fs22}{\stylesheet {\ql\fs22 Normal;}{\*\cs1\fs22 Default Paragraph Font;}{\*\cs2\sbasedon1\fs22 Line Number;}{\*\cs3\ul\fs22\cf1 Hyperlink;}{\*\ts4\tsrowd\fs22\ql\tscellpaddfl3\tscellpaddl108\tscellpaddfb3\tscellpaddfr3\tscellpaddr108\tscellpaddft3\tsvertalt\cltxlrtb Normal Table;}{\*\ts5\tsrowd\sbasedon4\fs22\ql\trbrdrt\brdrs\brdrw10\trbrdrl\brdrs\brdrw10\trbrdrb\brdrs\brdrw10\trbrdrr\brdrs\brdrw10\trbrdrh\brdrs\brdrw10\trbrdrv\brdrs\brdrw10\tscellpaddfl3\tscellpaddl108\tscellpaddfr3\tscellpaddr108\tsvertalt\cltxlrtb Table Simple 1;}}{\*\listoverridetable}{\info{\creatim\yr2019\mo4\dy3\hr13\min25}{\version1}}\nouicompat\splytwnine\htmautsp\sectd\pard\plain\ql\shading0\cbpat2{\*\bkmkstart _dx_frag_StartFragment}{\*\bkmkend _dx_frag_StartFragment}{\f1\fs20\cf3\chshdng0\chcbpat2 Vi h\u229\'e5per du vil gj\u248\'f8re bruk av v\u229\'e5rt tilbud og ser frem til \u229\'e5 h\u248\'f8re fra deg.}\f1\fs20\cf3\par\pard\plain\ql\shading0\cbpat2{\f1\fs20\cf3\chshdng0\chcbpat2 \~}\f1\fs20\cf3\par\pard\plain\ql\shading0\cbpat2{\f1\fs20\cf3\chshdng0\chcbpat2 Med vennlig hilsen}{\*\bkmkstart _dx_frag_EndFragment}{\*\bkmkend _dx_frag_EndFragment}\f1\fs20\par}"
        });

        //TimeRegistrationSettings
        this.InsertEntity(new TimeRegistrationSettings
        {
            Id = Guid.NewGuid()
        });

        //Company
        this.InsertEntity(new Company
        {
            Id = Guid.NewGuid()
        });

        //DefaultProjectSettings
        this.InsertEntity(new DefaultProjectSettings
        {
            Id = new Guid("00000000-0000-0000-0000-000000000001"), //by default
            DepositPercent = 10,
            MaxDepositPercent = 5,
            MeasurementStatus = MeasurementStatus.AcceptedById,
            AdditionType = AdditionType.TauId,
            VatRate = 25,
            DescriptionFontName = "Arial",
            DescriptionFontSize = 12
        });

        //ContractStandard
        this.InsertEntity(new ContractStandard
        {
            Id = ContractStandard.Ns3430Id,
            Name = Resources.ContractStandard_Ns3430
        });

        // Each contract standard uses a fixed id constant and a localized name from Resources, so
        // the stored name depends on the resource culture in effect when the migration runs.
        this.InsertEntity(new ContractStandard
        {
            Id = ContractStandard.Ns8405Id,
            Name = Resources.ContractStandard_Ns8405
        });

        // Same pattern as the row above, one row per standard constant.
        this.InsertEntity(new ContractStandard
        {
            Id = ContractStandard.Ns8406Id,
            Name = Resources.ContractStandard_Ns8406
        });

        // Same pattern: a fixed id with a resource name.
        this.InsertEntity(new ContractStandard
        {
            Id = ContractStandard.Ns8407Id,
            Name = Resources.ContractStandard_Ns8407
        });

        // Same pattern: a fixed id with a resource name.
        this.InsertEntity(new ContractStandard
        {
            Id = ContractStandard.Ns8415Id,
            Name = Resources.ContractStandard_Ns8415
        });

        // Same pattern: a fixed id with a resource name.
        this.InsertEntity(new ContractStandard
        {
            Id = ContractStandard.Ns8416Id,
            Name = Resources.ContractStandard_Ns8416
        });

        // Same pattern: a fixed id with a resource name.
        this.InsertEntity(new ContractStandard
        {
            Id = ContractStandard.Ns8417Id,
            Name = Resources.ContractStandard_Ns8417
        });

        // The last contract standard row, which also takes its name from Resources.
        this.InsertEntity(new ContractStandard
        {
            Id = ContractStandard.HousingActId,
            Name = Resources.ContractStandard_HousingAct
        });

        // Risk 
        this.InsertEntity(new Risk
        {
            Id = Risk.Risk1Id,
            Name = Resources.Risk1,
            PostNr = "RISK1",
            UnitName = Unit.RsName,
            IsActive = true
        });

        // Unlike Risk1, Risks 2 to 5 do not set IsActive, so only the first risk row is explicitly
        // active.
        this.InsertEntity(new Risk
        {
            Id = Risk.Risk2Id,
            Name = Resources.Risk2,
            PostNr = "RISK2",
            UnitName = Unit.RsName
        });

        // PostNr values are literal strings, not resources, so they stay the same under any
        // culture.
        this.InsertEntity(new Risk
        {
            Id = Risk.Risk3Id,
            Name = Resources.Risk3,
            PostNr = "RISK3",
            UnitName = Unit.RsName
        });

        // Same shape as the other risk rows: a fixed id, a resource name and the Rs unit.
        this.InsertEntity(new Risk
        {
            Id = Risk.Risk4Id,
            Name = Resources.Risk4,
            PostNr = "RISK4",
            UnitName = Unit.RsName
        });

        // The last of the five risk rows, with ids Risk1Id through Risk5Id.
        this.InsertEntity(new Risk
        {
            Id = Risk.Risk5Id,
            Name = Resources.Risk5,
            PostNr = "RISK5",
            UnitName = Unit.RsName
        });

        //ServiceBusInfo
        this.InsertEntity(new ServiceBusInfo
        {
            Id = Guid.NewGuid(),
            DatabaseId = Guid.NewGuid()
        });

        //ReportLayout
        this.InsertEntity(new ReportLayout
        {
            Id = Guid.NewGuid(),
            Type = (byte)EditorType.Request,
            Name = "Anbud",
            Title = "Anbud",
            ColUnit = true,
            ColQuantity = true,
            ColUnitPrice = true,
            ColPostPrice = true,
            ExternalNotes = true,
            Subquantities = true,
            Totals = true,
            Mva = true
        });

        // The Type column stores the EditorType value cast to byte. This layout is the only one
        // that also sets SmallProject.
        this.InsertEntity(new ReportLayout
        {
            Id = Guid.NewGuid(),
            Type = (byte)EditorType.Offer,
            Name = "Enkelt tilbud",
            Title = "Enkelt tilbud",
            SmallProject = true,
            ColUnit = true,
            ColQuantity = true,
            ColUnitPrice = true,
            ColPostPrice = true,
            ExternalNotes = true,
            Subquantities = true,
            Totals = true,
            Mva = true
        });

        // The layouts from here on set only Type, Name and Title; every column and total flag
        // keeps the entity default.
        this.InsertEntity(new ReportLayout
        {
            Id = Guid.NewGuid(),
            Type = (byte)EditorType.Summaries,
            Name = "Kapittelsummer",
            Title = "Kapittelsummer"
        });

        // Its Id comes from Guid.NewGuid like the other layouts, so layout ids differ from one
        // database to the next.
        this.InsertEntity(new ReportLayout
        {
            Id = Guid.NewGuid(),
            Type = (byte)EditorType.Calculation,
            Name = "Kalkyle",
            Title = "Kalkyle"
        });

        // Name and Title are literal strings, not resources.
        this.InsertEntity(new ReportLayout
        {
            Id = Guid.NewGuid(),
            Type = (byte)EditorType.Notes,
            Name = "Merknader",
            Title = "Merknader"
        });

        // Another layout that sets only its type and names.
        this.InsertEntity(new ReportLayout
        {
            Id = Guid.NewGuid(),
            Type = (byte)EditorType.VatDocumentation,
            Name = "Mva dokumentasjon",
            Title = "Mva dokumentasjon"
        });

        // The last seeded layout, using the same minimal shape as the ones above it.
        this.InsertEntity(new ReportLayout
        {
            Id = Guid.NewGuid(),
            Type = (byte)EditorType.XCalculation,
            Name = "X-Kalkyle (Utgår)",
            Title = "X-Kalkyle (Utgår)"
        });

        // The versions are iterated in ascending order; GetMigrations sorts them.
        foreach (long migrationVersion in GetMigrations())
        {
            // Writes straight into FluentMigrator's version table. AppliedOn takes the local clock
            // time from when Up is built, not when the row is actually executed.
            Insert.IntoTable("VersionInfo").Row(new { Version = migrationVersion, AppliedOn = DateTime.Now });
        }
    }

    /// <summary>
    /// Rolling back version 1 does nothing. No tables, seed rows or VersionInfo rows are removed.
    /// </summary>
    public override void Down()
    {
    }

    /// <summary>
    /// Returns the distinct, ascending versions of every type in this assembly that carries
    /// MigrationAttribute, including inherited attributes. For example, types marked 1, 3 and 3
    /// give [1, 3]. A type with no attribute is dropped by the Length check.
    /// </summary>
    private static List<long> GetMigrations()
    {
        // The executing assembly is the one that contains this class, so migrations defined in
        // other assemblies are not counted. When a type has more than one attribute, only the
        // first one's Version is used.
        return Assembly.GetExecutingAssembly()
            .GetTypes()
            .Select(t => t.GetCustomAttributes(typeof(MigrationAttribute), true))
            .Where(c => c.Length > 0)
            .Select(a => ((MigrationAttribute)a.First()).Version)
            .Distinct()
            .OrderBy(c => c)
            .ToList();
    }

    /// <summary>
    /// Returns true only when the server reports the Azure SQL Database edition.
    /// </summary>
    private bool IsAzureSqlDatabase()
    {
        // ConnectionString is the one the migration is running against. The using declaration
        // disposes the connection when the method returns.
        using var sqlConnection = new SqlConnection(ConnectionString);
        // Dapper opens the closed connection for the query. QuerySingle throws unless exactly one
        // row comes back, and SERVERPROPERTY returns a single value.
        var result = sqlConnection.QuerySingle<string>("SELECT ServerProperty('Edition')");
        // An exact, case-sensitive comparison: any other edition name, or a null result, gives
        // false.
        return result == "SQL Azure";
    }
}
