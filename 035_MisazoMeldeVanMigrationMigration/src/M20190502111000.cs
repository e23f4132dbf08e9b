/*
 * Makes Calculation.ResourceId required by first pointing every null ResourceId at a single
 * placeholder Resource row.
 */
using FluentMigrator;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Domain.Entities;
using FluentMigrator.Expressions;
using Misazo.MeldeVan.Domain.Custom;
using System.Linq;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190502111000, TransactionBehavior.Default)]
    public class M20190502111000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // The insert and update run only if some null exists, so the 'Unspecified' resource is
            // created only when needed. Its id and group id are taken from Resource.UnspecifiedId
            // and ResourceGroup.DirectCostResourceGroupId and concatenated into the SQL text.
            Execute.Sql(@"if exists (select 1 from Calculation where ResourceId is null)
				begin
					insert into[Resource](Id, ResourceGroupId,[Name], ResourceType)
					values('" + Resource.UnspecifiedId + "', '" + ResourceGroup.DirectCostResourceGroupId + @"', 'Unspecified', 0);
					update Calculation set ResourceId = '" + Resource.UnspecifiedId + @"' where ResourceId is null;
				end");


            // This step must come after the update, because changing the column to NOT NULL fails
            // while any nulls remain.
            Alter.Table("Calculation")
                .AlterColumn("ResourceId").AsGuid().NotNullable();
        }
        public override void Down()
        {
        }
    }    
}
