/*
 * Inserts a Role with a fixed Id, an empty name and equal read and write rights, but only if no
 * role with that Id exists.
 */
using FluentMigrator;
using System.Linq;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20181107094500)]
    public class M20181107094500 : FluentMigrator.Migration
    {
        public override void Up()
        {
			// Must be a long, because the value exceeds the int range. It is written into the SQL
			// as a plain number.
			var value = 2251799813685248L;
            Execute.Sql($@"
				if not exists(select 1 from [role] where Id='64A2CA43-D9AE-4771-91DC-9C1FB711370F')
				begin
					insert into[Role](Id,[Name], ReadRight, WriteRight) values('64A2CA43-D9AE-4771-91DC-9C1FB711370F', '', {value}, {value})
				end");
        }

        public override void Down()
        {

        }
    }
}
