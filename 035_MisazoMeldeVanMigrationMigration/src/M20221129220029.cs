using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20221129220029)]
public class M20221129220029 : FluentMigrator.Migration
{
	public override void Up()
	{
		// triggers only help allow users with profile without proper database access rights to update ProAdmin database.
		// As we don't support this profile configuration anymore, we can forget about triggers.
		base.Execute.Sql(@"
            DECLARE @sql NVARCHAR(MAX) = '';
            SELECT @sql += FORMATMESSAGE(N'DROP TRIGGER %s.%s;' ,QUOTENAME(OBJECT_SCHEMA_NAME(t.object_id)), QUOTENAME(t.name))
            FROM sys.triggers AS t
            WHERE t.is_ms_shipped = 0
            EXEC(@sql);");
	}
		
	public override void Down()
	{
	}
}
