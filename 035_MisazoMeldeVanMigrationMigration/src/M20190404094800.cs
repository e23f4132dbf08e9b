/*
 * Creates the AccompanyLetterDocument link table, which pairs an AccompanyLetter row with a
 * Document row through their Guid ids, and adds a foreign key to each parent. The whole body is
 * skipped when the table already exists, so the foreign keys are created only together with a new
 * table and never added to an existing one.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190404094800, TransactionBehavior.Default)]
    public class M20190404094800 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(!Schema.Table("AccompanyLetterDocument").Exists())
            {
                // Created and Modified default to the server's current UTC time and IsDeleted
                // defaults to false. RowVersion uses the TIMESTAMP type, which SQL Server fills in
                // by itself on every write.
                Create.Table("AccompanyLetterDocument")
                    .WithColumn("Id").AsGuid().PrimaryKey()
                    .WithColumn("AccompanyLetterId").AsGuid().NotNullable()
                    .WithColumn("DocumentId").AsGuid().NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

                // With Rule.None on delete and update, deleting or re-keying an AccompanyLetter or
                // Document that still has link rows is rejected instead of cascading.
                Create.ForeignKey()
                    .FromTable("AccompanyLetterDocument").ForeignColumn("AccompanyLetterId")
                    .ToTable("AccompanyLetter").PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);

                Create.ForeignKey()
                    .FromTable("AccompanyLetterDocument").ForeignColumn("DocumentId")
                    .ToTable("Document").PrimaryColumn("Id").OnDeleteOrUpdate(System.Data.Rule.None);
            }
        }

        public override void Down()
        {
        }
    }    
}
