/*
 * A migration that, only when the BudgetDescription table is missing, creates it and fills it from
 * older per-budget data. Inside the migration's connection and transaction, it reads each live
 * budget with a work code, along with its matrix, index and requirement rows. It folds these into
 * one JSON document per budget and bulk-inserts the results in chunks. It then drops the three
 * source tables, deletes the Text rows the requirements referenced, and removes the two copied
 * columns from Budget. Requirement texts that are not already RTF go through PlainToRtf, which
 * uses one shared rich-edit server.
 */
using Dapper;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.Json;
using FastMember;
using Microsoft.Data.SqlClient;
using System.Data.Common;

namespace Misazo.MeldeVan.Migration.Migrations
{
  [FluentMigrator.Migration(20190322091600)]
  public class M20190322091600 : FluentMigrator.Migration
  {
    public override void Up()
    {
      // Main purpose is to copy BudgetDescription to separate table
      if (!Schema.Table("BudgetDescription").Exists())
      {
        // Only four columns are bulk-copied. IsDeleted, Created and Modified take their defaults,
        // and RowVersion is filled by the server.
        Create.Table("BudgetDescription")
          .WithColumn("Id").AsGuid().PrimaryKey()
          .WithColumn("BudgetId").AsGuid().NotNullable()
          .WithColumn("QuantityRule").AsString(500).Nullable()
          .WithColumn("WorkCodeText").AsString(int.MaxValue).NotNullable()
          .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
          .WithColumn("Created").AsDateTime().NotNullable().WithDefault(FluentMigrator.SystemMethods.CurrentUTCDateTime)
          .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(FluentMigrator.SystemMethods.CurrentUTCDateTime)
          .WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable();

        // With Rule.None, deleting or re-keying a Budget is not cascaded to its descriptions.
        Create.ForeignKey()
          .FromTable("BudgetDescription").ForeignColumn("BudgetId")
          .ToTable("Budget").PrimaryColumn("Id").OnDeleteOrUpdate(Rule.None);

        Execute.WithConnection((conn, tran) =>
        {
          // One server is reused for every PlainToRtf call, so conversions must run one after
          // another.
          using var edit = new DevExpress.XtraRichEdit.RichEditDocumentServer();
          edit.Options.Export.Rtf.ExportTheme = false;
          edit.Options.Export.Rtf.Compatibility.DuplicateObjectAsMetafile = false;

          var allBudgets = conn.Query(
"select Id,NsText,NsQuantityRule from Budget where IsDeleted=0 and WorkCode is not null", transaction: tran).ToArray();
          // Keys are boxed as object so the dynamic budget.Id can look them up, and boxed Guids
          // compare by value. Each group is sorted by SequenceNr so the JSON keeps the original
          // row order.
          var allMatrixRows = conn.Query(
"select [BudgetId],[Keyword],[Value],[SequenceNr] from BudgetDescriptionMatrix where [IsDeleted]=0", transaction: tran).GroupBy(p => p.BudgetId).ToDictionary(p => (object)p.Key, p => p.OrderBy(w => w.SequenceNr).ToArray());
          var allIndexRows = conn.Query(
"select [BudgetId],[Name],[Value],[SequenceNr] from BudgetDescriptionIndex where IsDeleted=0", transaction: tran).GroupBy(p => p.BudgetId).ToDictionary(p => (object)p.Key, p => p.OrderBy(w => w.SequenceNr).ToArray());

          var allDescriptionIds = new HashSet<Guid>();

          // Chunks of 500 keep the IN list bounded, because Dapper expands @budgetIds into one
          // parameter per id.
          foreach (var budgetDescriptions in allBudgets.Chunk(500))
          {
            var budgetIds = budgetDescriptions.Select(c => (Guid)c.Id).ToArray();

            var sql =
@"select r.DescriptionTextId,r.[BudgetId],r.[Requirement],isnull(t.Rtf,t.Plain) [Text] from BudgetDescriptionRequirement r
						        left join[Text] t on t.Id = r.DescriptionTextId
						        where r.IsDeleted = 0 AND r.[BudgetId] IN @budgetIds";

            var budgetDescriptionRequirements = conn.Query(sql, new { budgetIds }, transaction: tran, commandTimeout: 20 * 60).ToList();
            var descriptionRequirementsByBudget = budgetDescriptionRequirements.GroupBy(p => p.BudgetId).ToDictionary(p => p.Key, p => p.OrderBy(w => w.Requirement).ToArray());

            // Every referenced Text id in the chunk is remembered so those rows can be deleted
            // once the requirement table is gone.
            foreach (var p in budgetDescriptionRequirements)
            {
              Guid id = (Guid)p.DescriptionTextId;
              allDescriptionIds.Add(id);
            }

            var chunk = new List<Bd>();
            foreach (var budget in budgetDescriptions)
            {
              allMatrixRows.TryGetValue(budget.Id, out dynamic[] budgetMatrix);
              if (budgetMatrix == null) budgetMatrix = Array.Empty<dynamic>();
              allIndexRows.TryGetValue(budget.Id, out dynamic[] budgetIndex);
              if (budgetIndex == null) budgetIndex = Array.Empty<dynamic>();
              descriptionRequirementsByBudget.TryGetValue(budget.Id, out dynamic[] budgetRequirement);
              if (budgetRequirement == null) budgetRequirement = Array.Empty<dynamic>();

              // A budget is skipped only when all five sources are empty. For example, one with
              // NsText null but a single matrix row is still copied, with an empty indexRows list.
              if (String.IsNullOrEmpty(budget.NsText) && String.IsNullOrEmpty(budget.NsQuantityRule) && budgetMatrix.Length == 0 && budgetIndex.Length == 0 && budgetRequirement.Length == 0) continue;

              var obj = new
              {
                text = budget.NsText,
                matrixRows = budgetMatrix.Select(p => new { Keyword = p.Keyword, Value = p.Value }).ToList(),
                indexRows = budgetIndex.Select(p => new { Keyword = p.Name, Value = p.Value }).ToList(),
                requirements = budgetRequirement.Select(p => new { Requirement = p.Requirement, Text = p.Text != null && p.Text.StartsWith("{\\") ? p.Text : PlainToRtf(edit, p.Text ?? string.Empty) }).ToList(),
              };

              chunk.Add(new Bd()
              {
                Id = Guid.NewGuid(),
                BudgetId = budget.Id,
                QuantityRule = budget.NsQuantityRule,
                WorkCodeText = JsonSerializer.Serialize(obj)
              });
            }

            // ObjectReader exposes the Bd properties as reader columns named after them, which the
            // mappings below rely on.
            using var objReader = ObjectReader.Create(chunk);
            // CheckConstraints makes the server enforce the BudgetId foreign key during the copy.
            using var bulkcopy = new SqlBulkCopy((Microsoft.Data.SqlClient.SqlConnection)conn, SqlBulkCopyOptions.CheckConstraints, (Microsoft.Data.SqlClient.SqlTransaction)tran);

            bulkcopy.BulkCopyTimeout = 0; // 0 - unlimited, in seconds
            bulkcopy.BatchSize = 500;
            bulkcopy.DestinationTableName = $"dbo.BudgetDescription";
            bulkcopy.ColumnMappings.Add("Id", "Id");
            bulkcopy.ColumnMappings.Add("BudgetId", "BudgetId");
            bulkcopy.ColumnMappings.Add("QuantityRule", "QuantityRule");
            bulkcopy.ColumnMappings.Add("WorkCodeText", "WorkCodeText");
            bulkcopy.WriteToServer(objReader);
          }

          // The drops come after every chunk is copied and run in the same transaction, so a
          // failure earlier leaves the source tables in place.
          conn.Execute("drop table BudgetDescriptionMatrix", transaction: tran, commandTimeout: 0);
          conn.Execute("drop table BudgetDescriptionIndex", transaction: tran, commandTimeout: 0);
          conn.Execute("drop table BudgetDescriptionRequirement", transaction: tran, commandTimeout: 0);

          if (allDescriptionIds.Count > 0)
          {
            // Loading the ids into a keyed temp table lets the delete be one join instead of an
            // unbounded IN list.
            var T = allDescriptionIds.Select(p => new { id = p }).ToArray();
            // drop old description texts
            conn.Execute($"create table #t (id uniqueidentifier primary key)", transaction: tran);
            using (var objReader = ObjectReader.Create(T))
            using (var bulkcopy = new Microsoft.Data.SqlClient.SqlBulkCopy((Microsoft.Data.SqlClient.SqlConnection)conn, Microsoft.Data.SqlClient.SqlBulkCopyOptions.Default, (Microsoft.Data.SqlClient.SqlTransaction)tran))
            {
              bulkcopy.BulkCopyTimeout = 0; // 0 - unlimited, in seconds
              bulkcopy.BatchSize = 500;
              bulkcopy.DestinationTableName = $"dbo.#t";
              bulkcopy.ColumnMappings.Add("id", "id");
              bulkcopy.WriteToServer(objReader);
            }
            conn.Execute($"delete t from [Text] t inner join #t tt on tt.id=t.Id", transaction: tran, commandTimeout: 0);
            conn.Execute($"drop table #t", transaction: tran);
          }
        });

        // These deletions are declared after the data copy, so NsText and NsQuantityRule can still
        // be read when the copy runs.
        Delete.Column("NsText").FromTable("Budget");
        Delete.Column("NsQuantityRule").FromTable("Budget");
      }
    }

    /// <summary>
    /// Replaces the server's whole content with the plain text, sets Arial 10 over the full range,
    /// and returns the resulting RTF. Any previous content of the shared server is discarded.
    /// </summary>
    static string PlainToRtf(IRichEditDocumentServer edit, string plain)
    {
      edit.Text = plain;

      CharacterProperties cp = edit.Document.BeginUpdateCharacters(edit.Document.Range);
      cp.FontName = "Arial";
      cp.FontSize = 10; // points
      edit.Document.EndUpdateCharacters(cp);

      return edit.RtfText;
    }

    /// <summary>
    /// Reverting this migration changes neither schema nor data.
    /// </summary>
    public override void Down()
    {

    }

    /// <summary>
    /// One BudgetDescription row to insert. The property names must match the bulk-copy column
    /// mappings.
    /// </summary>
    private class Bd
    {
      public Guid Id { get; set; }
      public Guid BudgetId { get; set; }
      public string QuantityRule { get; set; }
      public string WorkCodeText { get; set; }
    }
  }
}
