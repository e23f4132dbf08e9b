/*
 * Adds two nullable unlimited-length letter columns to DefaultProjectSettings, creates the
 * AdditionSimple and DeliveryTerm tables, and links Addition to AdditionSimple through a nullable
 * foreign key. All of these steps sit behind one existence check, so a database that already has
 * AdditionLetter1 skips every one of them.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230426140000)]
public class M20230426140000 : FluentMigrator.Migration
{
	public override void Up()
	{
		// Only AdditionLetter1 is tested, yet this single test decides whether every object below
		// is created.
		if (!Schema.Table("DefaultProjectSettings").Column("AdditionLetter1").Exists())
		{
			Create.Column("AdditionLetter1").OnTable("DefaultProjectSettings").AsString(int.MaxValue)
				.Nullable();
			Create.Column("AdditionLetter2").OnTable("DefaultProjectSettings").AsString(int.MaxValue)
				.Nullable();
			Create.Table("AdditionSimple")
				.WithColumn("Id").AsGuid()
				.WithColumn("Letter1").AsString(int.MaxValue).Nullable()
				.WithColumn("Letter2").AsString(int.MaxValue).Nullable()
				.WithColumn("DeliveryTerm").AsString(1000).Nullable()

				.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
				.WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
				.WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
				.WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
				.WithColumn("ClusterId").AsInt32().Identity();

			// The Guid Id becomes a nonclustered primary key, which leaves the clustered index
			// free for the identity ClusterId index created next.
			Execute.Sql(@"ALTER TABLE [AdditionSimple] ADD CONSTRAINT [PK_AdditionSimple] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
			// Rows are physically ordered by the identity ClusterId, while lookups by Id go
			// through the primary key.
			Execute.Sql(@"CREATE UNIQUE CLUSTERED INDEX UX_AdditionSimple_ClusterId ON [AdditionSimple] ([ClusterId])");

			// The column is nullable, so existing Addition rows stay valid without an
			// AdditionSimple.
			Create.Column("AdditionSimpleId").OnTable("Addition").AsGuid().Nullable();
			// With Rule.None, deleting or updating a referenced AdditionSimple row does not
			// cascade to Addition.
			Create.ForeignKey().FromTable("Addition").ForeignColumn("AdditionSimpleId")
				.ToTable("AdditionSimple").PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);

			// DeliveryTerm uses the same audit columns and key layout as AdditionSimple, with a
			// required Name.
			Create.Table("DeliveryTerm")
				.WithColumn("Id").AsGuid()
				.WithColumn("Name").AsString(1000).NotNullable()
				.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
				.WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
				.WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
				.WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
				.WithColumn("ClusterId").AsInt32().Identity();

			Execute.Sql(@"ALTER TABLE [DeliveryTerm] ADD CONSTRAINT [PK_DeliveryTerm] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
			Execute.Sql(@"CREATE UNIQUE CLUSTERED INDEX UX_DeliveryTerm_ClusterId ON [DeliveryTerm] ([ClusterId])");
		}
	}

	public override void Down()
	{

	}
}
