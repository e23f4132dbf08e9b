/*
 * Adds a required IsWarned flag to Addition.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200305105500)]	
	public class M20200305105500 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(!Schema.Table("Addition").Column("IsWarned").Exists())
			{
                // Created nullable, set to 0 on every row, then made NOT NULL, since adding a NOT
                // NULL column without a default fails on a filled table.
                Create.Column("IsWarned").OnTable("Addition").AsBoolean().Nullable();
                Execute.Sql("update [Addition] set IsWarned=0");
                Alter.Table("Addition").AlterColumn("IsWarned").AsBoolean().NotNullable();
            }
        }

		public override void Down()
		{
		}
	}
}
