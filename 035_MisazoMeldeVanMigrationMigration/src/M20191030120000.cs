/*
 * Recomputes PreviousAmount and TotalAmount on OutgoingInvoice rows of types 3 and 7 from sums of
 * their non-deleted items with non-deleted budgets; Down is empty, so nothing is undone.
 */
using FluentMigrator;
using System.Linq;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20191030120000)]	
	public class M20191030120000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// @t holds one summed amount per invoice and addition. For each invoice with seq above
			// 1, @prev sums every earlier-seq row sharing any of its additions. For example, seq 3
			// on addition A, with seq 1 at 100 and seq 2 at 50, gets @prev 150. An invoice with no
			// earlier match keeps its values.
			Execute.Sql(@"
				declare @t table(id uniqueidentifier, seq int, aid uniqueidentifier, amount decimal(24,6))
				declare @id uniqueidentifier, @seq int, @prev decimal(24,6)

				insert into @t
				select i.Id, i.SequenceNr,b.AdditionId, sum(ii.PeriodPostPrice) from OutgoingInvoice i
				inner join OutgoingInvoiceItem ii on ii.OutgoingInvoiceId=i.Id and ii.IsDeleted=0
				inner join Budget b on b.Id=ii.BudgetId and b.IsDeleted=0
				where i.OutgoingInvoiceType in (3,7) and i.IsDeleted=0
				group by i.Id, i.SequenceNr, b.AdditionId

				declare c cursor for select distinct id,seq from @t where seq>1 order by seq
				open c
				fetch next from c into @id, @seq
				while @@FETCH_STATUS = 0
				begin
					select @prev=sum(amount) from @t where aid in (select aid from @t where id=@id) and seq<@seq
					if(@prev is not null)
					begin
						update OutgoingInvoice set PreviousAmount=@prev, TotalAmount=PeriodAmount+@prev where id=@id
					end
					fetch next from c into @id, @seq
				end
				close c
				deallocate c");
		}

		public override void Down()
		{
		}
	}
}
