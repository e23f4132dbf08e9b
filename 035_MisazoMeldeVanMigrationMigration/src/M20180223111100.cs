/*
 * Turns the Addition table's type and status code columns into non-null byte columns and removes
 * the DimAdditionType and DimAdditionStatus lookup tables. The guard checks for the old
 * DimAdditionTypeId column rather than for a table, so the block is skipped once that column has
 * been renamed. Foreign keys are dropped before any value changes. Codes are then replaced by one
 * UPDATE per code, and each column is renamed and retyped before its lookup table is deleted.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180223111100)]
    public class M20180223111100 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("Addition").Column("DimAdditionTypeId").Exists())
            {
                Delete.ForeignKey("FK_Addition_DimAdditionType").OnTable("Addition");
                Delete.ForeignKey("FK_Addition_DimAdditionStatus").OnTable("Addition");

                // Each UPDATE matches one text code. Rows that were already rewritten now hold
                // digits, so a later statement cannot match them again.
                Execute.Sql(@"update Addition set DimAdditionTypeId = 1 where DimAdditionTypeId = 'DEVIATION'");
                Execute.Sql(@"update Addition set DimAdditionTypeId = 2 where DimAdditionTypeId = 'MESSAGE'");
                Execute.Sql(@"update Addition set DimAdditionTypeId = 3 where DimAdditionTypeId = 'COPY'");
                Execute.Sql(@"update Addition set DimAdditionTypeId = 4 where DimAdditionTypeId = 'DESIRE'");
                Execute.Sql(@"update Addition set DimAdditionTypeId = 5 where DimAdditionTypeId = 'CALCULATION'");
                Execute.Sql(@"update Addition set DimAdditionTypeId = 6 where DimAdditionTypeId = 'TECHNCLAR'");
                Execute.Sql(@"update Addition set DimAdditionTypeId = 7 where DimAdditionTypeId = 'OFFER'");
                Execute.Sql(@"update Addition set DimAdditionTypeId = 8 where DimAdditionTypeId = 'NOTE'");

                Execute.Sql(@"update Addition set DimAdditionStatusId = 1 where DimAdditionStatusId = 'COMPLETED'");
                Execute.Sql(@"update Addition set DimAdditionStatusId = 2 where DimAdditionStatusId = 'REJECTED'");
                Execute.Sql(@"update Addition set DimAdditionStatusId = 3 where DimAdditionStatusId = 'INVOICED'");
                Execute.Sql(@"update Addition set DimAdditionStatusId = 4 where DimAdditionStatusId = 'APPROVED'");
                Execute.Sql(@"update Addition set DimAdditionStatusId = 5 where DimAdditionStatusId = 'MEMO'");
                Execute.Sql(@"update Addition set DimAdditionStatusId = 6 where DimAdditionStatusId = 'WAITING'");
                Execute.Sql(@"update Addition set DimAdditionStatusId = 7 where DimAdditionStatusId = 'DISPUTED'");
                Execute.Sql(@"update Addition set DimAdditionStatusId = 8 where DimAdditionStatusId = 'NOTIFIED'");

                // Only the status column gets a null fallback. AdditionType is made NOT NULL below
                // without one, so it needs every type to be non-null and to be one of the eight
                // codes listed above before it can convert to a byte.
                Execute.Sql(@"update Addition set DimAdditionStatusId = 0 where DimAdditionStatusId is null");

                Rename.Column("DimAdditionTypeId").OnTable("Addition").To("AdditionType");
                Alter.Table("Addition").AlterColumn("AdditionType").AsByte().NotNullable();

                Delete.Table("DimAdditionType");

                Rename.Column("DimAdditionStatusId").OnTable("Addition").To("AdditionStatus");
                Alter.Table("Addition").AlterColumn("AdditionStatus").AsByte().NotNullable();

                Delete.Table("DimAdditionStatus");
            }
        }

        public override void Down()
        {
        }
    }
}
