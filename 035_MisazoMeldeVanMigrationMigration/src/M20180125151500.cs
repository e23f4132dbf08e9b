/*
 * Adds a NOT NULL ROWVERSION column named RowVersion to each table that lacks one, apart from
 * VersionInfo, Localization and Logging.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(201801251515_00)]
	public class M20180125151500 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// The left join plus c.[object_id] is null keeps only tables without a RowVersion
			// column, so rerunning skips tables already done. SQL Server fills rowversion values
			// itself, so existing rows need no default.
			Execute.Sql(@"
				DECLARE @t NVARCHAR(MAX)
				DECLARE list CURSOR FOR
				SELECT t.name FROM sys.tables t
				left join sys.columns c on c.[object_id] = t.[object_id] and c.name = 'RowVersion'
				where t.name not in ('VersionInfo', 'Localization', 'Logging') and c.[object_id] is null
				order by t.name

				OPEN list
				FETCH NEXT FROM list INTO @t
				WHILE @@FETCH_STATUS = 0
				BEGIN
					begin
						exec('ALTER TABLE [' + @t + '] ADD [RowVersion] ROWVERSION NOT NULL');
					end
					FETCH NEXT FROM list INTO @t
				END
				CLOSE list
				DEALLOCATE list");
		}

		public override void Down()
		{
		}
	}
}
