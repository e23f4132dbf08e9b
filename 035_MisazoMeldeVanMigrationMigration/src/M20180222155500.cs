/*
 * Converts the address-category code columns on CustomerContactsBySpeciality and WorkerAddress
 * from text codes into non-null byte columns named AddressCategory, then deletes the
 * DimAddressCategory and DimAdditionStandardText tables. Up works in a fixed order: it drops the
 * foreign keys, rewrites each code as a number, renames the columns, changes their type, and only
 * then deletes the tables. The whole body is skipped once DimAddressCategory is gone, so a
 * database that was already converted is left untouched.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180222155500)]
    public class M20180222155500 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("DimAddressCategory").Exists())
            {
                // The foreign keys must go first, because the rewritten numbers no longer match
                // keys in DimAddressCategory, and that table is deleted below.
                Delete.ForeignKey("FK_CustomerContactsBySpeciality_DimAddressCategory").OnTable("CustomerContactsBySpeciality");
                Delete.ForeignKey("FK_WorkerAddress_DimAddressCategory").OnTable("WorkerAddress");

                Execute.Sql(@"update CustomerContactsBySpeciality set DimAddressCategoryId = 1 where DimAddressCategoryId = 'ADDRESS'");
                Execute.Sql(@"update CustomerContactsBySpeciality set DimAddressCategoryId = 2 where DimAddressCategoryId = 'EMAIL'");
                Execute.Sql(@"update CustomerContactsBySpeciality set DimAddressCategoryId = 3 where DimAddressCategoryId = 'FAX'");
                Execute.Sql(@"update CustomerContactsBySpeciality set DimAddressCategoryId = 4 where DimAddressCategoryId = 'MOBILE'");
                Execute.Sql(@"update CustomerContactsBySpeciality set DimAddressCategoryId = 5 where DimAddressCategoryId = 'PHONE'");
                Execute.Sql(@"update CustomerContactsBySpeciality set DimAddressCategoryId = 6 where DimAddressCategoryId = 'WEB'");
                // Nulls become 0 here because the column is made NOT NULL below, and that change
                // would fail on any remaining null row. The byte conversion also needs every other
                // row to hold one of the codes listed above.
                Execute.Sql(@"update CustomerContactsBySpeciality set DimAddressCategoryId = 0 where DimAddressCategoryId is null");

                Execute.Sql(@"update WorkerAddress set DimAddressCategoryId = 1 where DimAddressCategoryId = 'ADDRESS'");
                Execute.Sql(@"update WorkerAddress set DimAddressCategoryId = 2 where DimAddressCategoryId = 'EMAIL'");
                Execute.Sql(@"update WorkerAddress set DimAddressCategoryId = 3 where DimAddressCategoryId = 'FAX'");
                Execute.Sql(@"update WorkerAddress set DimAddressCategoryId = 4 where DimAddressCategoryId = 'MOBILE'");
                Execute.Sql(@"update WorkerAddress set DimAddressCategoryId = 5 where DimAddressCategoryId = 'PHONE'");
                Execute.Sql(@"update WorkerAddress set DimAddressCategoryId = 6 where DimAddressCategoryId = 'WEB'");
                Execute.Sql(@"update WorkerAddress set DimAddressCategoryId = 0 where DimAddressCategoryId is null");

                // The rename happens before the alter, so the type change below must use the new
                // column name.
                Rename.Column("DimAddressCategoryId").OnTable("CustomerContactsBySpeciality").To("AddressCategory");
                Rename.Column("DimAddressCategoryId").OnTable("WorkerAddress").To("AddressCategory");

                Alter.Table("CustomerContactsBySpeciality").AlterColumn("AddressCategory").AsByte().NotNullable();
                Alter.Table("WorkerAddress").AlterColumn("AddressCategory").AsByte().NotNullable();

                Delete.Table("DimAddressCategory");
                Delete.Table("DimAdditionStandardText");
            }
        }

        public override void Down()
        {
        }
    }
}
