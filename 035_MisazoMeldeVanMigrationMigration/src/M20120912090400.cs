/*
 * Moves tbl_Addition from a DimContractID code to a Guid ContractStandardID that references a new,
 * seeded tbl_ContractStandard table, then drops the DimContract view and tbl_DimContract. Every
 * step sits behind a schema check or IF EXISTS, so a rerun skips what is already done. The checks
 * query the database while Up builds its expressions, and the queued expressions run afterwards in
 * written order, so the column added in the second block exists before the third block's UPDATE
 * fills it.
 */
using System;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20120912090400L)]
	public class M20120912090400 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("tbl_ContractStandard").Exists())
			{
				Create.Table("tbl_ContractStandard")
					.WithColumn("ID").AsGuid().PrimaryKey()
					.WithColumn("Name").AsString(100).NotNullable()
					.WithColumn("Modified").AsDateTime().Nullable()
					.WithColumn("Created").AsDateTime().Nullable()
					.WithColumn("SID").AsGuid().Nullable()
					.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
					.WithColumn("ModifiedBy").AsGuid().Nullable();

				// Seeds are added only when this run creates the table. The fixed Guids ending 1
				// to 6 are the targets of the CASE below, the other nullable columns stay null,
				// and IsDeleted defaults to false.
				Insert.IntoTable("tbl_ContractStandard")
					.Row(new
					{
						ID = Guid.Parse("00000000-0000-0000-0000-000000000001"),
						Name = "NS 3430 pkt. 28.3.1"
					});

				Insert.IntoTable("tbl_ContractStandard")
					.Row(new
					{
						ID = Guid.Parse("00000000-0000-0000-0000-000000000002"),
						Name = "NS 8405 pkt. 20.5"
					});

				Insert.IntoTable("tbl_ContractStandard")
					.Row(new
					{
						ID = Guid.Parse("00000000-0000-0000-0000-000000000003"),
						Name = "NS 8406 pkt. 19.3"
					});

				Insert.IntoTable("tbl_ContractStandard")
					.Row(new
					{
						ID = Guid.Parse("00000000-0000-0000-0000-000000000004"),
						Name = "NS 8407"
					});

				Insert.IntoTable("tbl_ContractStandard")
					.Row(new
					{
						ID = Guid.Parse("00000000-0000-0000-0000-000000000005"),
						Name = "NS 8415"
					});

				Insert.IntoTable("tbl_ContractStandard")
					.Row(new
					{
						ID = Guid.Parse("00000000-0000-0000-0000-000000000006"),
						Name = "Bustadoppføringslova"
					});
			}

			if (!Schema.Table("tbl_Addition").Column("ContractStandardID").Exists())
			{
				Alter.Table("tbl_Addition")
					.AddColumn("ContractStandardID").AsGuid().Nullable();

				Create.ForeignKey("FK_Addition_ContractStandard")
					.FromTable("tbl_Addition").ForeignColumn("ContractStandardID")
					.ToTable("tbl_ContractStandard").PrimaryColumn("ID");
			}

			if (Schema.Table("tbl_Addition").Column("DimContractID").Exists())
			{
				// Matching is exact: 'NS8405' becomes ...0002, the 'NS 8405 pkt. 20.5' row. With
				// no ELSE, every other code, null included, sets ContractStandardID to null, so
				// ...0004 to ...0006 get no rows from here.
				Execute.Sql(
					@"
                UPDATE [tbl_Addition] SET [ContractStandardID] = 
                CASE 
                  WHEN [DimContractID]='NS3430' THEN '00000000-0000-0000-0000-000000000001'
                  WHEN [DimContractID]='NS8405' THEN '00000000-0000-0000-0000-000000000002'
                  WHEN [DimContractID]='NS8406' THEN '00000000-0000-0000-0000-000000000003'
                END");

				Update.Table("tbl_Addition")
					.Set(new { DimContractID = (Guid?)null })
					.AllRows();

				// The foreign key is dropped before its column, since SQL Server will not drop a
				// column that a constraint still uses.
				Delete.ForeignKey("FK_Addition_DimContract")
					.OnTable("tbl_Addition");

				Delete.Column("DimContractID").FromTable("tbl_Addition");
			}

			Execute.Sql(
				@"
            IF EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.VIEWS WHERE TABLE_NAME = 'DimContract') 
            BEGIN
                DROP VIEW [DimContract]
            END");

			if (Schema.Table("tbl_DimContract").Exists())
			{
				Delete.Table("tbl_DimContract");
			}
		}

		public override void Down()
		{
			// Down is not supported
		}
	}
}
