/*
 * Replaces UserDefinedField's Name text with a required byte Type and then drops Name. The whole
 * step is skipped when Type already exists.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20231027102000)]
public class M20231027102000 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (Schema.Table("UserDefinedField").Column("Type").Exists()) return;

        // Type starts out nullable so that rows can be filled in before NOT NULL is applied.
        Create.Column("Type").OnTable("UserDefinedField").AsByte().Nullable();

        // Each listed Name maps to a fixed Type value; for example, a row named 'Tender' gets 6.
        // Names that match none of these end up as 0 through the last update, so the NOT NULL
        // alter that follows finds no nulls.
        Execute.Sql("update UserDefinedField set [Type]=1 where [Name]='Budget'");
        Execute.Sql("update UserDefinedField set [Type]=2 where [Name]='Addition'");
        Execute.Sql("update UserDefinedField set [Type]=3 where [Name]='IncomingInvoice'");
        Execute.Sql("update UserDefinedField set [Type]=4 where [Name]='IncomingInvoiceItem'");
        Execute.Sql("update UserDefinedField set [Type]=5 where [Name]='Resource'");
        Execute.Sql("update UserDefinedField set [Type]=6 where [Name]='Tender'");
        Execute.Sql("update UserDefinedField set [Type]=7 where [Name]='Subcontractor'");
        Execute.Sql("update UserDefinedField set [Type]=8 where [Name]='Project'");
        Execute.Sql("update UserDefinedField set [Type]=9 where [Name]='Customer'");
        Execute.Sql("update UserDefinedField set [Type]=0 where [Type] is null");

        Alter.Table("UserDefinedField").AlterColumn("Type").AsByte().NotNullable();

        // Name is dropped only after Type has been filled, because the updates above read it.
        Delete.Column("Name").FromTable("UserDefinedField");
    }

    public override void Down()
    {
    }
}
