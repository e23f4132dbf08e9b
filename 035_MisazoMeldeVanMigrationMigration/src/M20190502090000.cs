/*
 * Moves the quantity lines of BudgetItem into a JSON text column on BudgetXml and then drops
 * BudgetItem. The column creation, the data copy and the drop are queued in that order, so the
 * copy can write to the new column while the old table still exists.
 */
using FluentMigrator;
using System;
using Dapper;
using System.Linq;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using System.Data;
using System.Text.Json;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190502090000, TransactionBehavior.Default)]
    public class M20190502090000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("BudgetItem").Exists())
            {
                Create.Column("PriceInfoQuantities").OnTable("BudgetXml").AsString(int.MaxValue).Nullable();

                Execute.WithConnection((conn, tran) =>
                {
                    // Only rows where both the item and its BudgetXml are not soft-deleted are
                    // read. A BudgetXml with no live items keeps a null PriceInfoQuantities.
                    var r = conn.Query(@"select x.Id, i.Quantity, i.[Text], i.SubsetId from BudgetItem i
						inner join BudgetXml x on x.BudgetId = i.BudgetId
						where x.IsDeleted=0 and i.IsDeleted=0", transaction: tran);

                    // Rows are grouped by BudgetXml Id, so three items under one budget become a
                    // single update that writes a three-element JSON array.
                    foreach (var g in r.GroupBy(p => p.Id))
                    {
                        var value = JsonSerializer.Serialize(g.Select(p => new PriceInfoQuantity
                        {
                            Quantity = p.Quantity,
                            Text = p.Text,
                            SubsetId = p.SubsetId
                        }).ToArray());

                        // The update runs on the migration's transaction through tran, so it is
                        // part of the same unit of work as the schema changes.
                        conn.Execute("update BudgetXml set PriceInfoQuantities=@piqs where Id=@Key", new
                        {
                            piqs = value,
                            Key = g.Key
                        }, transaction: tran);
                    }
                });

                Delete.Table("BudgetItem");
            }
        }

        public override void Down()
        {
        }
    }    
}
