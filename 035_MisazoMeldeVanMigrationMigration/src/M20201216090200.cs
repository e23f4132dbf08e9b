/*
 * Removes the Department table once nothing points at it any more.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20201216090200)]
	public class M20201216090200 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Department").Exists())
			{
				// Worker and Machine each lose their foreign key first and then their DepartmentId
				// column, so the final table drop finds no references left.
				Delete.ForeignKey("FK_Worker_Department").OnTable("Worker");
				Delete.Column("DepartmentId").FromTable("Worker");

				Delete.ForeignKey("FK_Machine_Department").OnTable("Machine");
				Delete.Column("DepartmentId").FromTable("Machine");

				Delete.Table("Department");
			}
		}

		public override void Down()
		{
		}
	}
}
