/*
 * Drops each of the five ServiceBus tables that exists, then runs the embedded ServiceBus.sql
 * script, so the script starts with none of those tables present.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240405115449)]
public class M20240405115449 : FluentMigrator.Migration {
  public override void Up() {
    if (Schema.Table("ServiceBus").Exists())
      Delete.Table("ServiceBus");
    if (Schema.Table("ServiceBus.Delayed").Exists())
      Delete.Table("ServiceBus.Delayed");
    if (Schema.Table("ServiceBusAudit").Exists())
      Delete.Table("ServiceBusAudit");
    if (Schema.Table("ServiceBusError").Exists())
      Delete.Table("ServiceBusError");
    if (Schema.Table("ServiceBusSubscription").Exists())
      Delete.Table("ServiceBusSubscription");

    Execute.EmbeddedScript("ServiceBus.sql");
  }

  public override void Down() {
  }
}
