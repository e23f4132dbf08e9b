/*
 * Sets IsActive to true on the DimContractType rows REGULAR and NS8405.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

/// <summary>
/// Migration script for activating default contract types
/// </summary>
[Migration(20140814150344L)]
public class M20140814150344 : FluentMigrator.Migration
{
    public override void Up()
    {
        // The T-SQL IF EXISTS guard makes the update a no-op when the row is absent.
        Execute.Sql("IF EXISTS(SELECT 1 FROM DimContractType WHERE ID='REGULAR') update DimContractType set IsActive='true' where ID='REGULAR' ");
        Execute.Sql("IF EXISTS(SELECT 1 FROM DimContractType WHERE ID='NS8405') update DimContractType set IsActive='true' where ID='NS8405' ");
    }

    public override void Down()
    {
    }
}
