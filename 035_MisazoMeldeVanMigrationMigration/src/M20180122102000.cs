/*
 * Removes the ModifiedBy column from every table that has one, except Addition and Resource. Six
 * named ModifiedBy foreign keys are dropped first, because SQL Server will not drop a column that
 * a foreign key constraint still uses. A T-SQL cursor over the system catalog then drops each
 * remaining column, together with its default constraint when it has one.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(201801221020_00)]
	public class M20180122102000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Each foreign key is dropped only if it exists, so a database without it does not
			// fail here.
			if (Schema.Table("Order").Constraint("FK_Order_ModifiedBy_User_ID").Exists())
			{
				Delete.ForeignKey("FK_Order_ModifiedBy_User_ID").OnTable("Order");
			}
			if (Schema.Table("AdditionNS8405").Constraint("FK_AdditionNS8405_ModifiedBy_User_ID").Exists())
			{
				Delete.ForeignKey("FK_AdditionNS8405_ModifiedBy_User_ID").OnTable("AdditionNS8405");
			}
			if (Schema.Table("AdditionNS8406").Constraint("FK_AdditionNS8406_ModifiedBy_User_ID").Exists())
			{
				Delete.ForeignKey("FK_AdditionNS8406_ModifiedBy_User_ID").OnTable("AdditionNS8406");
			}
			if (Schema.Table("AdditionNS8407").Constraint("FK_AdditionNS8407_ModifiedBy_User_ID").Exists())
			{
				Delete.ForeignKey("FK_AdditionNS8407_ModifiedBy_User_ID").OnTable("AdditionNS8407");
			}
			if (Schema.Table("AdditionNS8415").Constraint("FK_AdditionNS8415_ModifiedBy_User_ID").Exists())
			{
				Delete.ForeignKey("FK_AdditionNS8415_ModifiedBy_User_ID").OnTable("AdditionNS8415");
			}
			if (Schema.Table("AdditionRegular").Constraint("FK_AdditionRegular_ModifiedBy_User_ID").Exists())
			{
				Delete.ForeignKey("FK_AdditionRegular_ModifiedBy_User_ID").OnTable("AdditionRegular");
			}
			// Joining sys.columns on the name ModifiedBy lists only tables that have that column.
			// The left join to sys.default_constraints returns a NULL name when the column has no
			// default. A default must go with its column, so the else branch drops both in one
			// ALTER TABLE; for a table T with default D it runs DROP CONSTRAINT [D], COLUMN
			// [ModifiedBy].
			Execute.Sql(@"
				DECLARE @t NVARCHAR(MAX)
				DECLARE @d NVARCHAR(MAX)
				DECLARE list CURSOR FOR
				SELECT t.name, d.name FROM sys.tables t
				inner join sys.columns c on c.[object_id] = t.[object_id] and c.name = 'ModifiedBy'
				left join sys.default_constraints d on d.[object_id] = c.default_object_id
				where t.name not in ('Addition', 'Resource')
				order by t.name

				OPEN list
				FETCH NEXT FROM list INTO @t, @d
				WHILE @@FETCH_STATUS = 0
				BEGIN
					if @d is null
					begin
						exec('ALTER TABLE [' + @t + '] DROP COLUMN [ModifiedBy]');
					end
					else
					begin
						exec('ALTER TABLE [' + @t + '] DROP CONSTRAINT [' + @d + '], COLUMN [ModifiedBy]');
					end
					FETCH NEXT FROM list INTO @t, @d
				END
				CLOSE list
				DEALLOCATE list");
		}

		public override void Down()
		{
		}
	}
}
