/*
 * Moves each picture that Addition-type rows keep in a separate Picture column into the start of
 * the row's linked RTF text, then drops those picture columns and purges Picture rows no longer
 * referenced. For each such column still present, Up reads the picture bytes with their Text row
 * and hands them to MovePictureToRtf. That method rewrites the RTF through one shared DevExpress
 * document server and saves it in the migration transaction, after which Up removes the foreign
 * key and the column. Each block is guarded by a column-exists check, so a rerun skips finished
 * parts; Down is empty, so nothing is put back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dapper;
using DevExpress.XtraRichEdit;
using Misazo.MeldeVan.Domain.Entities;
using FluentMigrator;
using Misazo.MeldeVan.Migration.Extensions;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20190927160900)]
	public class M20190927160900 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// One document server serves all nine blocks; each item overwrites RtfText, so no
			// content carries over from one row to the next.
			var edit = new RichEditDocumentServer();

			// These export options keep the saved RTF free of theme data and of a second metafile
			// copy of each inserted image.
			edit.Options.Export.Rtf.ExportTheme = false;
			edit.Options.Export.Rtf.Compatibility.DuplicateObjectAsMetafile = false;
			
			// All nine blocks follow the same pattern: copy pictures into text, drop the key, drop
			// the column. The check turns a block into a no-op once its column is gone.
			if (Schema.Table("Addition").Column("DescriptionPictureId").Exists())
			{
				// The connection work is queued as a migration expression, so it runs before the
				// key and column drops declared after it, while the picture column can still be
				// joined.
				Execute.WithConnection((conn, tran) =>
				{
					// Inner joins skip rows lacking a picture or a text row, and soft-deleted rows
					// and NULL ImageData are filtered out; the timeout is 1800 seconds, thirty
					// minutes.
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from Addition a
						inner join Picture p on p.Id=a.DescriptionPictureId
						inner join [Text] t on t.Id=a.DescriptionTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				// The key goes before the column because SQL Server refuses to drop a column that
				// a foreign key constraint still uses.
				Execute.DropForeignKey("Addition", "DescriptionPictureId");
				Delete.Column("DescriptionPictureId").FromTable("Addition");
			}
			if (Schema.Table("AdditionRegular").Column("ConsequencePictureId").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from AdditionRegular a
						inner join Picture p on p.Id=a.ConsequencePictureId
						inner join [Text] t on t.Id=a.ConsequenceTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				Execute.DropForeignKey("AdditionRegular", "ConsequencePictureId");
				Delete.Column("ConsequencePictureId").FromTable("AdditionRegular");
			}
			if (Schema.Table("AdditionRegular").Column("ReasonPictureId").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from AdditionRegular a
						inner join Picture p on p.Id=a.ReasonPictureId
						inner join [Text] t on t.Id=a.ReasonTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				Execute.DropForeignKey("AdditionRegular", "ReasonPictureId");
				Delete.Column("ReasonPictureId").FromTable("AdditionRegular");
			}
			if (Schema.Table("AdditionNs8405").Column("CompensationConsequencePictureId").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from AdditionNs8405 a
						inner join Picture p on p.Id=a.CompensationConsequencePictureId
						inner join [Text] t on t.Id=a.CompensationConsequenceTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				Execute.DropForeignKey("AdditionNs8405", "CompensationConsequencePictureId");
				Delete.Column("CompensationConsequencePictureId").FromTable("AdditionNs8405");
			}
			if (Schema.Table("AdditionNs8405").Column("ProgressConsequencePictureId").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from AdditionNs8405 a
						inner join Picture p on p.Id=a.ProgressConsequencePictureId
						inner join [Text] t on t.Id=a.ProgressConsequenceTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				Execute.DropForeignKey("AdditionNs8405", "ProgressConsequencePictureId");
				Delete.Column("ProgressConsequencePictureId").FromTable("AdditionNs8405");
			}
			if (Schema.Table("AdditionNs8406").Column("CompensationConsequencePictureId").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from AdditionNs8406 a
						inner join Picture p on p.Id=a.CompensationConsequencePictureId
						inner join [Text] t on t.Id=a.CompensationConsequenceTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				Execute.DropForeignKey("AdditionNs8406", "CompensationConsequencePictureId");
				Delete.Column("CompensationConsequencePictureId").FromTable("AdditionNs8406");
			}
			if (Schema.Table("AdditionNs8406").Column("ProgressConsequencePictureId").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from AdditionNs8406 a
						inner join Picture p on p.Id=a.ProgressConsequencePictureId
						inner join [Text] t on t.Id=a.ProgressConsequenceTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				Execute.DropForeignKey("AdditionNs8406", "ProgressConsequencePictureId");
				Delete.Column("ProgressConsequencePictureId").FromTable("AdditionNs8406");
			}
			if (Schema.Table("AdditionNs8407").Column("CompensationConsequencePictureId").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from AdditionNs8407 a
						inner join Picture p on p.Id=a.CompensationConsequencePictureId
						inner join [Text] t on t.Id=a.CompensationConsequenceTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				Execute.DropForeignKey("AdditionNs8407", "CompensationConsequencePictureId");
				Delete.Column("CompensationConsequencePictureId").FromTable("AdditionNs8407");
			}
			if (Schema.Table("AdditionNs8407").Column("ProgressConsequencePictureId").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from AdditionNs8407 a
						inner join Picture p on p.Id=a.ProgressConsequencePictureId
						inner join [Text] t on t.Id=a.ProgressConsequenceTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				Execute.DropForeignKey("AdditionNs8407", "ProgressConsequencePictureId");
				Delete.Column("ProgressConsequencePictureId").FromTable("AdditionNs8407");
			}
			if (Schema.Table("AdditionNs8415").Column("CompensationConsequencePictureId").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from AdditionNs8415 a
						inner join Picture p on p.Id=a.CompensationConsequencePictureId
						inner join [Text] t on t.Id=a.CompensationConsequenceTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				Execute.DropForeignKey("AdditionNs8415", "CompensationConsequencePictureId");
				Delete.Column("CompensationConsequencePictureId").FromTable("AdditionNs8415");
			}
			if (Schema.Table("AdditionNs8415").Column("ProgressConsequencePictureId").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					using var reader = conn.ExecuteReader(@"
						select p.ImageData, t.Id, t.Rtf from AdditionNs8415 a
						inner join Picture p on p.Id=a.ProgressConsequencePictureId
						inner join [Text] t on t.Id=a.ProgressConsequenceTextId
						where a.IsDeleted=0 AND p.ImageData IS NOT NULL", transaction: tran, commandTimeout: 1800);

					MovePictureToRtf(reader, edit, conn, tran);
				});

				Execute.DropForeignKey("AdditionNs8415", "ProgressConsequencePictureId");
				Delete.Column("ProgressConsequencePictureId").FromTable("AdditionNs8415");
			}
			
			// Runs last, once no Addition table points at Picture any more: it deletes every
			// Picture not referenced by a budget measurement, a budget measurement item or an
			// incoming invoice, so pictures copied into RTF above are removed unless one of those
			// three tables still uses them.
			Execute.Sql(@"
				delete p from Picture p
				left join BudgetMeasurementPicture mp on mp.PictureId=p.Id
				left join BudgetMeasurementItemPicture mip on mip.PictureId=p.Id
				left join IncomingInvoice i on i.PictureId=p.Id
				where mp.Id is null and mip.Id is null and i.Id is null");

		}

		/// <summary>
		/// Row shape for the picture queries; Dapper fills it by matching the ImageData, Id and Rtf
		/// column names to these properties, and the null! initializers only silence nullable
		/// warnings.
		/// </summary>
		public class RtfImage
		{
			public byte[] ImageData { get; set; } = null!;
			public Guid Id { get; set; }
			public string Rtf { get; set; } = null!;
		}

		/// <summary>
		/// Buffers all rows first and only then rewrites each text, so the reader is finished
		/// before any update runs on the same connection.
		/// </summary>
		private static void MovePictureToRtf(IDataReader reader, IRichEditDocumentServer edit, IDbConnection conn, IDbTransaction tran)
		{
			var images = new List<RtfImage>();
			// GetRowParser builds the column-to-property mapper once from the reader's schema and
			// reuses it for every row.
			var parser = reader.GetRowParser<RtfImage>();
			while (reader.Read())
				images.Add(parser(reader));
			// Closing here is required before conn.Execute, since a connection without multiple
			// active result sets can't run another command while a reader is open on it.
			reader.Close();

			foreach (var item in images)
			{
				// The bytes are wrapped in the domain Picture so its Image property can be handed
				// to the DevExpress image insert.
				var picture = new Picture{ImageData = item.ImageData};

				// Loading the stored RTF replaces whatever the shared server held from the
				// previous item.
				edit.RtfText = item.Rtf;
					
				// The image goes at the document start, ahead of the existing text.
				var inserted = edit.Document.Images.Insert(edit.Document.Range.Start, picture.Image);

				// A paragraph break after the image pushes the original text below it; for
				// example, text "Cause" becomes image, break, "Cause".
				edit.Document.Paragraphs.Insert(inserted.Range.End);

				// Writes the re-exported RTF back to the same Text row inside the migration's
				// transaction.
				conn.Execute("update [Text] set Rtf=@rtf where Id=@id", new { rtf = edit.RtfText, id = item.Id }, tran);
			}
		}

		/// <summary>
		/// Empty: the dropped columns and purged pictures are not restored on rollback.
		/// </summary>
		public override void Down()
		{
		}
	}
}
