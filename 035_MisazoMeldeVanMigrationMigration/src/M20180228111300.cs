/*
 * Renames the work code standard table to Standard and replaces WorkCode's parent link with a
 * stored Path string. Paths for all WorkCode rows are built in memory, bulk-copied into a
 * temporary table and joined back in one update. After that the Level and ParentId columns are
 * removed and Path is made required.
 */
using Dapper;
using FluentMigrator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20180228111300)]
    public class M20180228111300 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("WorkCodeStandard").Exists() == false)
                return;

            Rename.Table("WorkCodeStandard").To("Standard");
            Alter.Table("Standard").AlterColumn("Revision").AsInt32().Nullable();

            Rename.Column("WorkCodeStandardId").OnTable("WorkCode").To("StandardId");
            Create.Column("Path").OnTable("WorkCode").AsString(100).Nullable();
            // This step runs after Path is created and before ParentId is dropped, so the new
            // column exists and the parent links can still be read.
            Execute.WithConnection((conn, tran) =>
            {
                var workCodes = conn.Query<WorkCode2>("select [Id],[ParentId],[Code] from WorkCode", transaction: tran).ToDictionary(p => p.Id);
                var paths = new Dictionary<Guid, string>();
                var sb = new StringBuilder();
                foreach (var i in workCodes)
                {
                    sb.Clear();
                    sb.Append('/');
                    var x = i.Value;
                    // Walks up to the root, putting each ancestor's code in front; the row's own
                    // code is left out. For C under B under A, '/' becomes '/B/' and then '/A/B/',
                    // and a root row gets just '/'. Each ParentId must name a loaded row, or the
                    // dictionary lookup throws.
                    while (x.ParentId is Guid v)
                    {
                        var px = workCodes[v];
                        sb.Insert(0, '/' + px.Code);
                        x = px;
                    }
                    paths[i.Key] = sb.ToString();
                }
                // The temporary table is visible only on this connection, which is why the bulk
                // copy and the update use the same connection and transaction. Each path must fit
                // in 100 characters.
                conn.Execute("create table #WorkCodePath ([Id] uniqueidentifier PRIMARY KEY, [Path] nvarchar(100) NOT NULL)", transaction: tran);
                using (var dr = FastMember.ObjectReader.Create(paths))
                using (var bulkCopy = new Microsoft.Data.SqlClient.SqlBulkCopy((Microsoft.Data.SqlClient.SqlConnection)conn, Microsoft.Data.SqlClient.SqlBulkCopyOptions.Default, (Microsoft.Data.SqlClient.SqlTransaction)tran))
                {
                    bulkCopy.DestinationTableName = "#WorkCodePath";
                    // ObjectReader exposes each dictionary entry's Key and Value, and these
                    // mappings send them to Id and Path.
                    bulkCopy.ColumnMappings.Add("Key", "Id");
                    bulkCopy.ColumnMappings.Add("Value", "Path");
                    bulkCopy.WriteToServer(dr);
                }
                conn.Execute("update w set w.[Path] = p.[Path] from WorkCode w inner join #WorkCodePath p on p.Id = w.Id", transaction: tran, commandTimeout: 0);
            });
            Delete.Column("Level").FromTable("WorkCode");
            Delete.ForeignKey("FK_WorkCode_WorkCode").OnTable("WorkCode");
            Delete.Column("ParentId").FromTable("WorkCode");
            Alter.Table("WorkCode").AlterColumn("Path").AsString(100).NotNullable();

            Execute.Sql(@"IF EXISTS (SELECT 1 FROM sys.triggers WHERE [name] = 'tr_WorkCodeStandard') DROP TRIGGER tr_WorkCodeStandard");
        }

        public override void Down()
        {
            
        }

        public class WorkCode2
        {
            public Guid Id { get; set; }
            public Guid? ParentId { get; set; }
            public string Code { get; set; }
        }
    }
}
