/*
 * Removes the Standard row with one fixed Id, along with its work codes and their documents, then
 * rewrites Budget rows from NS3420-4:2023 to NS3420-4:2022. Every statement runs through Dapper on
 * the migration's connection and transaction, so they commit or roll back together.
 */
using Dapper;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created on 01.04.2025 15:27:42 +02:00
	/// </summary>
	[Migration(20250401152742)]
	public class M20250401152742 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Execute.WithConnection((conn, tran) =>
			{
				// Work codes are deleted only when that standard exists with Installed = 1;
				// ExecuteScalar returns null when no row matches.
				if (conn.ExecuteScalar<int?>("SELECT 1 FROM [Standard] WHERE [Id]='00000000-0000-0000-0000-000000000024' AND [Installed]=1", transaction: tran) != null)
				{
					// WorkCodeDocument rows are deleted first because they point at the WorkCode
					// rows removed next.
					conn.Execute(@"DELETE wcd FROM [WorkCodeDocument] wcd
				INNER JOIN [WorkCode] w ON w.Id=wcd.[WorkCodeId]
				WHERE w.[StandardId]='00000000-0000-0000-0000-000000000024'", transaction: tran);
					// Constraint checks on WorkCode are off only for this delete; WITH CHECK then
					// re-enables them and revalidates the remaining rows.
					conn.Execute("ALTER TABLE [WorkCode] NOCHECK CONSTRAINT ALL", transaction: tran);
					conn.Execute("DELETE FROM [WorkCode] WHERE [StandardId]='00000000-0000-0000-0000-000000000024'", transaction: tran);
					conn.Execute("ALTER TABLE [WorkCode] WITH CHECK CHECK CONSTRAINT ALL", transaction: tran);
				}
				conn.Execute("DELETE FROM [Standard] WHERE [Id]='00000000-0000-0000-0000-000000000024'", transaction: tran);
				// The 1800-second timeout, thirty minutes, replaces Dapper's default for this
				// update.
				conn.Execute("UPDATE [Budget] SET [Standard]='NS3420-4:2022' WHERE [Standard]='NS3420-4:2023'", transaction: tran, commandTimeout: 1800);
			});
		}

		public override void Down()
		{
		}
	}
}
