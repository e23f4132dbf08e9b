/*
 * Drops every default constraint on the ModifiedByUserId column of the Addition and Resource
 * tables, leaving the column itself in place.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20180220155300)]
	public class M20180220155300 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Table and constraint names are read from the catalog, and each pair is dropped
			// through dynamic SQL as the cursor advances; a table without such a default yields no
			// row.
			Execute.Sql(@"
				DECLARE @t NVARCHAR(MAX)
				DECLARE @d NVARCHAR(MAX)
				DECLARE list CURSOR FOR
				SELECT t.name, d.name FROM sys.tables t
				inner join sys.columns c on c.[object_id] = t.[object_id] and c.name = 'ModifiedByUserId'
				inner join sys.default_constraints d on d.[object_id] = c.default_object_id
				where t.name in ('Addition', 'Resource')
				order by t.name

				OPEN list
				FETCH NEXT FROM list INTO @t, @d
				WHILE @@FETCH_STATUS = 0
				BEGIN
					exec('ALTER TABLE [' + @t + '] DROP CONSTRAINT [' + @d + ']');
					FETCH NEXT FROM list INTO @t, @d
				END
				CLOSE list
				DEALLOCATE list");
		}

		public override void Down()
		{
		}
	}
}
