/*
 * Moves the winner flag from Subcontractor into a new OfferRevision table, with one revision per
 * subcontractor, then points every Offer at its subcontractor's revision. Up runs only when
 * OfferRevision is absent, so a database that already has it is left as is.
 */
using System.Data;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20230213100000)]
    public class M20230213100000 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("OfferRevision").Exists())
            {
                Create.Table("OfferRevision")
                    .WithColumn("Id").AsGuid()
                    .WithColumn("SubcontractorId").AsGuid().NotNullable()
                    .WithColumn("Notes").AsString(int.MaxValue).Nullable()
                    .WithColumn("IsWinner").AsBoolean().NotNullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
                    .WithColumn("ClusterId").AsInt32().Identity();

                // Id becomes a nonclustered primary key and the identity ClusterId gets the
                // clustered index, so rows are stored in insert order rather than by GUID.
                Execute.Sql("ALTER TABLE [OfferRevision] ADD CONSTRAINT [PK_OfferRevision] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
                Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_OfferRevision_ClusterId ON [OfferRevision] ([ClusterId])");

                Create.ForeignKey().FromTable("OfferRevision").ForeignColumn("SubcontractorId").ToTable("Subcontractor")
                    .PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);
                
                // Notes stays null, and the remaining columns are filled by their defaults or by
                // the server; this copy must run before IsWinner is dropped below.
                Execute.Sql("INSERT INTO [OfferRevision](Id,SubcontractorId,IsWinner,IsDeleted) SELECT newid(),Id,IsWinner,IsDeleted FROM [Subcontractor]");
                
                // SQL Server will not drop a column that is still bound to a default constraint,
                // so the constraint goes first.
                Delete.DefaultConstraint().OnTable("Subcontractor").OnColumn("IsWinner");
                Delete.Column("IsWinner").FromTable("Subcontractor");
                
                Create.Column("OfferRevisionId").OnTable("Offer").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Offer").ForeignColumn("OfferRevisionId").ToTable("OfferRevision")
                    .PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);
                
                // With exactly one revision per subcontractor, each offer with SubcontractorId S
                // gets the single revision whose SubcontractorId is S.
                Execute.Sql("UPDATE o SET OfferRevisionId=r.Id FROM [Offer] o INNER JOIN [OfferRevision] r on r.SubcontractorId=o.SubcontractorId");
                
                // This fails if any offer matched no revision, such as one with a null
                // SubcontractorId.
                Alter.Table("Offer").AlterColumn("OfferRevisionId").AsGuid().NotNullable();
            }
        }

        public override void Down()
        {
            
        }
    }
}
