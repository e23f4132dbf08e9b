/*
 * Converts contract types from string IDs that point at DimContractType into byte flag values held
 * directly on Project, and stores the set of active types as one summed flag on
 * DefaultProjectSettings. The work runs only while DimContractType still exists, so the migration
 * does nothing once that table has been dropped. The steps must run in this order: the foreign
 * keys to DimContractType are dropped before the column values are rewritten, and the values are
 * rewritten before the column type changes. The old Addition column and the lookup table are
 * removed last.
 */
using System;
using System.Linq;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180302123700)]
public class M20180302123700 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (Schema.Table("DimContractType").Exists())
		{
			// drop old constraints
			Execute.Sql(@"
					declare @sql nvarchar(max)
					set @sql = ''
					select @sql = @sql + 'alter table [' + OBJECT_NAME([parent_object_id]) + '] drop constraint ' + name + ';' from sys.foreign_keys
					where OBJECT_NAME([parent_object_id]) in ('Addition', 'Project') and OBJECT_NAME([referenced_object_id]) = 'DimContractType'
					exec(@sql)");

			// evaluate values
			Execute.Sql("update Project set DimContractTypeId = " + (byte)2 + " where DimContractTypeId = 'NS8405'");
			Execute.Sql("update Project set DimContractTypeId = " + (byte)4 + " where DimContractTypeId = 'NS8406'");
			Execute.Sql("update Project set DimContractTypeId = " + (byte)8 + " where DimContractTypeId = 'NS8407'");
			Execute.Sql("update Project set DimContractTypeId = " + (byte)16 + " where DimContractTypeId = 'NS8415'");
			Execute.Sql("update Project set DimContractTypeId = " + (byte)32 + " where DimContractTypeId = 'REGULAR'");
			// Projects with no contract type get 0 here so that the not-nullable change below
			// succeeds.
			Execute.Sql("update Project set DimContractTypeId = " + (byte)0 + " where DimContractTypeId is null");

			// alter columns
			Rename.Column("DimContractTypeId").OnTable("Project").To("ContractType");
			// The rewritten values are still numeric text at this point, and this step converts
			// them to bytes. Any ID other than the five mapped above is left as its original
			// string.
			Alter.Table("Project").AlterColumn("ContractType").AsByte().NotNullable();
			Create.Column("ActiveContractType").OnTable("DefaultProjectSettings").AsByte().Nullable();

			// Dapper runs on the migration's own connection and transaction, so the active IDs are
			// read before DimContractType is deleted.
			Execute.WithConnection((conn, tran) =>
			{
				var activeContractTypeIds = Dapper.SqlMapper
					.Query<string>(conn, "select [ID] from DimContractType where IsActive = 1", null, tran)
					.ToList();
				// The flags are summed; for example, if NS8405 and REGULAR are active, the value
				// is 2 + 32 = 34. If no types are active, the value stays 0.
				byte activeContractTypes = 0;
				if (activeContractTypeIds.Contains("NS8405"))
					activeContractTypes += 2;
				if (activeContractTypeIds.Contains("NS8406"))
					activeContractTypes += 4;
				if (activeContractTypeIds.Contains("NS8407"))
					activeContractTypes += 8;
				if (activeContractTypeIds.Contains("NS8415"))
					activeContractTypes += 16;
				if (activeContractTypeIds.Contains("REGULAR"))
					activeContractTypes += 32;
				// This has no where clause, so every settings row gets the same value.
				Dapper.SqlMapper.Execute(conn, "update DefaultProjectSettings set ActiveContractType = " + activeContractTypes, null, tran, 0);
			});
			// The column can become not nullable because the update above filled every row.
			Alter.Column("ActiveContractType").OnTable("DefaultProjectSettings").AsByte().NotNullable();

			// remove old objects
			Delete.Column("DimContractTypeId").FromTable("Addition");
			Delete.Table("DimContractType");
		}
	}

	public override void Down()
	{
	}
}
