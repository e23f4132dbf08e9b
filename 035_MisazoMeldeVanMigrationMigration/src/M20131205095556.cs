/*
 * Creates the DimProjectPriority lookup table, seeds it with four priorities and links Project to
 * it through a nullable foreign key. All of this sits inside one existence check on the lookup
 * table, so if DimProjectPriority already exists, neither the seed rows nor the Project column are
 * added, even when that column is missing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20131205095556)]
    public class M20131205095556 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("DimProjectPriority").Exists())
            {
                // ID is a string key of up to four characters. RowVersion uses the SQL Server
                // TIMESTAMP type, which the server fills in itself, so the inserts below need not
                // supply it.
                Create.Table("DimProjectPriority")
                    .WithColumn("ID")
                    .AsString(4)
                    .NotNullable()
                    .PrimaryKey()
                    .WithColumn("Name")
                    .AsString(100)
                    .NotNullable()
                    .WithColumn("Modified")
                    .AsDateTime()
                    .Nullable()
                    .WithColumn("Created")
                    .AsDateTime()
                    .Nullable()
                    .WithColumn("IsDeleted")
                    .AsBoolean()
                    .NotNullable()
                    .WithDefaultValue(false)
                    .WithColumn("ModifiedBy")
                    .AsGuid()
                    .Nullable()
                    .WithColumn("RowVersion")
                    .AsCustom("TIMESTAMP")
                    .NotNullable();

                // Each seed row gives only ID and Name; IsDeleted takes its default of false and
                // the other nullable columns stay null.
                Insert.IntoTable("DimProjectPriority").Row(new
                    { ID = '0', Name = "Don’t show"});
                Insert.IntoTable("DimProjectPriority").Row(new
                    { ID = '1', Name = "Priority 1"});
                Insert.IntoTable("DimProjectPriority").Row(new
                    { ID = '2', Name = "Priority 2"});
                Insert.IntoTable("DimProjectPriority").Row(new
                    { ID = '3', Name = "Priority 3"});

                if (!Schema.Table("Project").Column("DimProjectPriorityID").Exists())
                {
                    // Being nullable, the column leaves every existing project with no priority
                    // until one is set.
                    Alter.Table("Project")
                        .AddColumn("DimProjectPriorityID")
                        .AsString(4)
                        .Nullable()
                        .ForeignKey("DimProjectPriority", "ID");
                }
            }
        }

        public override void Down()
        {
        }
    }
}
