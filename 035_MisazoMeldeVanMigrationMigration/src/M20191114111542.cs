/*
 * Recreates the dbo.CurrentUserId scalar function and drops DocumentTemplate.Query when present;
 * Down restores neither.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20191114111542)]	
	public class M20191114111542 : FluentMigrator.Migration
	{
		public override void Up()
		{
            // The function reads 16 bytes from position 17 of the session's CONTEXT_INFO as a
            // uniqueidentifier, so it returns NULL when no context info was set.
            Execute.Sql(@"
                IF OBJECT_ID('dbo.CurrentUserId') IS NOT NULL
                  DROP FUNCTION CurrentUserId
                GO
                CREATE FUNCTION [dbo].[CurrentUserId]()
                RETURNS UNIQUEIDENTIFIER
                AS
                BEGIN
                    RETURN CAST(SUBSTRING(CONTEXT_INFO(), 17, 16) AS UNIQUEIDENTIFIER)
                END
                GO");

            if (Schema.Table("DocumentTemplate").Column("Query").Exists())
                Delete.Column("Query").FromTable("DocumentTemplate");
        }

		public override void Down()
		{
		}
	}
}
