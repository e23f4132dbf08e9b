/*
 * Adds addition grouping per project: an AdditionGroup table linked to Project, an optional group
 * link on Addition, and UseAdditionGroups flags on DefaultProjectSettings and Project. Every step
 * sits inside the check for the AdditionGroup table. So the column and flag additions run only in
 * the same pass that creates that table.
 */
using System.Data;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20141117102750)]
    public class M20141117102750 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // If AdditionGroup already exists, none of the column checks below are reached, even
            // when those columns are missing.
            if (!Schema.Table("AdditionGroup").Exists())
            {
                Create.Table("AdditionGroup")
                  .WithColumn("ID").AsGuid().PrimaryKey()
                  .WithColumn("Name").AsString(100).NotNullable()
                  .WithColumn("ProjectID").AsGuid().NotNullable()
                  .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                  .WithColumn("Created").AsDateTime().Nullable()
                  .WithColumn("Modified").AsDateTime().Nullable()
                  .WithColumn("ModifiedBy").AsGuid().Nullable()
                  .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                ;

                // Rule.None sets no cascade action, so deleting or updating a Project does not
                // touch its groups.
                Create.ForeignKey()
                  .FromTable("AdditionGroup")
                  .ForeignColumn("ProjectID")
                  .ToTable("Project")
                  .PrimaryColumn("ID")
                  .OnDeleteOrUpdate(Rule.None);

                // This comes after the table is created because its foreign key points at
                // AdditionGroup.ID.
                if (!Schema.Table("Addition").Column("AdditionGroupID").Exists())
                {
                    // The column is nullable, so existing additions need no group.
                    Alter.Table("Addition")
                      .AddColumn("AdditionGroupID").AsGuid().Nullable();

                    Create.ForeignKey()
                      .FromTable("Addition")
                      .ForeignColumn("AdditionGroupID")
                      .ToTable("AdditionGroup")
                      .PrimaryColumn("ID")
                      .OnDeleteOrUpdate(Rule.None);
                }

                // The false default fills this non-null column for existing rows, so grouping
                // starts off everywhere.
                if (!Schema.Table("DefaultProjectSettings").Column("UseAdditionGroups").Exists())
                {
                    Alter.Table("DefaultProjectSettings")
                           .AddColumn("UseAdditionGroups").AsBoolean().NotNullable().WithDefaultValue(false);
                }

                if (!Schema.Table("Project").Column("UseAdditionGroups").Exists())
                {
                    Alter.Table("Project")
                           .AddColumn("UseAdditionGroups").AsBoolean().NotNullable().WithDefaultValue(false);
                }
            }
        }


        /// <summary>
        /// Down is empty, so a rollback keeps the table, columns and keys.
        /// </summary>
        public override void Down()
        {
        }
    }
}
