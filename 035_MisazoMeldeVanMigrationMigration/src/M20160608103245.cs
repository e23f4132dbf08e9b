/*
 * Installs, once, an after-insert trigger on CollaborationLogging that deletes rows older than the
 * thousandth newest Created value.
 */
namespace Misazo.MeldeVan.Migration.Migrations
{
	using FluentMigrator;
	/// <summary>
	/// Installs new trigger
	/// </summary>
	[Migration(20160608103245)]
	public class M20160608103245 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// CREATE TRIGGER must be alone in its batch, hence sp_executesql; rows tied at the
			// cutoff survive, so over 1000 may remain.
			Execute.Sql(@"
				if not exists (select 1 from sys.triggers where name = 'tr_CollaborationLoggingLimit')
				EXEC dbo.sp_executesql @statement = N'
					create trigger tr_CollaborationLoggingLimit on CollaborationLogging
					after insert
					as
					begin
						declare @date datetime
						select @date = min(c.Created) from(select top 1000 Created from CollaborationLogging order by Created desc) c
						delete from CollaborationLogging where Created < @date
					end'");
		}

		public override void Down()
		{
			// No reverting implemented for this migration
		}
	}
}
