/*
 * Fills OutgoingInvoiceItem.AdditionInfo with a readable label for the Addition linked through the
 * item's Budget.
 */
using FluentMigrator;
namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_09_21_01_43_00)]
	public class M20210921014300 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// The label is the type text plus ' nr Number' and ' / Name'. Concatenating NULL
			// yields NULL, which isnull turns into '', so missing parts vanish, and an unlisted
			// type gives ''. Example: type 3, Number '12', Name NULL gives 'Endringsordre nr 12'.
			// Labels are cut to 1000 characters, and items whose budget has no addition are left
			// untouched.
			Execute.Sql(@"
				declare @t table (id uniqueidentifier, nam nvarchar(max))

				insert into @t
				select Id, case AdditionType
				when 1 then 'Avvik'
				when 2 then 'Endringsmelding'
				when 3 then 'Endringsordre'
				when 4 then 'Ønske om endringsliste'
				when 5 then 'Regningsarbeid'
				when 6 then 'Teknisk avklaring'
				when 7 then 'Tilbud'
				when 8 then 'Varsel om endring'
				else '' end + isnull(' nr ' + [Number],'') + isnull(' / ' + [Name],'') from Addition

				update oi set AdditionInfo = left(t.nam,1000) from OutgoingInvoiceItem oi
				inner join Budget b on b.Id=oi.BudgetId
				inner join @t t on t.id=b.AdditionId");
		}
		public override void Down()
		{
		}
	}
}
