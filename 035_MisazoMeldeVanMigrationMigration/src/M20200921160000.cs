/*
 * Creates the RevisionXml table when it is absent, and in the same branch makes
 * MeasurementObject.Name required with up to 1000 characters. Id is a GUID primary key kept
 * nonclustered, while rows are clustered on the identity ClusterId.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200921160000L)]
    public class M20200921160000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(!Schema.Table("RevisionXml").Exists())
            {
                // Making Name not-null fails if any existing row has a null Name.
                Alter.Table("MeasurementObject").AlterColumn("Name").AsString(1000).NotNullable();
                Create.Table("RevisionXml").WithColumn("Id").AsGuid().WithColumn("Xml").AsBinary(Int32.MaxValue).NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                    .WithColumn("ClusterId").AsInt32().Identity();

                // The primary key is added through raw SQL so it can be declared NONCLUSTERED,
                // which leaves the single clustered index for ClusterId on the next line.
                Execute.Sql("ALTER TABLE [RevisionXml] ADD  CONSTRAINT [PK_RevisionXml] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
                Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_RevisionXml_ClusterId ON [RevisionXml] ([ClusterId])");
            }
        }

        public override void Down()
        {
        }
    }
}
