/*
 * Replaces the Unit foreign keys on Budget, Calculation, Machine, Offer, Resource, Risk, WorkCode
 * and Worker with plain unit-name columns. For each table the name is copied from Unit through the
 * old id, then the key and the id column are dropped. That order is needed because the join reads
 * the id, and the column cannot go while its key exists. Everything is guarded by the existence of
 * Budget.UnitId.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181128115200)]
	public class M20181128115200 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Budget").Column("UnitId").Exists())
			{
				// Budget's UnitName is not created here, so existing names are kept and only null
				// ones are filled.
				Execute.Sql(@"
					update b set UnitName = u.[Name] from Budget b
					inner join Unit u on u.Id = b.UnitId
					where b.UnitName is null");
				Delete.ForeignKey("FK_Budget_DimUnit").OnTable("Budget");
				Delete.Column("UnitId").FromTable("Budget");
				// This column is dropped without its values being copied anywhere.
				Delete.Column("WorkCodeUnitName").FromTable("Budget");

				// FluentMigrator runs the queued expressions in order, so the column exists before
				// the update. The update uses an inner join, so rows with a null or unmatched
				// UnitId keep a null name.
				Create.Column("UnitName").OnTable("Calculation").AsString(100).Nullable();
				Execute.Sql(@"
					update c set UnitName = u.[Name] from Calculation c
					inner join Unit u on u.Id = c.UnitId");
				Delete.ForeignKey("FK_Calculation_DimUnit").OnTable("Calculation");
				Delete.Column("UnitId").FromTable("Calculation");

				Create.Column("UnitName").OnTable("Machine").AsString(100).Nullable();
				Execute.Sql(@"
					update m set UnitName = u.[Name] from Machine m
					inner join Unit u on u.Id = m.UnitId");
				Delete.ForeignKey("FK_Machine_DimUnit").OnTable("Machine");
				Delete.Column("UnitId").FromTable("Machine");

				// Offer's link column is OfferedUnitId, and only empty names are filled.
				Execute.Sql(@"
					update o set OfferedUnitName = u.[Name] from [Offer] o
					inner join Unit u on u.Id = o.OfferedUnitId
					where o.OfferedUnitName is null");
				Delete.ForeignKey("FK_Offer_Unit1").OnTable("Offer");
				Delete.Column("OfferedUnitId").FromTable("Offer");

				Create.Column("UnitName").OnTable("Resource").AsString(100).Nullable();
				Execute.Sql(@"
					update r set UnitName = u.[Name] from [Resource] r
					inner join Unit u on u.Id = r.UnitId");
				Delete.ForeignKey("FK_Resource_DimUnit").OnTable("Resource");
				Delete.Column("UnitId").FromTable("Resource");

				Create.Column("UnitName").OnTable("Risk").AsString(100).Nullable();
				Execute.Sql(@"
					update r set UnitName = u.[Name] from [Risk] r
					inner join Unit u on u.Id = r.UnitId");
				Delete.ForeignKey("FK_Risk_DimUnit").OnTable("Risk");
				Delete.Column("UnitId").FromTable("Risk");

				// As with Budget, WorkCode's existing names are kept.
				Execute.Sql(@"
					update w set UnitName = u.[Name] from [WorkCode] w
					inner join Unit u on u.Id = w.UnitId
					where w.UnitName is null");
				Delete.ForeignKey("FK_WorkCode_DimUnit").OnTable("WorkCode");
				Delete.Column("UnitId").FromTable("WorkCode");

				Create.Column("UnitName").OnTable("Worker").AsString(100).Nullable();
				Execute.Sql(@"
					update m set UnitName = u.[Name] from Worker m
					inner join Unit u on u.Id = m.UnitId");
				Delete.ForeignKey("FK_Worker_DimUnit").OnTable("Worker");
				Delete.Column("UnitId").FromTable("Worker");
			}
		}
		public override void Down()
		{

		}
	}
}
