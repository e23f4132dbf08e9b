/*
 * Adds a required SourceProjectId to LinkedProject, with a second foreign key into Project, so
 * each link row names two projects.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Added "SourceProjectId" for the "LinkedProject" table.
    /// </summary>
    [Migration(20220221192533, TransactionBehavior.Default)]
    public class M20220221192533 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            if (!Schema.Table("LinkedProject").Column("SourceProjectId").Exists())
            {
                // The column is NOT NULL and has no default, so SQL Server accepts this step only
                // while LinkedProject has no rows.
                Create.Column("SourceProjectId").OnTable("LinkedProject").AsGuid().NotNullable();
                // As with ProjectId, Rule.None blocks deleting a Project that is still referenced
                // here.
                Create.ForeignKey().FromTable("LinkedProject").ForeignColumn("SourceProjectId").ToTable("Project").PrimaryColumn("Id")
                    .OnDeleteOrUpdate(Rule.None);
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
