/*
 * Adds a nullable SequenceNr column to tbl_Unit and fills it for seventeen units with fixed IDs.
 * The values are only written when the column is newly added, so a second run leaves edited
 * numbers alone.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20121207132438)]
public class M20121207132438 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!Schema.Table("tbl_Unit").Column("SequenceNr").Exists())
        {
            // Nullable because rows other than the seventeen listed get no value and stay NULL.
            Alter.Table("tbl_Unit").AddColumn("SequenceNr").AsInt32().Nullable();
            
            // The numbers are written as strings and SQL Server converts them to int on
            // assignment. These statements run after the column is added, in the order they are
            // queued.
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='1' WHERE ID='00000000-0000-0000-0000-000000000001'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='2' WHERE ID='00000000-0000-0000-0000-000000000002'");
            // The sequence follows the ID except here: the unit ending in 3 gets 4 and the one
            // ending in 4 gets 3, so those two sort swapped.
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='4' WHERE ID='00000000-0000-0000-0000-000000000003'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='3' WHERE ID='00000000-0000-0000-0000-000000000004'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='5' WHERE ID='00000000-0000-0000-0000-000000000005'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='6' WHERE ID='00000000-0000-0000-0000-000000000006'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='7' WHERE ID='00000000-0000-0000-0000-000000000007'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='8' WHERE ID='00000000-0000-0000-0000-000000000008'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='9' WHERE ID='00000000-0000-0000-0000-000000000009'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='10' WHERE ID='00000000-0000-0000-0000-000000000010'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='11' WHERE ID='00000000-0000-0000-0000-000000000011'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='12' WHERE ID='00000000-0000-0000-0000-000000000012'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='13' WHERE ID='00000000-0000-0000-0000-000000000013'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='14' WHERE ID='00000000-0000-0000-0000-000000000014'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='15' WHERE ID='00000000-0000-0000-0000-000000000015'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='16' WHERE ID='00000000-0000-0000-0000-000000000016'");
            Execute.Sql("UPDATE [tbl_Unit] SET [SequenceNr]='17' WHERE ID='00000000-0000-0000-0000-000000000017'");
        }
    }

    public override void Down()
    {
    }
}
