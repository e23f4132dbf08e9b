/*
 * Imports SmartDok work hours into the local database as Timework rows for a trailing number of
 * days, split into date chunks of at most 30 days. Before importing, it creates SmartDok projects
 * and sub projects for local projects and additions not yet linked, and stores the returned ids
 * locally. Lookup dictionaries for projects, cost groups, workers, machines, fee codes and
 * catch-all additions are loaded once, and new entries are added to them as unknown codes appear.
 * After each chunk the workers, machines and fee codes are saved, and that chunk's entries replace
 * earlier imported entries in the same window. Every database step opens its own context from the
 * factory.
 */
using OneOf;
using System.Runtime.ExceptionServices;
using System.Text.Json;
using System.Text.RegularExpressions;
using Flurl;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Svc.SmartDok.Models;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Machine = Misazo.MeldeVan.Domain.Entities.Machine;
using Project = Misazo.MeldeVan.Domain.Entities.Project;

namespace Misazo.MeldeVan.Svc.SmartDok
{
	public class SmartDokSync : ISmartDokSync
	{
		private ISmartDokApi api;
		private readonly IApplicationDbContextFactory dbContextFactory;
		private readonly ILogger<SmartDokSync> logger;

		public SmartDokSync(ISmartDokApi api, IApplicationDbContextFactory dbContextFactory, ILogger<SmartDokSync> logger)
		{
			this.api = api;
			this.dbContextFactory = dbContextFactory;
			this.logger = logger;
		}

