/*
 * Drops the KeyVault table if present and, only when ServiceBusSettings is absent, creates it with
 * a nonclustered primary key on Id, a unique clustered index on the identity ClusterId, and one
 * seeded row.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20240403120300)]
public class M20240403120300 : FluentMigrator.Migration {
  public override void Up() {
    // Each step checks for existence first, so a database already in this state is left unchanged.
    if (Schema.Table("KeyVault").Exists())
      Delete.Table("KeyVault");
    if (!Schema.Table("ServiceBusSettings").Exists()) {
      Create.Table("ServiceBusSettings")
        .WithColumn("Id").AsGuid()
        .WithColumn("DatabaseId").AsGuid().NotNullable()
        .WithColumn("VismaHeartbeat").AsDateTime().Nullable()
        .WithColumn("SmartDokHeartbeat").AsDateTime().Nullable()
        .WithColumn("DitioHeartbeat").AsDateTime().Nullable()
        .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
        .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
        .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentDateTime)
        .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
        .WithColumn("ClusterId").AsInt32().Identity()
        ;
      // The key is added in raw SQL so that it can be NONCLUSTERED, which leaves the clustered
      // index free for ClusterId.
      Execute.Sql(@"ALTER TABLE [ServiceBusSettings] ADD CONSTRAINT [PK_ServiceBusSettings] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
      Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_ServiceBusSettings_ClusterId ON [ServiceBusSettings] ([ClusterId])");
      // Seeds exactly one row with new GUIDs; the other columns take their defaults or stay null.
      Execute.Sql("INSERT INTO [ServiceBusSettings] (Id, DatabaseId) VALUES (newid(), newid())");
    }
  }

  public override void Down() {
  }
}
