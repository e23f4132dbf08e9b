/*
 * Adds a GeminiEvent table linked to Project, lets Addition rows point to a GeminiEvent, and gives
 * Project a required UseGeminiEvents flag. Every step sits inside one check on whether GeminiEvent
 * exists, so the whole migration is skipped when that table is already present.
 */
using System.Data;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160809150312)]
    public class M20160809150312 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("GeminiEvent").Exists())
            {
                Create.Table("GeminiEvent")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("ProjectID").AsGuid().NotNullable()
                    .WithColumn("Title").AsString(1000).NotNullable()
                    .WithColumn("Status").AsString(100).Nullable()
                    .WithColumn("Author").AsString(100).Nullable()                    
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                    .WithColumn("ModifiedBy").AsGuid().Nullable();

                Create.ForeignKey()
                    .FromTable("GeminiEvent").ForeignColumn("ProjectID")
                    .ToTable("Project").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);

                // ModifiedBy defaults to the session's CONTEXT_INFO() value through raw T-SQL, so
                // inserts that omit ModifiedBy take it from the connection's context.
                Execute.Sql("ALTER TABLE [GeminiEvent] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];");

                // GeminiEventID is nullable, so existing Addition rows stay valid without a
                // matching event.
                Create.Column("GeminiEventID").OnTable("Addition").AsGuid().Nullable();
                Create.ForeignKey()
                    .FromTable("Addition").ForeignColumn("GeminiEventID")
                    .ToTable("GeminiEvent").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);

                // The column is added as nullable first, every existing Project row is set to 0
                // (false), and only then is it made NOT NULL. Adding it as NOT NULL without a
                // default would fail on a table that already holds rows.
                Create.Column("UseGeminiEvents").OnTable("Project").AsBoolean().Nullable();
                Execute.Sql("update [Project] set UseGeminiEvents = 0");
                Alter.Column("UseGeminiEvents").OnTable("Project").AsBoolean().NotNullable();
            }
        }

        public override void Down()
        { }
    }
}