		/// <summary>
		/// Period is the number of days back from today and must be positive, otherwise
		/// ArgumentException is thrown. Cancellation is checked before any work, before each chunk
		/// and before each work hour, and ends the method quietly without saving the current chunk.
		/// </summary>
		public async Task SyncAsync(int period, CancellationToken cancelToken)
		{
			if (period <= 0)
			{
				throw new ArgumentException(null, nameof(period));
			}

			if (cancelToken.IsCancellationRequested)
			{
				return;
			}

			// Connect MeldeVan projects with SmartDok projects
			await ConnectProjectsAsync().ConfigureAwait(false);

			// Create new sub projects in SmartDok
			await ConnectAdditionsAsync().ConfigureAwait(false);

			// Loaded after the two connect steps, so projects linked during this run are included;
			// only projects that have both a SmartDok id and a number are returned.
			var projects = await GetProjectsAsync().ConfigureAwait(false);

			var costGroups = await GetCostGroupsAsync().ConfigureAwait(false);
			var workers = await GetWorkersAsync().ConfigureAwait(false);
			var machines = await GetMachinesAsync().ConfigureAwait(false);
			var feeCodes = await GetFeeCodesAsync().ConfigureAwait(false);
			// Per-project cache of sub project number to addition id, filled on the first work
			// hour seen for each project.
			var additions = new Dictionary<Guid, Dictionary<string, Guid>>();
			// Maps a local project id to its one catch-all addition, used for sub project numbers
			// with no matching addition.
			var smartDokAdditions = await GetUndefinedAdditionsAsync().ConfigureAwait(false);

			// last period
			var rangeFrom = DateTime.Today.AddDays(-period);
			// Example: period 45 gives the window from today minus 45 days to today.
			var rangeTo = DateTime.Today;



			// Split ranges based on timework limitation of max 30 days
			var ranges = SplitDateRange(rangeFrom, rangeTo, 30).ToArray();

			// Example: with period 45 the chunks are (T-45, T-15) and (T-15, T), where T is today;
			// the boundary day T-15 appears in both tuples.
			foreach (var range in ranges)
			{
				if (cancelToken.IsCancellationRequested)
				{
					return;
				}

				var from = range.Item1;

				// Only subtract one day if there is more than one range,
				// to make sure we include all of the last day.
				DateTime to;
				// Starts only grow, so only the last tuple equals ranges.Last(). Earlier chunks
				// end one day before the next chunk starts, so in the example above the first
				// chunk fetches T-45 to T-16 and T-15 is fetched only once.
				if (ranges.Length <= 1 || range.Equals(ranges.Last()))
				{
					to = range.Item2;
				}
				else
				{
					to = range.Item2.AddDays(-1);
				}

				var timeEntries = new List<Timework>();

				var result = await api.GetWorkHoursAsync(from,
														  to,
														  includeExported: true,
														  onlyAttested: false,
														  includeMachineHours: false,
														  includeWagesMarkedNoExport: true,
														  projectId: null).ConfigureAwait(false);

				var fetchFailed = false;
				var workHours = result.Match(list => list,
					error =>
					{
						logger.LogError(error.GetResponseException(), "Failed to get work hours.");

						// A failed fetch gives an empty list, and the chunk is skipped so that
						// previously imported entries in that range are kept.
						fetchFailed = true;
						return Array.Empty<WorkHours>();
					});

				if (fetchFailed)
				{
					continue;
				}

				foreach (var workHour in workHours)
				{
					if (cancelToken.IsCancellationRequested)
					{
						return;
					}

					// Link employee
					Worker worker = null;

					// Workers are linked only for rows without an equipment code, so equipment
					// rows keep worker null. Lookups ignore case because the dictionary uses
					// OrdinalIgnoreCase. An unknown employee number creates a new Worker. If
					// GetUserAsync fails, the error is logged and the worker is still kept with
					// only its code.
					var employeeNo = workHour.EmployeeNo?.Trim();
					if (workHour.EquipmentCode == null // not used for equipment
						&& !string.IsNullOrEmpty(employeeNo)
						&& !workers.TryGetValue(employeeNo, out worker))
					{
						worker = new Worker { Id = Guid.CreateVersion7(), Code = employeeNo };
						var userResult = await api.GetUserAsync(workHour.UserId).ConfigureAwait(false);
						userResult.Switch(user =>
						{
							worker.Email = user.Email;
							worker.Phone = user.PhoneNumber;

							if (!string.IsNullOrEmpty(user.Name))
							{
								// Runs of whitespace collapse to one space before splitting.
								// Example: "A  B C" gives Firstname "A B" and Lastname "C". A
								// single word only sets Lastname.
								var names = Regex.Replace(user.Name.Trim(), @"\s+", " ").Split(' ');
								if (names.Length > 1)
								{
									worker.Firstname = string.Join(" ", names.Take(names.Length - 1));
								}

								worker.Lastname = names.Last();
							}
						},
						error => logger.LogError(error.GetResponseException(), "Failed to get user."));

						// Caching the new worker lets later rows with the same code reuse it, and
						// puts it into the set saved at the end of the chunk.
						workers.Add(worker.Code, worker);
					}

					// Link machine
					Machine machine = null;

					var equipmentNo = workHour.EquipmentCode?.Trim();
					if (!string.IsNullOrEmpty(equipmentNo)
						&& !machines.TryGetValue(equipmentNo, out machine))
					{
						machine = new Machine { Id = Guid.CreateVersion7(), Code = equipmentNo };
						if (workHour.EquipmentId.HasValue)
						{
							var equipmentResult = await api.GetMachineAsync(workHour.EquipmentId.Value).ConfigureAwait(false);
							equipmentResult.Switch(m =>
							{
								machine.Name = m?.Name;
							},
							error => logger.LogError(error.GetResponseException(), "Failed to get machine."));
						}

						machine.Name ??= equipmentNo;

						machines.Add(machine.Code, machine);
					}

					Guid? costGroupId = null;
					var workDescription = workHour.WorkDescriptionCode?.Trim();
					// Unlike workers and machines, each new cost group is saved at once and only
					// its id is cached.
					if (!string.IsNullOrEmpty(workDescription))
					{
						if (costGroups.TryGetValue(workDescription, out var id))
						{
							costGroupId = id;
						}
						else
						{
							var costGroup = new CostGroup
							{
								Id = Guid.CreateVersion7(),
								Code = workDescription,
								Description = workHour.WorkDescription
							};

							await SaveCostGroupAsync(costGroup).ConfigureAwait(false);

							costGroups[workDescription] = costGroup.Id;
							costGroupId = costGroup.Id;
						}
					}

					FeeCode feeCode = null;

					// Link/create fee code
					var wageCode = workHour.WageCode?.Trim();

					if (!string.IsNullOrEmpty(wageCode)
						&& !feeCodes.TryGetValue(wageCode, out feeCode))
					{
						feeCode = new FeeCode
						{
							Id = Guid.CreateVersion7(),
							Code = wageCode,
							Description = workHour.WageName,
							Percent = 100,
							ShowInTimeStat = true,
							AddSocialCost = true
						};

						feeCodes.Add(feeCode.Code, feeCode);
					}

					// Add fee code for machines
					if (workHour.EquipmentCode != null)
					{
						wageCode = "A";

						if (!feeCodes.TryGetValue(wageCode, out feeCode))
						{
							feeCode = new FeeCode
							{
								Id = Guid.CreateVersion7(),
								Code = wageCode,
								IsMachineFeeCode = true,
								Percent = 100,
								ShowInTimeStat = true
							};

							feeCodes.Add(feeCode.Code, feeCode);
						}
					}

					var projectNumber = workHour.ProjectNo?.Trim();
					var projectId = workHour.ProjectId; // SmartDok project id

					var projectRef = projects.FirstOrDefault(c => c.meldeVanProjectNumber == projectNumber && c.smartDokProjectId == projectId);

					if (projectRef != default((Guid meldeVanId, string meldeVanProjectNumber, int? smartDokProjectId)))
					{
						if (!additions.ContainsKey(projectRef.meldeVanId))
						{
							additions[projectRef.meldeVanId] = await GetAdditionsAsync(projectRef.meldeVanId).ConfigureAwait(false);
						}

						Guid? additionId = null;

						// Link/create addition

						var subProjectNumber = workHour.SubProjectNo?.Trim();

						// Resolution order: an addition whose trimmed SmartDok sub project number
						// matches; else the project's catch-all addition; else a new catch-all
						// with Number "0" and the sub project number and name in Notes. The new
						// addition is registered in smartDokAdditions, so later unmatched rows of
						// the same project reuse it. An empty sub project number leaves additionId
						// null.
						if (!string.IsNullOrEmpty(subProjectNumber))
						{
							if (additions[projectRef.meldeVanId].TryGetValue(subProjectNumber, out var value))
							{
								additionId = value;
							}
							else if (smartDokAdditions.TryGetValue(projectRef.meldeVanId, out var value2))
							{
								additionId = value2;
							}
							else
							{
								var additionToSave = new Addition
								{
									Id = Guid.CreateVersion7(),
									ProjectId = projectRef.meldeVanId,
									SequenceNr = 0,
									Number = "0",
									SmartDokSubProjectNumber = null,
									Name = "Underprosjekt fra SmartDok",
									AdditionType = AdditionType.Undefined,
									AdditionStatus = AdditionStatus.Order,
									DescriptionText = new Text { Id = Guid.CreateVersion7() },
									AdditionRegular = new AdditionRegular { Id = Guid.CreateVersion7(), ReasonText = new Text { Id = Guid.CreateVersion7() }, ConsequenceText = new Text { Id = Guid.CreateVersion7() } },
									Notes = $"{subProjectNumber} {workHour.SubProjectName}",
									IsInSmartDok = true
								};

								// The foreign key ids are set to the ids of the nested objects
								// created just above.
								additionToSave.DescriptionTextId = additionToSave.DescriptionText.Id;
								additionToSave.AdditionRegularId = additionToSave.AdditionRegular.Id;

								await SaveAdditionAsync(additionToSave).ConfigureAwait(false);

								smartDokAdditions[projectRef.meldeVanId] = additionToSave.Id;
								additionId = additionToSave.Id;
							}
						}

						// A Timework needs a fee code and either a worker or a machine. Rows with
						// neither an employee number nor an equipment code are skipped.
						if (feeCode != null && (worker != null || machine != null))
						{
							// Example: OrdinaryHoursFrom 7.5 and NetHours 8 on Date D give 07:30
							// to 15:30 on D. Without OrdinaryHoursFrom the start is Date itself.
							// Without NetHours the end equals the start and Quantity is 0.
							DateTime? worktimeFrom = workHour.OrdinaryHoursFrom == null ? workHour.Date : workHour.Date?.AddHours(workHour.OrdinaryHoursFrom.Value);
							DateTime? worktimeTo = workHour.NetHours == null ? worktimeFrom : worktimeFrom?.AddHours(workHour.NetHours.Value);

							var time = new Timework
							{
								Id = Guid.CreateVersion7(),
								SmartDokWorkHourId = workHour.WorkHourId,
								FeeCodeId = feeCode.Id,
								WorkerId = worker?.Id,
								MachineId = machine?.Id,
								ProjectId = projectRef.meldeVanId,
								AdditionId = additionId,
								CostGroupId = costGroupId,
								WorktimeFrom = worktimeFrom,
								WorktimeTo = worktimeTo,
								Notes = workHour.Comment,
								Quantity = workHour.NetHours == null ? 0M : Convert.ToDecimal(workHour.NetHours.Value),

								// Printed values are not affected by layouts
								QuantityPrinted = workHour.NetHours == null ? 0M : Convert.ToDecimal(workHour.NetHours.Value),
								WorktimeFromPrinted = worktimeFrom,
								WorktimeToPrinted = worktimeTo
							};

							// Percent takes precedence over FixedCost. Example: UnitSalary 300,
							// UnitCost 420, Percent 50 gives UnitSalary 150, and UnitCost 210 with
							// AddSocialCost or 150 without. With Percent 0 and FixedCost 200 plus
							// AddSocialCost, UnitCost is 420 / 300 × 200 = 280; a zero UnitSalary
							// gives 0 instead of dividing by zero.
							if (worker != null)
							{
								if (feeCode.Percent != 0)
								{
									time.UnitSalary = worker.UnitSalary * feeCode.Percent / 100;
									time.UnitCost = feeCode.AddSocialCost ? worker.UnitCost * feeCode.Percent / 100 : worker.UnitSalary * feeCode.Percent / 100;
								}
								else if (feeCode.FixedCost != 0)
								{
									time.UnitSalary = feeCode.FixedCost;
									time.UnitCost = feeCode.AddSocialCost
										? (worker.UnitSalary != 0 ? worker.UnitCost / worker.UnitSalary * feeCode.FixedCost : 0)
										: feeCode.FixedCost;
								}
								else
								{
									time.UnitSalary = 0;
									time.UnitCost = 0;
								}
							}
							else if (machine != null)
							{
								// Machines carry no salary. Their cost is machine.UnitCost scaled
								// by Percent, or FixedCost when Percent is 0.
								time.UnitSalary = 0;

								if (feeCode.Percent != 0)
								{
									time.UnitCost = machine.UnitCost * feeCode.Percent / 100;
								}
								else if (feeCode.FixedCost != 0)
								{
									time.UnitCost = feeCode.FixedCost;
								}
								else
								{
									time.UnitCost = 0;
								}
							}

							// Example: Quantity 8 at UnitCost 210 gives TotalCost 1680.
							time.TotalSalary = time.Quantity * time.UnitSalary;
							time.TotalCost = time.Quantity * time.UnitCost;

							timeEntries.Add(time);
						}
					}
				}

				// Every cached fee code, worker and machine is saved after each chunk, including
				// those loaded at the start. They are saved before HandleTimeEntriesAsync so the
				// rows that the entries reference are stored before the entries are inserted.
				await SaveFeeCodesAsync(feeCodes.Values).ConfigureAwait(false);
				await SaveWorkersAsync(workers.Values).ConfigureAwait(false);
				await SaveMachinesAsync(machines.Values).ConfigureAwait(false);

				await HandleTimeEntriesAsync(from, to, timeEntries).ConfigureAwait(false);
			}
		}


