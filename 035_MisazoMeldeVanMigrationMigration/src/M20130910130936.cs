/*
 * Renames the tbl_WorkCodeStandard rows that have fixed IDs, using one UPDATE per ID. Each
 * statement matches by ID alone, so a missing row is simply not touched and a rerun writes the
 * same names again.
 */
using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130910130936)]
	public class M20130910130936: FluentMigrator.Migration
	{
		public override void Up()
		{
            // The first ID gets a name of its own. The next two follow the "Prosess:<year>" form.
            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='JBV Prosess' WHERE [ID]='00000000-0000-0000-0000-000000000001'");

            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='Prosess:2001' WHERE [ID]='00000000-0000-0000-0000-000000000002'");
            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='Prosess:2007' WHERE [ID]='00000000-0000-0000-0000-000000000003'");

            // These seven IDs follow the "NS3420:<year>" form, one year per ID, running in order
            // from 2006 to 2012.
            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='NS3420:2006' WHERE [ID]='00000000-0000-0000-0000-000000000004'");
            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='NS3420:2007' WHERE [ID]='00000000-0000-0000-0000-000000000005'");
            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='NS3420:2008' WHERE [ID]='00000000-0000-0000-0000-000000000006'");
            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='NS3420:2009' WHERE [ID]='00000000-0000-0000-0000-000000000007'");
            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='NS3420:2010' WHERE [ID]='00000000-0000-0000-0000-000000000008'");
            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='NS3420:2011' WHERE [ID]='00000000-0000-0000-0000-000000000009'");
            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='NS3420:2012' WHERE [ID]='00000000-0000-0000-0000-000000000010'");

            // This matches the ID seeded by the IF NOT EXISTS insert in the earlier
            // tbl_WorkCodeStandard migration, changing its name to the colon form.
            Execute.Sql(@"UPDATE [tbl_WorkCodeStandard] SET [Name]='Prosess:2012' WHERE [ID]='00000000-0000-0000-0000-000000000011'");
        }

		public override void Down()
		{
		}
	}
}
