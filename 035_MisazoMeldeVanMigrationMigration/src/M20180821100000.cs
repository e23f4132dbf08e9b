/*
 * Replaces TenderBudget's RequireReview column with two nullable Budget references, SourceBudgetId
 * and AcceptedBudgetId. Each is bound to Budget.Id by a foreign key with no cascade rule.
 * SourceBudgetId then starts as a copy of BudgetId.
 */
using FluentMigrator;
using System;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [FluentMigrator.Migration(20180821100000)]
    public class M20180821100000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The whole change depends on RequireReview still existing, so a database that has
            // already been converted skips it rather than failing on duplicate columns.
            if (Schema.Table("TenderBudget").Column("RequireReview").Exists())
            {
                Delete.Column("RequireReview").FromTable("TenderBudget");
                Create.Column("SourceBudgetId").OnTable("TenderBudget").AsGuid().Nullable();
                Create.Column("AcceptedBudgetId").OnTable("TenderBudget").AsGuid().Nullable();
                Create.ForeignKey()
                              .FromTable("TenderBudget").ForeignColumn("SourceBudgetId")
                              .ToTable("Budget").PrimaryColumn("Id")
                              .OnDeleteOrUpdate(Rule.None);
                Create.ForeignKey()
                             .FromTable("TenderBudget").ForeignColumn("AcceptedBudgetId")
                             .ToTable("Budget").PrimaryColumn("Id")
                             .OnDeleteOrUpdate(Rule.None);

                // AcceptedBudgetId is left null on every existing row.
                Execute.Sql("update TenderBudget set SourceBudgetId = BudgetId");
            }
        }

        public override void Down()
        {
            
        }
    }
}
