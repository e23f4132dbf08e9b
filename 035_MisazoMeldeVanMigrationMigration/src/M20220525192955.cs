/*
 * Adds a named foreign key from RevisionXml.Id to Revision.Id, so every RevisionXml row must share
 * its Id with an existing Revision.
 */
using FluentMigrator;
using System.Data;

namespace Misazo.MeldeVan.Migration.Migrations
{
    /// <summary>
    /// Added unique FK from table RevisionXml to table Revision.
    /// </summary>
    [Migration(20220525192955, TransactionBehavior.Default)]
    public class M20220525192955 : FluentMigrator.Migration
    {
        /// <inheritdoc />
        public override void Up()
        {
            // The explicit name lets this existence check find the key on reruns. An unnamed key
            // would get a generated name that this check does not match.
            if (!Schema.Table("RevisionXml").Constraint("FK_RevisionXml_Revision").Exists())
            {
                Create.ForeignKey("FK_RevisionXml_Revision").FromTable("RevisionXml").ForeignColumn("Id").ToTable("Revision").PrimaryColumn("Id")
                    .OnDeleteOrUpdate(Rule.None);
            }
        }

        /// <inheritdoc />
        public override void Down()
        {
        }
    }
}
