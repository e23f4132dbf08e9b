/*
 * Turns each Order row into a new Project row, moving Number, StartDate, EndDate, DefaultVATRate,
 * DimProjectStatusID, CustomerID and CustomerContactPersonID onto Project and keeping a
 * Project.OrderID link back. Seven child tables that pointed at Order get their ProjectID filled
 * through that link and then lose their OrderID column; five of them have ProjectID made required.
 * Separately, Addition.AdditionalOrderDate is dropped if present.
 */
using System.Data;
using FluentMigrator;
using FluentMigrator.Builders.Create;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20140909112125)]
    public class M20140909112125 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("Project").Column("OrderID").Exists())
            {
                // Added before the insert so that the copy can record which Order each new Project
                // came from.
                Alter.Table("Project").AddColumn("OrderID").AsGuid().Nullable();
                Create.ForeignKey().FromTable("Project").ForeignColumn("OrderID").ToTable("Order").PrimaryColumn("ID").OnDeleteOrUpdate(Rule.None);

                // Creates one Project per Order with a fresh newid() key. The eight flag and
                // percent columns start at 0, and Order.ID goes to OrderID, so Order X becomes a
                // Project with OrderID = X. Order is bracketed because ORDER is a reserved word.
                // This must run before Order's columns are dropped, since it reads them.
                Execute.Sql(@"insert into Project
						(ID, Number, DimProjectStatusID, CustomerContactPersonID, CustomerID, EndDate, StartDate, DefaultVATRate, IsDeleted, Created, ModifiedBy, Modified,
						IsPriceImported, IsBudgetLocked, DepositPercent, IsPriceFixed, MaxDepositPercent, IsTextRedigationAllowed, IsInSmartDok, IsFromSmartDok, OrderID)
					select
						newid(), Number, DimProjectStatusID, CustomerContactPersonID, CustomerID, EndDate, StartDate, DefaultVATRate, IsDeleted, Created, ModifiedBy, Modified,
						0, 0, 0, 0, 0, 0, 0, 0, ID
					from [Order]");

                // Foreign keys are removed before their columns because SQL Server will not drop a
                // column a constraint references.
                Delete.ForeignKey("FK_Order_CustomerContactPersonID_CustomerContactPerson_ID").OnTable("Order");
                Delete.ForeignKey("FK_Order_CustomerID_Customer_ID").OnTable("Order");
                Delete.ForeignKey("FK_Order_DimProjectStatusID_DimProjectStatus_ID").OnTable("Order");
                Delete.Column("Number").FromTable("Order");
                Delete.Column("EndDate").FromTable("Order");
                Delete.Column("StartDate").FromTable("Order");
                Delete.Column("DefaultVATRate").FromTable("Order");
                Delete.Column("DimProjectStatusID").FromTable("Order");
                Delete.Column("CustomerContactPersonID").FromTable("Order");
                Delete.Column("CustomerID").FromTable("Order");

                // Only rows whose ProjectID is still NULL are set, so existing project links are
                // kept; rows whose OrderID matches no Project stay NULL.
                Execute.Sql(@"update b set b.ProjectID = p.ID from Budget b inner join Project p on p.OrderID = b.OrderID where b.ProjectID is null");
                Execute.Sql(@"update oi set oi.ProjectID = p.ID from OutgoingInvoice oi inner join Project p on p.OrderID = oi.OrderID where oi.ProjectID is null");
                Execute.Sql(@"update pc set pc.ProjectID = p.ID from PostnrChapter pc inner join Project p on p.OrderID = pc.OrderID where pc.ProjectID is null");
                Execute.Sql(@"update pc set pc.ProjectID = p.ID from PostnrLevel pc inner join Project p on p.OrderID = pc.OrderID where pc.ProjectID is null");
                Execute.Sql(@"update r set r.ProjectID = p.ID from Resource r inner join Project p on p.OrderID = r.OrderID where r.ProjectID is null");
                Execute.Sql(@"update t set t.ProjectID = p.ID from Timework t inner join Project p on p.OrderID = t.OrderID where t.ProjectID is null");
                Execute.Sql(@"update up set up.ProjectID = p.ID from UserProject up inner join Project p on p.OrderID = up.OrderID where up.ProjectID is null");

                Delete.ForeignKey("FK_Budget_OrderID_Order_ID").OnTable("Budget");
                Delete.ForeignKey("FK_OutgoingInvoice_OrderID_Order_ID").OnTable("OutgoingInvoice");
                Delete.ForeignKey("FK_PostnrChapter_OrderID_Order_ID").OnTable("PostnrChapter");
                Delete.ForeignKey("FK_PostnrLevel_OrderID_Order_ID").OnTable("PostnrLevel");
                Delete.ForeignKey("FK_Resource_OrderID_Order_ID").OnTable("Resource");
                Delete.ForeignKey("FK_Timework_OrderID_Order_ID").OnTable("Timework");
                Delete.ForeignKey("FK_UserProject_OrderID_Order_ID").OnTable("UserProject");
                Delete.Column("OrderID").FromTable("Budget");
                Delete.Column("OrderID").FromTable("OutgoingInvoice");
                Delete.Column("OrderID").FromTable("PostnrChapter");
                Delete.Column("OrderID").FromTable("PostnrLevel");
                Delete.Column("OrderID").FromTable("Resource");
                Delete.Column("OrderID").FromTable("Timework");
                Delete.Column("OrderID").FromTable("UserProject");

                // Resource and Timework keep a nullable ProjectID. For the other five tables, any
                // row still NULL after the updates above makes this alter fail.
                Alter.Table("Budget").AlterColumn("ProjectID").AsGuid().NotNullable();
                Alter.Table("OutgoingInvoice").AlterColumn("ProjectID").AsGuid().NotNullable();
                Alter.Table("PostnrChapter").AlterColumn("ProjectID").AsGuid().NotNullable();
                Alter.Table("PostnrLevel").AlterColumn("ProjectID").AsGuid().NotNullable();
                Alter.Table("UserProject").AlterColumn("ProjectID").AsGuid().NotNullable();
            }

            // This check is separate from the block above, so the drop runs even when
            // Project.OrderID already exists.
            if (Schema.Table("Addition").Column("AdditionalOrderDate").Exists())
            {
                Delete.Column("AdditionalOrderDate").FromTable("Addition");
            }
        }

        /// <summary>
        /// Down has no steps, so rolling back leaves the merged data in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
