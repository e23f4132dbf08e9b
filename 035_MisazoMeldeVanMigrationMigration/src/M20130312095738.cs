/*
 * Creates the lookup table tbl_DimXMLStandardVersion, keyed by a four-character string, and seeds
 * it with three rows. It then links tbl_Budget to that table through a nullable foreign key
 * column. The inserts sit inside the creation guard, so they run only when the table is new and
 * cannot add duplicate keys on a rerun.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20130312095738)]
    public class M20130312095738 : FluentMigrator.Migration
    {
        public override void Up() {
            if (!Schema.Table("tbl_DimXMLStandardVersion").Exists()) {
                Create.Table("tbl_DimXMLStandardVersion")
                    .WithColumn("ID").AsString(4).NotNullable().PrimaryKey()
                    .WithColumn("Name").AsString(50)
                    .WithColumn("Created").AsDateTime().Nullable()
                    .WithColumn("Modified").AsDateTime().Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("ModifiedBy").AsGuid().Nullable()
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

                // Only ID and Name are given. Created, Modified and ModifiedBy stay NULL,
                // IsDeleted takes its default of false and the server generates RowVersion.
                Execute.Sql("INSERT INTO [tbl_DimXMLStandardVersion] ([ID],[Name]) VALUES('2009', 'NS3459: 2009')");
                Execute.Sql("INSERT INTO [tbl_DimXMLStandardVersion] ([ID],[Name]) VALUES('2011', 'NS3459: 2011')");
                Execute.Sql("INSERT INTO [tbl_DimXMLStandardVersion] ([ID],[Name]) VALUES('2012', 'NS3459: 2012')");
            }

            // This step must follow the table creation because the new column's foreign key points
            // at that table's ID. Because the column is nullable, existing budgets can keep no
            // version.
            if (!Schema.Table("tbl_Budget").Column("DimXMLStandardVersionID").Exists())
            {
                Alter.Table("tbl_Budget")
                    .AddColumn("DimXMLStandardVersionID").AsString(4).Nullable().ForeignKey("tbl_DimXMLStandardVersion", "ID");
            }
        }

        public override void Down() { }
    }
}
