/*
 * Adds two required decimal(24,6) columns, Risk1Percent and Risk2Percent, to Budget and sets both
 * to 0 on existing rows.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Add Risk1Percent and Risk2Percent columns to Budget table.
	/// </summary>
	[Migration(20220706100300, TransactionBehavior.Default)]
	public class M20220706100300 : FluentMigrator.Migration
	{
		/// <inheritdoc />
		public override void Up()
		{
			// Only Risk1Percent is checked, so the two columns are treated as always added
			// together.
			if (!Schema.Table("Budget").Column("Risk1Percent").Exists())
			{
				// Both columns start nullable so that the single update below can fill existing
				// rows before NOT NULL is applied to each one.
				Create.Column("Risk1Percent").OnTable("Budget").AsDecimal(24, 6).Nullable();
				Create.Column("Risk2Percent").OnTable("Budget").AsDecimal(24, 6).Nullable();
				Execute.Sql("update [Budget] set Risk1Percent=0,Risk2Percent=0");
				Alter.Table("Budget").AlterColumn("Risk1Percent").AsDecimal(24, 6).NotNullable();
				Alter.Table("Budget").AlterColumn("Risk2Percent").AsDecimal(24, 6).NotNullable();
			}
		}

		/// <inheritdoc />
		public override void Down()
		{
		}
	}
}
