/*
 * Merges the Mobile number into Phone for CustomerContactPerson and Worker, then drops Mobile from
 * both tables. The check on CustomerContactPerson.Mobile alone guards both tables.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20230703101600)]
public class M20230703101600 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (Schema.Table("CustomerContactPerson").Column("Mobile").Exists())
		{
			// customer contact person
			Execute.Sql(@"UPDATE CustomerContactPerson SET Phone = 
					case when (Phone is null or Phone='') and (Mobile is null or Mobile='') then null
					else CONCAT(Phone,case when Phone is null or Phone='' or Mobile is null or Mobile='' then '' else ', ' end, Mobile) end");
			// The update above adds ", " only when both values are non-empty. Phone "123" and
			// Mobile "456" give "123, 456", one empty value gives the other, and both empty give
			// null.
			Delete.Column("Mobile").FromTable("CustomerContactPerson");

			// worker
			Execute.Sql(@"UPDATE Worker SET Phone = 
					case when (Phone is null or Phone='') and (Mobile is null or Mobile='') then null
					else CONCAT(Phone,case when Phone is null or Phone='' or Mobile is null or Mobile='' then '' else ', ' end, Mobile) end");
			Delete.Column("Mobile").FromTable("Worker");
		}
	}

	public override void Down()
	{

	}
}
