/*
 * Fixes calculations whose resource group belongs to a different budget than the calculation.
 * First, a group with the same name is created in the calculation's own budget wherever one is
 * missing. Then each such calculation is pointed at the same-named group in its own budget. For
 * example, if a calculation in budget B uses group "X" from budget A and B has no "X", a new "X"
 * is created in B and the calculation is moved to it.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20180606105300)]
public class M20180606105300 : FluentMigrator.Migration
{
	/// <summary>
	/// The insert has to run first, so the update's inner join finds a target group for every
	/// affected calculation.
	/// </summary>
	public override void Up()
	{
		// create missing resource groups
		Execute.Sql(@"
				insert into CalculationGroup (Id, Name, BudgetId)
				select newid(), Name, Id from
				(select distinct cg.Name, b.Id from CalculationGroup cg
				inner join Calculation c on c.CalculationGroupId = cg.Id
				inner join Budget b on b.Id = c.BudgetId
				left join CalculationGroup cg2 on cg2.BudgetId = b.Id and cg2.Name = cg.Name
				where b.Id != cg.BudgetId and cg2.Id is null) a

				update c set CalculationGroupId = cg2.Id
				from CalculationGroup cg
				inner join Calculation c on c.CalculationGroupId = cg.Id
				inner join Budget b on b.Id = c.BudgetId
				inner join CalculationGroup cg2 on cg2.BudgetId = b.Id and cg2.Name = cg.Name
				where b.Id != cg.BudgetId");
	}

	public override void Down()
	{
	}
}
