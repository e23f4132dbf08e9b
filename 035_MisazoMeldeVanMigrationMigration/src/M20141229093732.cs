/*
 * Sets RoundingPrecision to 0 on each budget row with a nonzero value and a null
 * DimRoundingAppliedToID. Down does not restore the old values.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20141229093732)]
public class M20141229093732 : FluentMigrator.Migration {
    public override void Up() {
        Execute.Sql(@"update budget set RoundingPrecision=0 where RoundingPrecision!=0 and DimRoundingAppliedToID is NULL");
    }

    public override void Down() {
    }
}
