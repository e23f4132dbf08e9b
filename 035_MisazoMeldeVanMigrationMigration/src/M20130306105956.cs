/*
 * Adds four nullable 300-character string columns to tbl_Customer, for second and third address
 * lines and second and third visit-address lines. Each column has its own existence check, so a
 * rerun, or a database that already has some of them, adds only the missing columns.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// FluentMigrator orders and records applied migrations by this attribute number, so the number
    /// must stay unique across all migrations.
    /// </summary>
    [Migration(20130306105956)]
    public class M20130306105956 : FluentMigrator.Migration
    {
        public override void Up() {
            // Nullable lets the column be added to a table that already holds customers without
            // supplying a value for those rows.
            if (!Schema.Table("tbl_Customer").Column("Address2").Exists())
            {
                Alter.Table("tbl_Customer")
                    .AddColumn("Address2")
                    .AsString(300)
                    .Nullable();
            }

            if (!Schema.Table("tbl_Customer").Column("Address3").Exists())
            {
                Alter.Table("tbl_Customer")
                    .AddColumn("Address3")
                    .AsString(300)
                    .Nullable();
            }

            if (!Schema.Table("tbl_Customer").Column("VisitAddress2").Exists())
            {
                Alter.Table("tbl_Customer")
                    .AddColumn("VisitAddress2")
                    .AsString(300)
                    .Nullable();
            }

            if (!Schema.Table("tbl_Customer").Column("VisitAddress3").Exists())
            {
                Alter.Table("tbl_Customer")
                    .AddColumn("VisitAddress3")
                    .AsString(300)
                    .Nullable();
            }
        }

        public override void Down() { }
    }
}
