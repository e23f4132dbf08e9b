/*
 * Moves the XML program version, program name and standard version from Budget onto Revision. Up
 * first adds the three Revision columns. Then, only if all three Budget columns exist, it loads
 * live revisions grouped by project and, for each distinct live Budget combination, updates the
 * matching revision or inserts a new one, before dropping the Budget columns.
 * Budget.XmlProjectName is dropped separately whenever present, and Down is empty.
 */
using System;
using System.Linq;
using Dapper;
using FluentMigrator;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20191017112335)]
public class M20191017112335 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("Revision").Column(nameof(Domain.Entities.Revision.XmlProgramVersion)).Exists())
        {
            Create.Column(nameof(Domain.Entities.Revision.XmlProgramVersion)).OnTable("Revision").AsString(50).Nullable();
        }

        if (!Schema.Table("Revision").Column(nameof(Domain.Entities.Revision.XmlProgramName)).Exists())
        {
            Create.Column(nameof(Domain.Entities.Revision.XmlProgramName)).OnTable("Revision").AsString(100).Nullable();
        }

        if (!Schema.Table("Revision").Column(nameof(Domain.Entities.Revision.XmlStandardVersion)).Exists())
        {
            // Not nullable, so the default 0 fills every existing row.
            Create.Column(nameof(Domain.Entities.Revision.XmlStandardVersion)).OnTable("Revision").AsInt32().NotNullable().WithDefaultValue(0);
        }

        // All three source columns must exist; if any is already gone, no copy runs and none of
        // them is dropped here.
        if (Schema.Table("Budget").Column(nameof(Budget.XmlProgramVersion)).Exists())
            if (Schema.Table("Budget").Column(nameof(Budget.XmlProgramName)).Exists())
                if (Schema.Table("Budget").Column(nameof(Budget.XmlStandardVersion)).Exists())
                {
                    // This queued work runs after the Revision columns above are created and
                    // before the Budget columns below are dropped, following the declared order of
                    // expressions.
                    Execute.WithConnection((conn, tran) =>
                    {
                        // Groups live revisions by ProjectId into lists that the loop below
                        // searches and appends to.
                        var projectRevisions = conn.Query<Revision>($@"SELECT 
	                    [Id], [{nameof(Revision.ProjectId)}], [{nameof(Revision.XmlProjectId)}], [{nameof(Revision.AdditionId)}], [{nameof(Revision.RevisionNr)}] 
                    FROM 
	                    [Revision] 
                    WHERE 
	                    [IsDeleted] = 0", transaction: tran)
                            .GroupBy(c => c.ProjectId).ToDictionary(c => c.Key, c => c.ToList());

                        // GROUP BY over every selected column yields each distinct combination
                        // once, so many budget lines for one revision are copied only once; rows
                        // without XmlProjectId or AddedRevNr are skipped.
                        foreach (var budget in conn.Query<Budget>($@"SELECT 
	                    [{nameof(Budget.ProjectId)}], [{nameof(Budget.XmlProjectId)}], [{nameof(Budget.AdditionId)}], [{nameof(Budget.AddedRevNr)}], [{nameof(Budget.XmlProgramVersion)}], [{nameof(Budget.XmlProgramName)}], [{nameof(Budget.XmlStandardVersion)}]
                    FROM 
	                    [Budget] 
                    WHERE 
		                [IsDeleted] = 0 AND 
                        [{nameof(Budget.XmlProjectId)}] IS NOT NULL AND 
                        [{nameof(Budget.AddedRevNr)}] IS NOT NULL
                    GROUP BY
	                    [{nameof(Budget.ProjectId)}], [{nameof(Budget.XmlProjectId)}], [{nameof(Budget.AdditionId)}], [{nameof(Budget.AddedRevNr)}], [{nameof(Budget.XmlProgramVersion)}], [{nameof(Budget.XmlProgramName)}], [{nameof(Budget.XmlStandardVersion)}]", transaction: tran))
                        {
                            // Projects with no live revision at all are skipped, and no revision
                            // is created for them.
                            if (projectRevisions.TryGetValue(budget.ProjectId, out var revisions))
                            {
                                var sql = "";
                                // A revision matches on XML project id, addition and revision
                                // number; AdditionId uses Nullable Equals, so two nulls count as
                                // equal.
                                var m = revisions.FirstOrDefault(c => c.XmlProjectId == budget.XmlProjectId && c.AdditionId.Equals(budget.AdditionId) && c.RevisionNr.Equals(budget.AddedRevNr));
                                if (m == null)
                                {
                                    m = new Revision
                                    {
                                        Id = Guid.NewGuid(),
                                        ProjectId = budget.ProjectId,
                                        XmlProjectId = budget.XmlProjectId,
                                        AdditionId = budget.AdditionId,
                                        RevisionNr = budget.AddedRevNr
                                    };
                                    // Adding the new revision to the cached list means a later
                                    // combination with the same key updates it instead of
                                    // inserting a duplicate; for example, two combinations
                                    // differing only in XmlProgramVersion give one insert, then
                                    // one update, and the second version wins.
                                    projectRevisions[budget.ProjectId].Add(m);
                                    // RevisionDateTime is stamped with the database server's
                                    // current time.
                                    sql = $@"INSERT INTO [Revision]([Id], [{nameof(Revision.ProjectId)}], [{nameof(Revision.XmlProjectId)}], [{nameof(Revision.AdditionId)}], [{nameof(Revision.RevisionNr)}], [{nameof(Revision.XmlProgramVersion)}], [{nameof(Revision.XmlProgramName)}], [{nameof(Revision.XmlStandardVersion)}], [RevisionDateTime]) VALUES (@Id, @{nameof(Revision.ProjectId)}, @{nameof(Revision.XmlProjectId)}, @{nameof(Revision.AdditionId)}, @{nameof(Revision.RevisionNr)}, @{nameof(Revision.XmlProgramVersion)}, @{nameof(Revision.XmlProgramName)}, @{nameof(Revision.XmlStandardVersion)}, GETDATE())";
                                }
                                else
                                {
                                    sql = $@"UPDATE [Revision] SET [{nameof(Revision.XmlProgramVersion)}] = @{nameof(Revision.XmlProgramVersion)}, [{nameof(Revision.XmlProgramName)}] = @{nameof(Revision.XmlProgramName)}, [{nameof(Revision.XmlStandardVersion)}] = @{nameof(Revision.XmlStandardVersion)} WHERE [Id] = @Id";
                                }

                                // Cut to the 50 and 100 widths the Revision columns were created
                                // with.
                                m.XmlProgramVersion = budget.XmlProgramVersion.Truncate(50);
                                m.XmlProgramName = budget.XmlProgramName.Truncate(100);
                                m.XmlStandardVersion = budget.XmlStandardVersion;
                                // Dapper binds the @-parameters from m's properties by name, for
                                // both the insert and the update.
                                conn.Execute(sql, m, tran);
                            }
                        }
                    });
                    Delete.Column(nameof(Budget.XmlProgramVersion)).FromTable("Budget");
                    Delete.Column(nameof(Budget.XmlProgramName)).FromTable("Budget");
                    Delete.Column(nameof(Budget.XmlStandardVersion)).FromTable("Budget");
                }

        if (Schema.Table("Budget").Column("XmlProjectName").Exists())
        {
            Delete.Column("XmlProjectName").FromTable("Budget");
        }
    }

    /// <summary>
    /// Row class for Dapper; inside this migration its name hides the domain entity, so the nameof
    /// calls in the SQL resolve here rather than to Domain.Entities.
    /// </summary>
    public class Revision
    {
        public Guid Id { get; set; }
        public Guid ProjectId { get; set; }
        public string XmlProjectId { get; set; } = null!;
        public Guid? AdditionId { get; set; }
        public int RevisionNr { get; set; }
        public string XmlProgramVersion { get; set; } = null!;
        public string XmlProgramName { get; set; } = null!;
        public int XmlStandardVersion { get; set; }
    }
    
    /// <summary>
    /// Row shape for one distinct Budget combination; AddedRevNr is compared with
    /// Revision.RevisionNr.
    /// </summary>
    public class Budget
    {
        public Guid ProjectId { get; set; }
        public string XmlProjectId { get; set; } = null!;
        public Guid? AdditionId { get; set; }
        public int AddedRevNr { get; set; }
        public string XmlProgramVersion { get; set; } = null!;
        public string XmlProgramName { get; set; } = null!;
        public int XmlStandardVersion { get; set; }
    }

    public override void Down()
	{
	}
}
