/*
 * Removes the Order and OrderGroup tables, marks projects linked to an order as deleted and cuts
 * that link, then deletes the Text rows the orders pointed at. It runs only while the Order table
 * exists. The Text ids are read first because they can only be reached through Order's columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181123115000)]
	public class M20181123115000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("Order").Exists())
			{
				Execute.WithConnection((conn, tran) =>
				{
					var ids = new List<Guid>();

					// The rows are dynamic, so each of the three text ids is checked for null
					// separately.
					conn.Query("select HeaderTextId,FooterTextId,InternalNotesTextId from [Order]", null, tran).ToList().ForEach(p =>
					{
						if (p.HeaderTextId != null) ids.Add(p.HeaderTextId);
						if (p.FooterTextId != null) ids.Add(p.FooterTextId);
						if (p.InternalNotesTextId != null) ids.Add(p.InternalNotesTextId);
					});

					conn.Execute("update Project set IsDeleted=1 where OrderId is not null", null, tran, 0);
					// The foreign key is dropped before the column, because SQL Server will not
					// drop a column that a constraint still references.
					conn.Execute("alter table [Project] drop constraint FK_Project_OrderID_Order_ID", null, tran, 0);
					conn.Execute("alter table [Project] drop column OrderId", null, tran, 0);

					conn.Execute("drop table [Order]", null, tran, 0);
					conn.Execute("drop table [OrderGroup]", null, tran, 0);

					if (ids.Count>0)
					{
						// The ids are joined into a quoted list, so ids a and b give ('a','b').
						// The count check above prevents an empty IN () clause.
						conn.Execute("delete from [Text] where Id in ('" + String.Join("','", ids) + "')", null, tran, 0);
					}
				});
			}
		}
		public override void Down()
		{

		}
	}
}