		// Connect MeldeVan projects with SmartDok projects
		private async Task ConnectProjectsAsync()
		{
			// For each local project to be created, a successful create stores SmartDok's id. A
			// BadRequest with code 140 looks the project up by number and links it instead. Other
			// failures are only logged; IsInSmartDok stays false, so the project is offered again
			// on the next sync.
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			var createProjectCommands = await GetCreateProjectsAsync().ConfigureAwait(false);
			foreach (var (projectId, model) in createProjectCommands)
			{
				var result = await api.CreateProjectAsync(model).ConfigureAwait(false);

				// Both branches of Match return a Task, so awaiting the result waits for whichever
				// update or lookup ran.
				await result.Match(async createdProject => await UpdateProjectAsync(projectId, createdProject).ConfigureAwait(false),
					async error =>
					{
						logger.LogError(error.GetResponseException(), "Failed to create project in SmartDok");

						if (error.StatusCode == System.Net.HttpStatusCode.BadRequest)
						{
							var badRequest = await error.GetResponseJsonAsync<BadRequestError>().ConfigureAwait(false);

							if (badRequest != null)
							{
								logger.LogError(JsonSerializer.Serialize(badRequest));

								// Project with number already exists
								if (badRequest.Code == 140)
								{
									var result = await api.GetProjectAsync(model.ProjectNumber).ConfigureAwait(false);
									await result.Match(async smartDokProject => await UpdateProjectAsync(projectId, smartDokProject).ConfigureAwait(false),
									error => { logger.LogError(error.GetResponseException(), "Failed to get project from SmartDok"); return Task.CompletedTask; }
									).ConfigureAwait(false);
								}
							}
						}
					}
				).ConfigureAwait(false);
			}
		}

