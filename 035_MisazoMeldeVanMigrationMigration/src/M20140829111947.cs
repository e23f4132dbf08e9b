/*
 * Creates the OrderSync table with raw T-SQL when it is missing, and renames ProjectRecentSync to
 * ProjectSync, together with three of its constraints, while the old name still exists. Each step
 * is guarded by an existence check, so running it again on an updated database changes nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20140829111947)]
    public class M20140829111947 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("OrderSync").Exists())
            {
                // SQL Server fills RowVersion, a timestamp column, and changes it on every write.
                // WITH CHECK validates existing rows, and the new table has none.
                Execute.Sql(@"
                CREATE TABLE [dbo].[OrderSync](
	                [ID] [uniqueidentifier] NOT NULL,
	                [OrderID] [uniqueidentifier] NOT NULL,
	                [UserID] [uniqueidentifier] NOT NULL,
	                [Date] [datetime] NULL,
	                [Created] [datetime] NULL,
	                [Modified] [datetime] NULL,
	                [IsDeleted] [bit] NOT NULL,
	                [ModifiedBy] [uniqueidentifier] NULL,
	                [RowVersion] [timestamp] NOT NULL,
                 CONSTRAINT [PK_OrderSync] PRIMARY KEY CLUSTERED 
                (
	                [ID] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ALTER TABLE [dbo].[OrderSync]  WITH CHECK ADD  CONSTRAINT [FK_OrderSync_User] FOREIGN KEY([UserID]) REFERENCES [dbo].[User] ([ID]);
                ALTER TABLE [dbo].[OrderSync] CHECK CONSTRAINT [FK_OrderSync_User];");
            }

            if (Schema.Table("ProjectRecentSync").Exists())
            {
                Rename.Table("ProjectRecentSync").To("ProjectSync");
                // Renaming a table keeps its old constraint names, so the primary key, foreign key
                // and default constraint are renamed one by one.
                Execute.Sql(@"sp_rename N'PK_ProjectRecentSync', N'PK_ProjectSync', N'OBJECT'");
                Execute.Sql(@"sp_rename N'FK_ProjectRecentSync_User', N'FK_ProjectSync_User', N'OBJECT'");
                Execute.Sql(@"sp_rename N'DF_ProjectRecentSync_IsDeleted', N'DF_ProjectSync_IsDeleted', N'OBJECT'");
            }
        }

        /// <summary>
        /// Down has no steps; rolling back keeps OrderSync and the new names.
        /// </summary>
        public override void Down()
        {
        }
    }
}
