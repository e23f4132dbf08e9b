/*
 * Detaches CalculationGroup from Budget and merges groups that share a name into the oldest
 * non-deleted group with that name.
 */
using FluentMigrator;
using System.Linq;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200805135300, TransactionBehavior.None)]
    public class M20200805135300 : FluentMigrator.Migration
    {
        public override void Up()
        {
			if (Schema.Table("CalculationGroup").Column("BudgetId").Exists())
			{
				Delete.ForeignKey("FK_CalculationGroup_BudgetID_Budget_ID").OnTable("CalculationGroup");
				Delete.Column("BudgetId").FromTable("CalculationGroup");

				// ROW_NUMBER per Name, ordered by Created, gives the oldest group n = 1. For two
				// groups named X, calculations on the newer group are repointed to the older one,
				// and then the newer group is deleted. Constraint checks are re-enabled WITH
				// CHECK, which re-validates the existing rows.
				Execute.Sql(@"
					declare @t table (id uniqueidentifier, name nvarchar(1000), n int);
					insert into @t
					SELECT Id, [Name], ROW_NUMBER() OVER (PARTITION BY [Name] ORDER BY Created) AS n FROM CalculationGroup where IsDeleted=0;
					update c set CalculationGroupId=t.id
					from Calculation c
					inner join CalculationGroup g on g.Id=c.CalculationGroupId
					inner join @t t on t.n=1 and t.[name]=g.[Name]
					where t.id != g.Id;
					ALTER TABLE Calculation NOCHECK CONSTRAINT ALL;
					delete CalculationGroup
					from CalculationGroup g
					inner join @t t on t.id=g.Id and t.n>1;
					ALTER TABLE Calculation WITH CHECK CHECK CONSTRAINT ALL;");
			}
        }

        public override void Down()
        {
        }
    }
}
