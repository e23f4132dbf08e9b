/*
 * Creates BudgetNoteRecipient, linking Budget and User by Guid with a soft-delete flag, UTC
 * Created and Modified defaults and a rowversion, then rewrites the free-text Budget.Notes column
 * as JSON. The Guid Id is a nonclustered primary key, while the identity ClusterId carries the
 * clustered index, so rows are physically ordered by insertion rather than by random Guid.
 */
using System.Data;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	/// <summary>
	/// Created by Misazo.MeldeVan.MigrationCodeGenerator on 04.07.2025 13:50:54 +02:00
	/// </summary>
	[Migration(20250704135000)]
	public class M20250704135000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// The Notes rewrite also sits inside this check, so it runs only when the table is
			// created and never converts notes a second time.
			if (!Schema.Table("BudgetNoteRecipient").Exists())
			{
				//СОЗДАНИЕ ТАБЛИЦЫ

				Create.Table("BudgetNoteRecipient")
					.WithColumn("Id").AsGuid()
					.WithColumn("BudgetId").AsGuid().NotNullable()
					.WithColumn("UserId").AsGuid().NotNullable()
					.WithColumn("NoteId").AsGuid().NotNullable()
					.WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
					.WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
					.WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
					.WithColumn("RowVersion").AsCustom("TIMESTAMP").NotNullable()
					.WithColumn("ClusterId").AsInt32().Identity();

				// Create.Table sets no primary key, so raw SQL adds it on Id as NONCLUSTERED,
				// leaving the clustered index for ClusterId.
				Execute.Sql("ALTER TABLE [BudgetNoteRecipient] ADD CONSTRAINT [PK_BudgetNoteRecipient] PRIMARY KEY NONCLUSTERED (Id ASC) WITH(PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON[PRIMARY]");
				Execute.Sql("CREATE UNIQUE CLUSTERED INDEX UX_BudgetNoteRecipient_ClusterId ON [BudgetNoteRecipient] ([ClusterId])");

				// СОЗДАНИЕ ВНЕШНИХ КЛЮЧЕЙ

				Create.ForeignKey()
					.FromTable("BudgetNoteRecipient").ForeignColumn("BudgetId")
					.ToTable("Budget").PrimaryColumn("Id")
					.OnDeleteOrUpdate(Rule.None);

				// Also links UserId to User. The script below turns each non-null Notes into a
				// JSON array of Id, Created, Username, Note objects. An entry starts where the
				// text matches a 'dd.mm.yyyy hh:mm: ' style header. The header becomes Created,
				// the text before the next colon becomes Username, and the rest, taken in
				// blank-line chunks up to the next header, becomes Note. Quotes are
				// backslash-escaped. Example: '12.05.2025 10:30: admin: Check roof' has ': ' at
				// 17, giving Created '12.05.2025 10:30', Username 'admin', Note 'Check roof'. Text
				// with no header gets an empty Created and Username.
				Create.ForeignKey()
					.FromTable("BudgetNoteRecipient").ForeignColumn("UserId")
					.ToTable("User").PrimaryColumn("Id")
					.OnDeleteOrUpdate(Rule.None);

				// ИСПРАВЛЕНИЕ ФОРМАТИРОВАНИЯ NOTES В BUDGET
				Execute.Sql(@"	declare @id uniqueidentifier				
	declare @notes nvarchar(max)
	declare @json nvarchar(max)
	declare @i int
	declare @no nvarchar(100) = '[0-9][0-9].[0-9][0-9].[0-9][0-9][0-9][0-9] [0-9][0-9]:[0-9][0-9]: %'
	declare @en nvarchar(100) = '[0-9][0-9/][0-9/][0-9/][0-9/][0-9/][0-9][0-9][0-9 ][0-9 ][0-9 :][0-9:][0-9:]%'
	declare @t table(id uniqueidentifier, notes nvarchar(max), jsn nvarchar(max))
	DECLARE crsr CURSOR FOR select Id, Notes from Budget where Notes is not null
	OPEN crsr
	FETCH NEXT FROM crsr INTO @id, @notes
	WHILE @@FETCH_STATUS = 0
	BEGIN
		set @json = ''

		while len(@notes) > 0
		begin
			if len(@json) > 0 set @json = @json + ','
			set @json = @json + '{""Id"":""'+CAST(newid() as nvarchar(36))+'"",""Created"":""';
			set @i = PATINDEX('%: %', @notes)
			set @notes = SUBSTRING(@notes, PATINDEX('%[^' + CHAR(10) + CHAR(13) + ' ' + ']%', @notes COLLATE latin1_general_bin), len(@notes)-PATINDEX('%[^' + CHAR(10) + CHAR(13) + ' ' + ']%', REVERSE(@notes) COLLATE latin1_general_bin)+1)
			if PATINDEX(@no, @notes) > 0 or PATINDEX(@en, @notes) > 0 and @i> 15 and @i<21
			begin
				set @json = @json + LEFT(@notes, @i - 1)
				set @notes = RIGHT(@notes, LEN(@notes) - @i - 1)
				set @json = @json + '"",""Username"":""'
				set @i = PATINDEX('%:%', @notes)
				if @i > 0
				begin
					set @json = @json + REPLACE(LEFT(@notes, @i - 1), '""', '\""')
					set @notes = RIGHT(@notes, LEN(@notes) - @i - 2)
				end
				set @json = @json + '"",""Note"":""'
			end
			else
					begin
						set @json = @json + '"",""Username"":"""",""Note"":""'
			end

			WHILE PATINDEX(@no, @notes) = 0 and(PATINDEX(@en, @notes) = 0 or PATINDEX('%: %', @notes) < 16 or PATINDEX('%: %', @notes) > 20) and len(@notes) > 0
			begin
				set @i = PATINDEX('%' + char(13) + char(10) + char(13) + char(10) + '%', @notes)
				if @i = 0
				begin
					set @json = @json + REPLACE(@notes, '""', '\""')
					set @notes = ''
				end
				else
					begin
						set @json = @json + REPLACE(LEFT(@notes, @i + 3), '""', '\""')
					set @notes = RIGHT(@notes, LEN(@notes) - @i - 3)
				end
			end
			set @json = SUBSTRING(@json, PATINDEX('%[^' + CHAR(10) + CHAR(13) + ']%', @json COLLATE latin1_general_bin), len(@json)-PATINDEX('%[^' + CHAR(10) + CHAR(13) + ']%', REVERSE(@json) COLLATE latin1_general_bin)+1) + '""}'
		end
		insert into @t select @id, @notes, '[' + @json + ']'
		FETCH NEXT FROM crsr INTO @id, @notes
	END
	CLOSE crsr
	DEALLOCATE crsr
	update b set Notes = t.jsn from Budget b inner join @t t on t.Id = b.Id");
			}
		}

		public override void Down()
		{
		}
	}
}
