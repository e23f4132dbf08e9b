/*
 * Sets IsPrinted to 1 for every non-pdf document row in the two budget measurement document
 * tables. Pdf rows keep their value. Rows whose FileType is null are not matched by the != test,
 * so they are left unchanged.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180516115100)]
public class M20180516115100 : FluentMigrator.Migration
{
	public override void Up()
	{
		Execute.Sql(@"
				update md set IsPrinted=1 from BudgetMeasurementDocument md
				inner join Document d on d.Id=md.DocumentId
				where d.FileType!='.pdf'

				update md set IsPrinted=1 from BudgetMeasurementItemDocument md
				inner join Document d on d.Id=md.DocumentId
				where d.FileType!='.pdf'");
	}

	public override void Down()
	{
	}
}
