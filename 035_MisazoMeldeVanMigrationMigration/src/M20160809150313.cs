/*
 * Creates the UserDefinedField table, which holds Schema text for each Entity, and adds
 * UserDefinedFields text columns to Resource and IncomingInvoice. It separately adds SourceCreated
 * and SourceModified timestamps to GeminiEvent. Each part has its own existence check, so either
 * part can run alone when the other is already in place.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160809150313)]
    public class M20160809150313 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("UserDefinedField").Exists())
            {
                Create.Table("UserDefinedField")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("Entity").AsString(100).NotNullable()
                    .WithColumn("Schema").AsString(int.MaxValue).NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
                    .WithColumn("ModifiedBy").AsGuid().Nullable();

                Execute.Sql("ALTER TABLE [UserDefinedField] ADD DEFAULT CONTEXT_INFO() FOR [ModifiedBy];");

                Create.Column("UserDefinedFields").OnTable("Resource").AsString(int.MaxValue).Nullable();
                Create.Column("UserDefinedFields").OnTable("IncomingInvoice").AsString(int.MaxValue).Nullable();
            }

            if (!Schema.Table("GeminiEvent").Column("SourceCreated").Exists())
            {
                Create.Column("SourceCreated").OnTable("GeminiEvent").AsDateTime().Nullable();
                Create.Column("SourceModified").OnTable("GeminiEvent").AsDateTime().Nullable();
                // Existing rows get the current time as both source timestamps so that the NOT
                // NULL changes that follow succeed. A column still holding NULLs cannot be made
                // NOT NULL.
                Execute.Sql("update [GeminiEvent] set SourceCreated = getdate(), SourceModified = getdate()");
                Alter.Column("SourceCreated").OnTable("GeminiEvent").AsDateTime().NotNullable();
                Alter.Column("SourceModified").OnTable("GeminiEvent").AsDateTime().NotNullable();
            }
        }

        public override void Down()
        { }
    }
}