		// Connect MeldeVan additions with SmartDok projects
		private async Task ConnectAdditionsAsync()
		{
			// Works like ConnectProjectsAsync but for sub projects: success or a BadRequest with
			// code 141 links the addition, and any other failure leaves it to be retried on the
			// next sync.
			var createSubProjectCommands = await GetCreateSubProjectsAsync().ConfigureAwait(false);
			foreach (var (additionId, subProject) in createSubProjectCommands)
			{
				var result = await api.CreateSubProjectAsync(subProject).ConfigureAwait(false);

				await result.Match(async createdSubProject => await UpdateAdditionAsync(additionId, createdSubProject).ConfigureAwait(false),
				async error =>
				{
					logger.LogError(error.GetResponseException(), "Failed to create sub project in SmartDok");

					if (error.StatusCode == System.Net.HttpStatusCode.BadRequest)
					{
						var badRequest = await error.GetResponseJsonAsync<BadRequestError>().ConfigureAwait(false);
						if (badRequest != null)
						{
							logger.LogError(JsonSerializer.Serialize(badRequest));

							// Sub project with number already exists
							if (badRequest.Code == 141)
							{
								var result = await api.GetSubProjectAsync(subProject.SubProjectNumber).ConfigureAwait(false);
								await result.Match(async smartDokSubProject => await UpdateAdditionAsync(additionId, smartDokSubProject).ConfigureAwait(false),
									error => { logger.LogError(error.GetResponseException(), "Failed to get sub project from SmartDok"); return Task.CompletedTask; }
								).ConfigureAwait(false);
							}
						}
					}
				}
				).ConfigureAwait(false);
			}
		}

