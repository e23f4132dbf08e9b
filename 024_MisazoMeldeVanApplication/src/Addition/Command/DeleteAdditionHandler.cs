/*
 * Deletes a batch of additions, first refusing the whole request if any blocking condition holds
 * and setting only FailedReason. The order of checks is: a Gemini-connected contract, outgoing
 * invoice or measurement items on their budgets, then root additions with tenders, incoming
 * invoices, timework or production plan items. Each addition is then handled in its own
 * ExecuteInTransactionAsync call. That call merges SmartDok flags into the parent, moves relations
 * there through the injected TransferRelations handler and re-parents children. It then saves and
 * soft-deletes budget data, postnr rows, subtype records, texts and finally the addition itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Addition.Models;

namespace Misazo.MeldeVan.Application.Addition.Command
{
	using Misazo.MeldeVan.Domain.Entities;
	public class DeleteAdditionHandler : IRequestHandler<DeleteAddition, DeleteResult>
	{
		private readonly IApplicationDbContext Db;

		private readonly IRequestHandler<TransferRelations, TransferRelationsResult> transferRelationsHandler;

		public DeleteAdditionHandler(IApplicationDbContext db, IRequestHandler<TransferRelations, TransferRelationsResult> transferRelationsHandler)
		{
			this.Db = db;
			this.transferRelationsHandler = transferRelationsHandler;
		}

		public async Task<DeleteResult> Handle(DeleteAddition request, CancellationToken cancel)
		{
			var result = new DeleteResult();

			var additions = request.Additions;
			// One addition with a nonzero Gemini contract status blocks the entire request, so
			// nothing in the batch is deleted.
			if (additions.Any(c => c.GeminiConnectedContractStatus != 0))
			{
				result.FailedReason = DeletionError.IsGeminiConnected;
				return result;
			}

			var additionIds = additions.Select(p => p.Id).ToArray();

			// The length guard skips both database queries when the batch is empty.
			if (additionIds.Length > 0 && await this.Db.OutgoingInvoiceItem.AnyAsync(p => additionIds.Contains(p.Budget.Addition.Id), cancel).ConfigureAwait(false))
			{
				result.FailedReason = DeletionError.IsInUse;
				return result;
			}

			if (additionIds.Length > 0 && await this.Db.MeasurementItem.AnyAsync(p => additionIds.Contains(p.Budget.Addition.Id), cancel).ConfigureAwait(false))
			{
				result.FailedReason = DeletionError.IsInUse;
				return result;
			}
			
			// Only additions without a parent are checked for tenders, incoming invoices, timework
			// and production plans. Non-root additions have their relations transferred to the
			// parent below instead.
			var rootAdditionIds = additions.Where(p => !p.ParentId.HasValue).Select(p => p.Id).ToArray();

			if (rootAdditionIds.Length > 0
			    && await this.Db.Addition.AnyAsync(c => rootAdditionIds.Contains(c.Id)
			                                            && (c.Tender.Count != 0
			                                                                 || c.IncomingInvoiceItem.Any()
			                                                                 || c.Timework.Any()
			                                                                 || c.Budget.Any(e => e.ProductionPlanItem.Any())), cancel).ConfigureAwait(false))
			{
				result.FailedReason = DeletionError.IsInUse;
				return result;
			}

			foreach (var addition in additions)
			{
				await this.Db.ExecuteInTransactionAsync(async () =>
				{
					// The parent is looked up in request.AllAdditions, not the database. If it
					// isn't found there, no flags are merged and no relations are transferred.
					if (addition.ParentId != null)
					{
						var parent = request.AllAdditions.FirstOrDefault(p => p.Id == addition.ParentId);
						if (parent != null)
						{
							// SmartDok state is carried upward: a parent becomes IsInSmartDok and
							// takes the child's sub-project number when the deleted child was in
							// SmartDok.
							if (addition.IsInSmartDok)
							{
								parent.IsInSmartDok = true;
								parent.SmartDokSubProjectNumber = addition.SmartDokSubProjectNumber;
							}

							if (addition.ExportToSmartDok)
							{
								parent.ExportToSmartDok = true;
							}

							// The parent is tracked before the transfer so its flag changes are
							// written by the SaveChangesAsync call further down.
							Db.Track(parent);
							var relationsTransferResults = await transferRelationsHandler.Handle(new TransferRelations(addition.Id, parent.Id), cancel).ConfigureAwait(false);
							// Flags are OR-ed across all additions in the batch, so a true
							// reported for any addition stays true in the final result.
							result.TransferRelationsResult.TimeworkModified = result.TransferRelationsResult.TimeworkModified || relationsTransferResults.TimeworkModified;
							result.TransferRelationsResult.IncomingInvoicesModified = result.TransferRelationsResult.IncomingInvoicesModified || relationsTransferResults.IncomingInvoicesModified;
							result.TransferRelationsResult.ProductionPlanModified = result.TransferRelationsResult.ProductionPlanModified || relationsTransferResults.ProductionPlanModified;
							result.TransferRelationsResult.TendersModified = result.TransferRelationsResult.TendersModified || relationsTransferResults.TendersModified;
						}
					}

					// Every child is re-parented; each moves up to the deleted
					// addition's parent, or becomes a root when the parent id is null.
					foreach (var child in request.AllAdditions.Where(p => p.ParentId == addition.Id).ToList())
					{
						child.ParentId = addition.ParentId;
						Db.Track(child);
					}

					// Parent and child updates are saved before the soft deletes run, within the
					// same per-addition call.
					await this.Db.SaveChangesAsync(cancel).ConfigureAwait(false);

					// Budget-dependent rows are only touched when the addition has a budget.
					// Descriptions, XML, tender relations and calculations are removed before the
					// budgets they hang off.
					if (await this.Db.Budget.AnyAsync(c => c.AdditionId == addition.Id, cancel).ConfigureAwait(false))
					{
						await this.Db.SoftDeleteAsync<BudgetDescription>(c => c.Budget.AdditionId == addition.Id, cancel).ConfigureAwait(false);
						await this.Db.SoftDeleteAsync<BudgetXml>(c => c.Budget.AdditionId == addition.Id, cancel).ConfigureAwait(false);
						await this.Db.SoftDeleteAsync<TenderCalculationRelation>(c => c.Calculation.Budget.AdditionId == addition.Id, cancel).ConfigureAwait(false);
						await this.Db.SoftDeleteAsync<Calculation>(c => c.Budget.AdditionId == addition.Id, cancel).ConfigureAwait(false);
						await this.Db.SoftDeleteAsync<Budget>(c => c.AdditionId == addition.Id, cancel).ConfigureAwait(false);
						await this.Db.SoftDeleteAsync<ProjectSyncInfo>(p => p.AdditionId == addition.Id, cancel).ConfigureAwait(false);
						await this.Db.SoftDeleteAsync<MeasurementItem>(p => p.Budget.AdditionId == addition.Id, cancel).ConfigureAwait(false);
					}

					await this.Db.SoftDeleteAsync<PostNrSchema>(c => c.AdditionId == addition.Id, cancel).ConfigureAwait(false);
					await this.Db.SoftDeleteAsync<PostnrChapter>(c => c.AdditionId == addition.Id, cancel).ConfigureAwait(false);

					// Null text ids are dropped at the filter below. For example, a null
					// DescriptionTextId plus an AdditionRegular with two set ids yields two ids to
					// delete.
					var textKeys = new List<Guid?> { addition.DescriptionTextId };
					if (addition.AdditionRegular != null)
					{
						textKeys.Add(addition.AdditionRegular.ReasonTextId);
						textKeys.Add(addition.AdditionRegular.ConsequenceTextId);
						await this.Db.SoftDeleteAsync<AdditionRegular>((addition.AdditionRegular.Id), cancel).ConfigureAwait(false);
					}

					if (addition.AdditionNs != null)
					{
						textKeys.Add(addition.AdditionNs.ReasonTextId);
						textKeys.Add(addition.AdditionNs.ProgressConsequenceTextId);
						textKeys.Add(addition.AdditionNs.CompensationConsequenceTextId);
						await this.Db.SoftDeleteAsync<AdditionNs>(addition.AdditionNs.Id, cancel).ConfigureAwait(false);
					}

					var textIds = textKeys.Where(c => c.HasValue).Select(c => c.Value).ToArray();
					// The Text soft delete is skipped entirely when no text id remains.
					if (textIds.Any())
					{
						await this.Db.SoftDeleteAsync<Text>(p => textIds.Contains(p.Id), cancel).ConfigureAwait(false);
					}

					// The addition itself is soft-deleted last, after every row that refers to it.
					await this.Db.SoftDeleteAsync<Domain.Entities.Addition>(addition.Id, cancel).ConfigureAwait(false);
				}).ConfigureAwait(false);
			}

			// An empty batch passes every check but returns Success false with no FailedReason
			// set.
			result.Success = additions.Count > 0;

			return result;
		}
	}
}
