/*
 * Creates the ReportTemplate table and a CurrentProjectId SQL function. Both steps are skipped
 * when the table already exists.
 */
using FluentMigrator;
using System;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190509134505, TransactionBehavior.Default)]
    public class M20190509134505 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(!Schema.Table("ReportTemplate").Exists())
            {
                // Name allows up to 1000 characters. Document holds binary content and Query holds
                // text, both at maximum size, and Module is a single byte. The audit columns use
                // the same defaults as AccompanyLetterDocument.
                Create.Table("ReportTemplate")
                     .WithColumn("Id").AsGuid().PrimaryKey()
                     .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                     .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                     .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                     .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                     .WithColumn("Name").AsString(1000).NotNullable()
                     .WithColumn("Document").AsBinary(int.MaxValue).Nullable()
                     .WithColumn("Query").AsString(int.MaxValue).Nullable()
                     .WithColumn("Module").AsByte().NotNullable();

                // CurrentProjectId converts the session's CONTEXT_INFO to a uniqueidentifier, so
                // it returns whatever id the connection last stored there, or null if none was
                // set. It is created only together with the table, so a database that already has
                // ReportTemplate does not get it from this migration.
                Execute.Sql(@"
                    CREATE FUNCTION CurrentProjectId() 
                    RETURNS UNIQUEIDENTIFIER 
                    AS 
                    BEGIN 
                        RETURN CONVERT(UNIQUEIDENTIFIER, CONTEXT_INFO()) 
                    END");
            }
        }
        public override void Down()
        {
        }
    }    
}