		// Date periods must not exceed 31 days (apparently using 30 because 31 is not accepted by api)
		private static IEnumerable<(DateTime, DateTime)> SplitDateRange(DateTime start, DateTime end, int dayChunkSize)
		{
			// Example with chunk size 30: start S and end S+65 yield (S,S+30), (S+30,S+60),
			// (S+60,S+65). Because the test is strict, end S+60 yields only two chunks. When start
			// is not before end, the single pair (start, end) is yielded. The iterator is lazy, so
			// the caller calls ToArray before using Length and Last.
			DateTime chunkEnd;
			while ((chunkEnd = start.AddDays(dayChunkSize)) < end)
			{
				yield return (start, chunkEnd);
				start = chunkEnd;
			}

			yield return (start, end);
		}

		private async Task<Dictionary<string, Worker>> GetWorkersAsync()
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			var workers = await db.Worker.Where(c => !string.IsNullOrEmpty(c.Code)).ToListAsync().ConfigureAwait(false);

			// Keys are trimmed and compared without case. Codes that differ only in case or
			// surrounding whitespace collapse to the first record returned. The fee code, machine
			// and cost group lookups below follow the same rule.
			return workers.GroupBy(g => g.Code.Trim(), StringComparer.OrdinalIgnoreCase)
						.ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
		}

		private async Task<Dictionary<string, FeeCode>> GetFeeCodesAsync()
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			var feeCodes = await db.FeeCode.Where(c => !string.IsNullOrEmpty(c.Code)).ToListAsync().ConfigureAwait(false);

