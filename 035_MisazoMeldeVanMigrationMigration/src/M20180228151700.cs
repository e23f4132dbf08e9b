/*
 * Turns references to Standard, WorkCode and WorkCodeVariable into copied values on Budget,
 * ExperienceBank and BudgetDescriptionMatrix, then drops the linking columns. Each of the two
 * blocks is guarded by a column it removes, so either one can be skipped on its own.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180228151700)]
    public class M20180228151700 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("Budget").Column("WorkCodeStandardId").Exists() == true)
            {
                // SourceWorkCode is overwritten for every linked budget, while WorkCode is filled
                // only where it is empty, so values already there are kept.
                Execute.Sql(@"update b set b.SourceWorkCode = w.Code from Budget b inner join WorkCode w on w.Id = b.WorkCodeId");
                Execute.Sql(@"update b set b.WorkCode = w.Code from Budget b inner join WorkCode w on w.Id = b.WorkCodeId where b.WorkCode is null");
                Delete.ForeignKey("FK_Budget_WorkCode").OnTable("Budget");
                Delete.Column("WorkCodeId").FromTable("Budget");

                // Numbers custom standards after the highest existing custom revision, one row at
                // a time through the running variable. With a maximum of 3 and three custom rows,
                // they get 4, 5 and 6; with no revisions, isnull starts at 0 and they get 1, 2 and
                // 3. No ORDER BY decides which row gets which number.
                Execute.Sql(@"declare @i int
					select @i = isnull(max(Revision),0) from [Standard] where IsCustom = 1
					update [Standard] set [Type] = 'Custom', @i=@i+1, Revision = @i where IsCustom = 1");
                // The default constraint is removed first because SQL Server will not drop a
                // column that still has one.
                Delete.DefaultConstraint().OnTable("Standard").OnColumn("IsCustom");
                Delete.Column("IsCustom").FromTable("Standard");

                Create.Column("Standard").OnTable("Budget").AsString(50).Nullable();
                // Type 'Custom' with Revision 4 gives 'Custom:4', and a null Revision gives just
                // the Type. This has to run before WorkCodeStandardId is deleted.
                Execute.Sql(@"update b set b.[Standard] = s.[Type] + case when s.Revision is null then '' else ':'+CAST(s.Revision AS nvarchar(20)) end
					from Budget b inner join [Standard] s on s.Id = b.WorkCodeStandardId");
                Delete.ForeignKey("FK_Budget_WorkCodeStandard").OnTable("Budget");
                Delete.Column("WorkCodeStandardId").FromTable("Budget");

                Create.Column("Standard").OnTable("ExperienceBank").AsString(50).Nullable();
                Execute.Sql(@"update b set b.[Standard] = s.[Type] + case when s.Revision is null then '' else ':'+CAST(s.Revision AS nvarchar(20)) end
					from ExperienceBank b inner join [Standard] s on s.Id = b.WorkCodeStandardId");
                Delete.ForeignKey("FK_ExperienceBank_WorkCodeStandard").OnTable("ExperienceBank");
                Delete.Column("WorkCodeStandardId").FromTable("ExperienceBank");
            }

            if (Schema.Table("WorkCodeVariableValue").Column("SequenceNr").Exists() == true)
            {
                Delete.DefaultConstraint().OnTable("WorkCodeVariableValue").OnColumn("SequenceNr");
                Delete.Column("SequenceNr").FromTable("WorkCodeVariableValue");

                // Fills Title and Value from the variable tables only where the matrix row has
                // none. It must run while the ID columns still exist.
                Execute.Sql(@"update m set Title = v.Title
					from BudgetDescriptionMatrix m
					inner join WorkCodeVariable v on v.ID = m.WorkCodeVariableID
					where m.Title is null");
                Execute.Sql(@"update m set [Value] = v.[Value]
					from BudgetDescriptionMatrix m
					inner join WorkCodeVariableValue v on v.ID = m.WorkCodeVariableValueID
					where m.[Value] is null");
                Rename.Column("Title").OnTable("WorkCodeVariable").To("Keyword");
                Rename.Column("Title").OnTable("BudgetDescriptionMatrix").To("Keyword");
                Delete.ForeignKey("FK_BudgetDescriptionMatrix_WorkCodeVariable").OnTable("BudgetDescriptionMatrix");
                Delete.ForeignKey("FK_BudgetDescriptionMatrix_WorkCodeVariableValue").OnTable("BudgetDescriptionMatrix");
                Delete.Column("WorkCodeVariableValueId").FromTable("BudgetDescriptionMatrix");
                Delete.Column("WorkCodeVariableId").FromTable("BudgetDescriptionMatrix");
                // A non-empty CustomValue wins over the copied Value, so this runs last, just
                // before CustomValue is dropped.
                Execute.Sql(@"update BudgetDescriptionMatrix set [Value] = CustomValue where CustomValue is not null and CustomValue != ''");
                Delete.Column("CustomValue").FromTable("BudgetDescriptionMatrix");
            }
        }

        public override void Down()
        {
            
        }
    }
}
