/*
 * Drops the export status column from OutgoingInvoice only when it exists, so a database that
 * lacks it is left unchanged.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240410150000)]
public class M20240410150000 : FluentMigrator.Migration {
  public override void Up() {
    if (Schema.Table("OutgoingInvoice").Column("VismaExportStatus").Exists()) {
      Delete.Column("VismaExportStatus").FromTable("OutgoingInvoice");
    }
  }

  public override void Down() {
  }
}
