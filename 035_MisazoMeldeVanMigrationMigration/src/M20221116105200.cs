/*
 * Moves work-code variables into a new JSON column WorkCode.Variables, then drops
 * WorkCodeVariableValue and WorkCodeVariable. Each code gets an array of {Keyword, Name, Values}
 * in SequenceNr order, with Values sorted by Nr; codes without variables stay null.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20221116105200)]
public class M20221116105200 : FluentMigrator.Migration
{
	public override void Up()
	{
		if (!base.Schema.Table("WorkCode").Column("Variables").Exists())
		{
			base.Create.Column("Variables").OnTable("WorkCode").AsString(int.MaxValue).Nullable();

			// try migrate from old WorkCodeVariable table to Json column in WorkCode table
			base.Execute.Sql(@"
				update w set [Variables] =
				(
					select v.[Keyword], v.[Name],
					(
						select vv.[Nr], vv.[Value] from WorkCodeVariableValue vv where vv.WorkCodeVariableId=v.Id order by vv.[Nr] FOR JSON PATH
					) as [Values]
					from WorkCodeVariable v where v.WorkCodeId = w.Id order by v.[SequenceNr] FOR JSON PATH
				)
				from WorkCode w");

			// The existence check on Variables keeps a rerun from dropping tables that are already
			// gone.
			base.Delete.Table("WorkCodeVariableValue");

			base.Delete.Table("WorkCodeVariable");
		}
	}

	public override void Down()
	{
	}
}
