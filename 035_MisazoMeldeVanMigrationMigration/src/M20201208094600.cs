/*
 * Fills Project.ContractType from the project's additions, only where it is still 0. Each addition
 * maps to 2, 4, 8 or 16 by the first of its four ids that is set, in CASE order. A project is
 * updated only if all its additions give the same code.
 */
using FluentMigrator;
using System.Linq;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201208094600L)]
    public class M20201208094600 : FluentMigrator.Migration
    {
        public override void Up()
        {
            // A project whose additions all carry AdditionNs8406Id gets 4. One with an 8405
            // addition and an 8407 addition has two distinct codes, fails count(*) = 1 and is left
            // alone. When there is only one code, min(ct) is that code.
            Execute.Sql(@"
				declare @t table (id uniqueidentifier, ct tinyint);

				insert into @t
				select a.ProjectId, min(ct)
				from(
					select distinct
					case 
						when AdditionNs8405Id is not null then 2
						when AdditionNs8406Id is not null then 4
						when AdditionNs8407Id is not null then 8
						when AdditionNs8415Id is not null then 16
					end ct,
					ProjectId
					from Addition where AdditionNs8405Id is not null or AdditionNs8406Id is not null or AdditionNs8407Id is not null or AdditionNs8415Id is not null) a
				group by a.ProjectId having count(*) = 1;

				update p set ContractType = t.ct
				from Project p
				inner join @t t on t.id = p.Id
				where p.ContractType = 0");
        }

        public override void Down()
        {
        }
    }
}
