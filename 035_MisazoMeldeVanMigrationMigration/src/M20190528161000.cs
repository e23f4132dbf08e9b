/*
 * Creates the SQL function dbo.GetBase64ImageUri, which turns image bytes into a data URI string.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20190528161000, TransactionBehavior.Default)]
    public class M20190528161000 : FluentMigrator.Migration
    {
        public override void Up()
        {
			// The image type is chosen by comparing the leading bytes with the signatures labelled
			// jpg, bmp, gif and png, falling back to jpg. The bytes are then base64-encoded
			// through the XML xs:base64Binary cast and appended after the data:image/type;base64,
			// prefix.
			Execute.Sql(@"CREATE FUNCTION dbo.GetBase64ImageUri(@input VARBINARY(MAX)) 
				RETURNS nvarchar(max)
				AS
				BEGIN
					declare @type varchar(3)
					set @type = case
						when SUBSTRING(@input,0,3)=0xFFD8 then 'jpg'
						when SUBSTRING(@input,0,3)=0x424D then 'bmp'
						when SUBSTRING(@input,0,4)=0x474946 then 'gif'
						when SUBSTRING(@input,0,9)=0x89504E470D0A1A0A then 'png'
						else 'jpg' end
					RETURN 'data:image/'+@type+';base64,'+cast('' as xml).value('xs:base64Binary(sql:variable(""@input""))', 'varchar(max)')
				END
				GO");
		}

        public override void Down()
        {
        }
    }    
}
