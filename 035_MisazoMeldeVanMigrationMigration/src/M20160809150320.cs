/*
 * Gives each AdditionNS8405 row that has no CompensationConsequenceTextID its own new Text row and
 * stores that row's ID on it.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(201608091503_20)]
    public class M20160809150320 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // A T-SQL cursor visits the matching IDs one at a time. Each pass makes a fresh GUID
            // with newid(), inserts a Text row with only that ID set, and writes the GUID back, so
            // no two rows share a Text. Rows that already have a value are left alone.
            Execute.Sql(@"
				DECLARE @id uniqueidentifier
				DECLARE @tid uniqueidentifier
				DECLARE cs CURSOR FOR   
				SELECT ID from AdditionNS8405 where CompensationConsequenceTextID is null;
				OPEN cs
				FETCH NEXT FROM cs INTO @id
				WHILE @@FETCH_STATUS = 0
				BEGIN
					set @tid = newid()
					insert into [Text](ID) values (@tid)
					update AdditionNS8405 set CompensationConsequenceTextID = @tid where id=@id
					FETCH NEXT FROM cs INTO @id
				END
				CLOSE cs;  
				DEALLOCATE cs;");
        }

        public override void Down()
        {
        }
    }
}