			return feeCodes.GroupBy(g => g.Code.Trim(), StringComparer.OrdinalIgnoreCase)
						.ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
		}

		private async Task<Dictionary<string, Machine>> GetMachinesAsync()
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			var machines = await db.Machine.Where(c => !string.IsNullOrEmpty(c.Code)).ToListAsync().ConfigureAwait(false);

			return machines.GroupBy(x => x.Code.Trim(), StringComparer.OrdinalIgnoreCase)
						.ToDictionary(x => x.Key, x => x.First(), StringComparer.OrdinalIgnoreCase);
		}

		private async Task<Dictionary<string, Guid>> GetCostGroupsAsync()
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			var result = await db.CostGroup.Where(c => !string.IsNullOrEmpty(c.Code)).Select(c => new { c.Id, c.Code }).ToListAsync().ConfigureAwait(false);

			return result.GroupBy(g => g.Code.Trim(), StringComparer.OrdinalIgnoreCase)
						 .ToDictionary(g => g.Key, g => g.First().Id, StringComparer.OrdinalIgnoreCase);
		}

		private async Task<List<(Guid meldeVanId, string meldeVanProjectNumber, int? smartDokProjectId)>> GetProjectsAsync()
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			var result = await db.Project.Where(c => c.SmartDokProjectId.HasValue && !string.IsNullOrEmpty(c.Number)).Select(c => new { c.Id, c.Number, c.SmartDokProjectId }).ToListAsync().ConfigureAwait(false);

			// Numbers are trimmed so they match the trimmed ProjectNo from SmartDok rows.
			return result.Select(c => (c.Id, c.Number.Trim(), c.SmartDokProjectId)).ToList();
		}

		private async Task<Dictionary<string, Guid>> GetAdditionsAsync(Guid projectId)
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			// Only additions already linked to SmartDok and carrying a sub project number are
			// returned, keyed by that trimmed number without regard to case.
			var additions = await db.Addition.Where(c => c.ProjectId == projectId && c.IsInSmartDok && !string.IsNullOrEmpty(c.SmartDokSubProjectNumber))
				.Select(c => new { c.Id, c.SmartDokSubProjectNumber }).ToListAsync().ConfigureAwait(false);

			return additions.GroupBy(g => g.SmartDokSubProjectNumber.Trim(), StringComparer.OrdinalIgnoreCase)
						.ToDictionary(g => g.Key, g => g.First().Id, StringComparer.OrdinalIgnoreCase);
		}

		// Additions from SmartDok with undefined number will be imported into various projects under one addition per project
		private async Task<Dictionary<Guid, Guid>> GetUndefinedAdditionsAsync()
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			// If a project has more than one addition matching the expression, the first one
			// returned wins.
			var additions = await db.Addition.Where(Addition.IsUndefinedSmartDokAdditionExpr)
				.Select(c => new { c.Id, c.ProjectId }).ToListAsync().ConfigureAwait(false);

			return additions.GroupBy(g => g.ProjectId)
							.ToDictionary(g => g.Key, g => g.First().Id);
		}

		/// <summary>
		/// Each save uses a new short-lived context, so the given entity is attached to that
		/// context only for this call.
		/// </summary>
		private async Task SaveCostGroupAsync(CostGroup costGroup)
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			db.Track(costGroup);
			await db.SaveChangesAsync().ConfigureAwait(false);
		}

		private async Task SaveAdditionAsync(Addition addition)
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			db.TrackGraph(addition);
			await db.SaveChangesAsync().ConfigureAwait(false);
		}

		private async Task SaveFeeCodesAsync(IEnumerable<FeeCode> feeCodes)
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			db.Track(feeCodes);
			await db.SaveChangesAsync().ConfigureAwait(false);
		}

		private async Task SaveWorkersAsync(IEnumerable<Worker> worker)
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			db.Track(worker);
			await db.SaveChangesAsync().ConfigureAwait(false);
		}

		private async Task SaveMachinesAsync(IEnumerable<Machine> machines)
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			db.Track(machines);
			await db.SaveChangesAsync().ConfigureAwait(false);
		}

		private async Task<Dictionary<Guid, CreateProjectCommand>> GetCreateProjectsAsync()
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			var projectStatus = new List<ProjectStatus> { ProjectStatus.Active, ProjectStatus.Finished };

			// Only Active and Finished projects with a number that are not yet in SmartDok are
			// selected. Each command is marked IsActive regardless of status, and its name, number
			// and customer name are limited to 70, 20 and 50 via Truncate.
			var projects = await db.Project.Where(c => !c.IsInSmartDok && !string.IsNullOrEmpty(c.Number) && projectStatus.Contains(c.ProjectStatus))
											.Select(c => new { c.Id, c.Name, c.Number, c.StartDate, c.EndDate, c.Notes, CustomerName = c.Customer.Name }).ToListAsync().ConfigureAwait(false);

			return projects.ToDictionary(c => c.Id,
				c => new CreateProjectCommand()
				{
					ProjectName = StringExtensions.Truncate(c.Name, 70),
					ProjectNumber = StringExtensions.Truncate(c.Number, 20),
					IsActive = true,
					StartDate = c.StartDate,
					DescriptionText = c.Notes,
					ClientCompanyName = StringExtensions.Truncate(c.CustomerName, 50)
				});
		}

		private async Task UpdateProjectAsync(Guid projectId, Models.Project smartDokProject)
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			// The stub Project holds only the id and the three values, and UpdateProperties is
			// given those three property names. The local Number is replaced by SmartDok's project
			// number.
			db.UpdateProperties(
				new Project
				{
					Id = projectId,
					IsInSmartDok = true,
					SmartDokProjectId = smartDokProject.Id,
					Number = smartDokProject.ProjectNumber
				},
				nameof(Project.IsInSmartDok),
				nameof(Project.SmartDokProjectId),
				nameof(Project.Number)
			);

			await db.SaveChangesAsync().ConfigureAwait(false);
		}

		private async Task<Dictionary<Guid, CreateSubProjectCommand>> GetCreateSubProjectsAsync()
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			// Additions qualify when not yet in SmartDok, flagged for export, named, and their
			// project has a SmartDok id. Projects linked earlier in the same run therefore already
			// count. The sub project number is derived from the addition type and number.
			var addition = await db.Addition.Where(c => !c.IsInSmartDok && c.ExportToSmartDok && !string.IsNullOrEmpty(c.Name) && c.Project.SmartDokProjectId != null)
											.Select(c => new { c.Id, c.Number, c.Name, c.AdditionType, SmartDokProjectId = c.Project.SmartDokProjectId.Value }).ToListAsync().ConfigureAwait(false);

			return addition.ToDictionary(c => c.Id,
				c => new CreateSubProjectCommand
				{
					ProjectId = c.SmartDokProjectId,
					SubProjectName = StringExtensions.Truncate(c.Name, 70),
					SubProjectNumber = StringExtensions.Truncate(Addition.GetSubProjectNumber(c.AdditionType, c.Number), 50),
					IsActive = true
				});
		}

		private async Task UpdateAdditionAsync(Guid additionId, SubProject subProject)
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			db.UpdateProperties(
				new Addition
				{
					Id = additionId,
					IsInSmartDok = true,
					SmartDokSubProjectId = subProject.Id,
					SmartDokSubProjectNumber = subProject.SubProjectNumber
				},
				nameof(Addition.IsInSmartDok),
				nameof(Addition.SmartDokSubProjectId),
				nameof(Addition.SmartDokSubProjectNumber)
			);

			await db.SaveChangesAsync().ConfigureAwait(false);
		}

		// Delete old timework based on current range and add new ones from smartdok
		private async Task HandleTimeEntriesAsync(DateTime rangeFrom, DateTime rangeTo, List<Timework> timeEntries)
		{
			await using var db = await dbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

			// Only rows that came from SmartDok (non-null SmartDokWorkHourId) are deleted, so
			// other entries are kept. The window runs from rangeFrom up to the start of the day
			// after rangeTo. Example: a chunk ending T-16 deletes up to before T-15, which the
			// next chunk covers. Constraints are disabled only around the delete, and re-enabled
			// WITH CHECK before the new entries are inserted.
			await db.ExecuteInTransactionAsync(async () =>
			{
				await db.ExecuteSqlRawAsync("ALTER TABLE Timework NOCHECK CONSTRAINT ALL;").ConfigureAwait(false);

				await db.Timework.Where(c => c.SmartDokWorkHourId != null && rangeFrom <= c.WorktimeFrom && c.WorktimeFrom < rangeTo.AddDays(1))
					.ExecuteDeleteAsync().ConfigureAwait(false);

				await db.ExecuteSqlRawAsync("ALTER TABLE Timework WITH CHECK CHECK CONSTRAINT ALL;").ConfigureAwait(false);

				db.Track(timeEntries);

				await db.SaveChangesAsync().ConfigureAwait(false);
			}).ConfigureAwait(false);
		}
	}
}
