/*
 * Imports an XML file of posts into a project's budgets in two calls that share instance state.
 * LoadAsync deserializes and validates the file, keeps the first project, its posts, the project
 * type and the standard version in fields, and returns a summary with codes that match no known
 * standard. ImportAsync must follow LoadAsync: it creates a revision, applies the file's number
 * levels and chapter tree, and matches each post to an existing budget by post ID or creates one.
 * It then fills in texts, quantities and prices, and returns a result whose AcceptChangesAsync
 * saves everything in one transaction. ImportAsync edits the loaded level plan and post texts in
 * place, so a second call starts from those edited values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Mapster;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Text.Extensions;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.Xml.Ns34592009.Models;
using Misazo.MeldeVan.Xml.Properties;
using Budget = Misazo.MeldeVan.Domain.Entities.Budget;
using Resource = Misazo.MeldeVan.Domain.Entities.Resource;

namespace Misazo.MeldeVan.Xml.Ns34592009;

public partial class ImportNs3459(IApplicationDbContextFactory dbContextFactory, IRichTextControllerFactory richTextControllerFactory, IJsonSerializer jsonSerializer) :
	Import(dbContextFactory, jsonSerializer),
	IImportNs3459
{
	/// <summary>
	/// Creates one rich text controller per ImportAsync call, which is then reused for every post.
	/// </summary>
	private readonly IRichTextControllerFactory _richTextControllerFactory = richTextControllerFactory;

	/// <summary>
	/// Kept by LoadAsync so that AcceptChangesAsync can store the source file with the new
	/// revision.
	/// </summary>
	private string _file;
	/// <summary>
	/// Set by LoadAsync from the root element; ImportAsync reads the sender and company names from
	/// it.
	/// </summary>
	private XmlSchemas.Ns34592009.nstGenerelt _general;
	private Prosjekt _xmlProject;
	private List<Post> _xmlPosts;
	private ProjectType _xmlProjectType;
	private Ns3420Version _standardVersion;
	/// <summary>
	/// Errors are added on every LoadAsync and are passed to CreateRevisionXmlAsync once the import
	/// is accepted.
	/// </summary>
	private readonly List<string> _schemaValidationErrors = [];
	private readonly IJsonSerializer _jsonSerializer = jsonSerializer;

	public async Task<XmlImportInfo> LoadAsync(string file)
	{
		_file = file;
		// Picks the embedded schema by its file name suffix; DeserializeAsync validates against it
		// and returns the errors it finds together with the object.
		var stream = typeof(XmlSchemas.Ns34592009.Ns3459).Assembly.GetEmbeddedResourceStream(c => c.EndsWith("ns3459-2009.xsd"));
		var deserializeResult = await DeserializeAsync<XmlSchemas.Ns34592009.Ns3459>(file, stream).ConfigureAwait(false);
		var xml = deserializeResult.Ns3459;
		_schemaValidationErrors.AddRange(deserializeResult.Errors);

		// Version values not listed here map to None instead of failing.
		_standardVersion = xml.Versjon switch
		{
			XmlSchemas.Ns34592009.nseVersjon.NS3459v30 => Ns3420Version.Ns342030,
			XmlSchemas.Ns34592009.nseVersjon.NS3459v40 => Ns3420Version.Ns342040,
			XmlSchemas.Ns34592009.nseVersjon.NS3459v2009 => Ns3420Version.Ns34202009,
			_ => Ns3420Version.None,
		};

		_general = xml.Generelt;

		//Find root element
		if (xml.Prosjekter.ProsjektNS is { Count: > 0 })
		{
			// Only the first project is read, and the NS list wins over the process list when both
			// have entries; the project type chosen here decides the level and sequence rules in
			// ImportAsync.
			_xmlProject = xml.Prosjekter.ProsjektNS[0].Adapt<Prosjekt>();
			_xmlProjectType = ProjectType.Ns;

			// Item holds one of four content variants, and each carries a Post list that is mapped
			// to the shared Post model.
			switch (_xmlProject.Item)
			{
				case XmlSchemas.Ns34592009.nstInnholdNSProsjektdata prosjektdata:
					_xmlPosts = prosjektdata.Post.Adapt<List<Post>>();
					break;

				case XmlSchemas.Ns34592009.nstInnholdNSPrisforesporsel prisforesporsel:
					_xmlPosts = prisforesporsel.Post.Adapt<List<Post>>();
					break;

				case XmlSchemas.Ns34592009.nstInnholdNSPristilbud pristilbud:
					_xmlPosts = pristilbud.Post.Adapt<List<Post>>();
					break;

				case XmlSchemas.Ns34592009.nstInnholdNSAvregning avregning:
					_xmlPosts = avregning.Post.Adapt<List<Post>>();
					break;
			}
		}
		else if (xml.Prosjekter.ProsjektProsess is { Count: > 0 })
		{
			_xmlProject = xml.Prosjekter.ProsjektProsess[0].Adapt<Prosjekt>();
			_xmlProjectType = ProjectType.Process;

			switch (_xmlProject.Item)
			{
				case XmlSchemas.Ns34592009.nstInnholdProsessProsjektdata prosjektdata:
					_xmlPosts = prosjektdata.Post.Adapt<List<Post>>();
					break;

				case XmlSchemas.Ns34592009.nstInnholdProsessPrisforesporsel prisforesporsel:
					_xmlPosts = prisforesporsel.Post.Adapt<List<Post>>();
					break;

				case XmlSchemas.Ns34592009.nstInnholdProsessPristilbud pristilbud:
					_xmlPosts = pristilbud.Post.Adapt<List<Post>>();
					break;

				case XmlSchemas.Ns34592009.nstInnholdProsessAvregning avregning:
					_xmlPosts = avregning.Post.Adapt<List<Post>>();
					break;
			}
		}

		// The standards for this project type are what each post's work code is checked against.
		var standards = await GetStandardsAsync(_xmlProjectType).ConfigureAwait(false);

		// A code is invalid when no standard has the same type and the revision as an integer; for
		// example, type X with revision "2012" needs a standard with type X and Revision 2012.
		// Posts without a code are never listed.
		var invalidCodes = _xmlPosts
			.Where(c => c.Kode != null && !standards.Any(e => e.Type == c.Kode.Type && e.Revision == c.Kode.Revisjon.ToNullableInt()))
			.Select<Post, IKode>(c => c.Kode)
			.ToList();
		// The count and InvalidCodes below are read after this call, so they reflect the list as
		// this call leaves it.
		ReduceInvalidCodes(invalidCodes);

		// Correcting standards are offered only when at least one invalid code exists, and the
		// price sum skips posts without price info.
		return new XmlImportInfo
		{
			HtmlDescription = ToHtmlList(_general),
			TotalPosts = _xmlPosts.Count,
			PriceInfoSum = _xmlPosts.Where(c => c.Prisinfo != null).Sum(c => c.Prisinfo.Sum),
			CorrectingStandards = invalidCodes.Count != 0 ? standards : [],
			InvalidCodes = invalidCodes,
			SchemaValidationErrors = deserializeResult.Errors
		};
	}

	public async Task<XmlImportResult> ImportAsync(Project project, bool importDescriptions, bool importPrices, bool importNewPosts, Guid? additionId, bool renameProject)
	{
		// Bundles the arguments that the tree callback and the deferred AcceptChangesAsync need to
		// capture.
		var ctx = new
		{
			project,
			additionId,
			importNewPosts
		};

		// LoadAsync has to run first, because every later step reads the project and posts it
		// stored.
		if (_xmlProject == null)
		{
			throw new Exception(Resources.Ns3459NotLoaded);
		}

		using var richTextController = _richTextControllerFactory.Create();

		// Existing budgets for this XML project. Each matched post removes its budget from this
		// list, so whatever is left belongs to posts that are missing from the file.
		var expiredBudgets = await GetBudgetsAsync(_xmlProject.ID, ctx.project.Id, ctx.additionId, importPrices).ConfigureAwait(false);
		var modifiedBudgets = new List<Guid>();
		var budgets = new List<Budget>();

		// These lazy loaders run their queries only on the first await, which happens when a
		// budget is modified or expired budgets remain; later awaits reuse the same dictionary.
		var tenderCalculationRelationAsync = new LazyCache.AsyncLazy<Dictionary<Guid, List<TenderCalculationRelation>>>(() => GetTenderCalculationRelationAsync(ctx.project.Id));
		var tenderBudgetAsync = new LazyCache.AsyncLazy<Dictionary<Guid, List<TenderBudget>>>(() => GetTenderBudgetAsync(ctx.project.Id));

		//Create revision for project
		var revision = await CreateRevisionAsync(_xmlProject.ID, _xmlProject.Navn, _standardVersion, ctx.project.Id, ctx.additionId).ConfigureAwait(false);

		var schema = await GetPostNrSchemaAsync(ctx.project.Id, ctx.additionId).ConfigureAwait(false);
		var canDeleteLevels = await CanDeleteLevelsAsync(_xmlProject.ID, ctx.project.Id, ctx.additionId).ConfigureAwait(false);

		var chapterTree = await GetChapterTreeAsync(ctx.project.Id, ctx.additionId).ConfigureAwait(false);

		if (_general != null)
		{
			// Missing sender parts give null names, and values are cut to 1000 characters.
			revision.SenderName = _general.Avsender?.Person?.Navn.Truncate(1000);
			revision.CompanyName = _general.Avsender?.Firma?.Navn.Truncate(1000);
		}

		// Makes sure a plan exists, so the level and chapter loops below can read its lists.
		_xmlProject.Postnrplan ??= new XmlSchemas.Ns34592009.nstPostnrplan();

		//Add sequence- and position types if not found
		if (_xmlProjectType == ProjectType.Process && !_xmlProject.Postnrplan.PostnrdelTyper.Exists(c => c.Type == XmlSchemas.Ns34592009.nsePostnrdeltype.Sekvens))
		{
			// Process projects always get sequence and position level types, appended at the end
			// when the file lacks them.
			_xmlProject.Postnrplan.PostnrdelTyper.Add(new XmlSchemas.Ns34592009.nstPostnrdelType
			{
				Type = XmlSchemas.Ns34592009.nsePostnrdeltype.Sekvens,
				Navn = PostnrType.TenderSequence.GetName()
			});
		}

		if (_xmlProjectType == ProjectType.Process && !_xmlProject.Postnrplan.PostnrdelTyper.Exists(c => c.Type == XmlSchemas.Ns34592009.nsePostnrdeltype.Posisjon))
		{
			_xmlProject.Postnrplan.PostnrdelTyper.Add(new XmlSchemas.Ns34592009.nstPostnrdelType
			{
				Type = XmlSchemas.Ns34592009.nsePostnrdeltype.Posisjon,
				Navn = PostnrType.TenderPosition.GetName()
			});
		}

		//All original levels became obsolete when levels from xml were applied
		if (canDeleteLevels && _xmlProject.Postnrplan.PostnrdelTyper.Count > 0)
		{
			// Existing active levels are switched off only when levels may be deleted and the file
			// defines at least one level; ApplyLevel below creates or applies the file's levels.
			foreach (var level in schema.ActiveLevels)
			{
				level.IsActive = false;
			}
		}

		// Counts schema levels from 1. After a sequence-number type the counter does not move, so
		// the next type is applied at the same number.
		var levelNr = 1;

		foreach (var nstPostnrdelType in _xmlProject.Postnrplan.PostnrdelTyper)
		{
			// The max-levels part is not a level; in process projects its code carries the
			// sequence numbers read in the post loop.
			if (nstPostnrdelType.Type == XmlSchemas.Ns34592009.nsePostnrdeltype.MaksNivaer)
			{
				continue;
			}

			var postnrType = Convert(nstPostnrdelType.Type);

			var postNrLevel = new PostNrLevel(postnrType)
			{
				Name = nstPostnrdelType.Navn.Truncate(1000) ?? postnrType.GetName(),
				IsNumeric = nstPostnrdelType.Numerisk,
				IllegalSymbols = nstPostnrdelType.UlovligeTegn
			};

			// Overwritten on each pass, so the separator of the last applied level type is kept.
			schema.ChapterSeparator = nstPostnrdelType.SkilletegnForan;

			// A missing, non-numeric or over-255 value fails TryParse and leaves the length at 0.
			byte.TryParse(nstPostnrdelType.MinLengde, out var minLength);
			postNrLevel.MinLength = minLength;

			byte.TryParse(nstPostnrdelType.MaksLengde, out var maxLength);
			postNrLevel.MaxLength = maxLength;

			//Apply level from xml. Level is created if not found
			schema.ApplyLevel(levelNr, postNrLevel, true);

			if (!postnrType.IsSequenceNrType())
			{
				levelNr++;
			}
		}

		//Parent is null for codes on top level
		var codes = _xmlProject.Postnrplan.PostnrdelKoder.Select(c => ((Guid?)null, c));

		//We traverse the tree down to the leaf level
		TraverseTree(codes, (b, _) =>
		{
			// The callback gets a parent ID and a code, ensures the chapter exists, and returns
			// the code's children paired with this chapter's ID for the traversal to visit next.
			var (parentId, code) = b;

			// Looks only among siblings under the same parent, so the same code under different
			// parents gives separate chapters, and an existing chapter keeps its ID.
			var chapter = chapterTree.GetChildren(parentId).FirstOrDefault(e => e.Code == code.Kode);

			//Create chapter if it doesn't exist
			if (chapter == null)
			{
				chapter = new PostnrChapter
				{
					Id = Guid.CreateVersion7(),
					XmlProjectId = _xmlProject.ID,
					ProjectId = project.Id,
					Code = code.Kode,
					AddedRevNr = revision.RevisionNr,
					AdditionId = ctx.additionId
				};

				chapterTree.AddChild(chapter, parentId);
			}

			// Type and name are refreshed for existing chapters as well as new ones.
			chapter.PostnrType = Convert(code.Type);
			chapter.Name = code.Navn.Truncate(1000) ?? chapter.PostnrType.GetName();

			return code.PostnrdelKoder.Select(c => ((Guid?)chapter.Id, c));
		});

		chapterTree.Sort(schema);

		//Create posts
		foreach (var post in _xmlPosts)
		{
			//Replace unsupported characters in RTF
			foreach (var value in post.Traverse())
			{
				// Every text in the post passes through InspectRtf before any RTF is read into a
				// description below.
				if (value is XmlSchemas.Ns34592009.nstTekst nstTekst)
				{
					nstTekst.RTF = InspectRtf(richTextController, nstTekst.RTF);
				}
			}

			// Budgets are matched by post ID; a post with no match becomes a new budget in this
			// revision.
			var budget = expiredBudgets.Find(c => c.PostId == post.ID);

			if (budget == null)
			{
				budget = new Budget
				{
					Id = Guid.CreateVersion7(),
					PostId = post.ID,
					ProjectId = ctx.project.Id,
					ExpiredRevNr = null,
					AddedRevNr = revision.RevisionNr,
					BudgetXml = [],
					AdditionId = ctx.additionId,
					VatRate = ctx.project.DefaultVatRate
				};

				revision.NewPosts++;
			}
			else
			{
				expiredBudgets.Remove(budget);

				revision.RepeatedPosts++;
			}

			// Captured before unit and quantity are overwritten, and only for budgets that are not
			// newly added. Unit "m2" with quantity 12.5 gives "m2 12.5", while quantity 0 formats
			// as empty and gives "m2".
			var oldUnitAndQty = !budget.IsAdded() ? $"{budget.UnitName} {budget.Quantity:#.##}".Trim() : null;

			// Falls back to the post ID when the post has no number.
			budget.PostNr = !string.IsNullOrEmpty(post.Postnr) ? post.Postnr : budget.PostId;
			budget.XmlProjectId = _xmlProject.ID;

			if (importDescriptions)
			{
				//Work codes and texts

				if (budget.BudgetXml.Count == 0)
				{
					// The first BudgetXml row holds the work code, additional code and title
					// fields set below, so it is created when absent.
					budget.BudgetXml.Add(new BudgetXml
					{
						Id = Guid.CreateVersion7(),
						BudgetId = budget.Id,
						Budget = budget
					});
				}
				else
				{
					budget.BudgetXml[0].AcceptChanges(false);
				}

				if (post.Kode != null)
				{
					budget.WorkCode = post.Kode.ID;
					// The budget's standard is built from the code type and revision.
					budget.Standard = Standard.Create(post.Kode.Type, post.Kode.Revisjon).Value;
					budget.BudgetXml[0].WorkCodeType = post.Kode.Type;

					if (post.Kode.Tekst != null)
					{
						budget.BudgetXml[0].WorkCodeText = post.Kode.Tekst.Uformatert;
					}

					if (post.Kode.Overskrift != null)
					{
						budget.BudgetXml[0].WorkCodeTitle = post.Kode.Overskrift.Uformatert;
					}
				}

				//Chapter related fields

				if (post.Postnrdeler != null)
				{
					// Walks the number parts in order, going down one chapter level per matching
					// code. The walk stops at the first code with no child chapter and keeps the
					// deepest match found so far.
					PostnrChapter chapter = null;
					string sequenceNr1 = null;
					string sequenceNr2 = null;

					foreach (var postnrdel in post.Postnrdeler)
					{
						if (_xmlProjectType == ProjectType.Process && postnrdel.Type == XmlSchemas.Ns34592009.nsePostnrdeltype.MaksNivaer)
						{
							//Sequance number for a budget is imported from the max level property in the post
							if (!string.IsNullOrEmpty(postnrdel.Kode))
							{
								// Example: "12.3.4" gives sequence 1 "12" and sequence 2 "3.4",
								// while "12" sets only sequence 1.
								var arr = postnrdel.Kode.Split('.');

								if (arr.Length >= 1)
								{
									sequenceNr1 = arr[0];
								}

								if (arr.Length >= 2)
								{
									sequenceNr2 = string.Join(".", arr.Skip(1));
								}
							}
						}
						else if (_xmlProjectType == ProjectType.Ns && postnrdel.Type == XmlSchemas.Ns34592009.nsePostnrdeltype.Sekvens)
						{
							// NS projects read sequence 1 from the sequence part, while both
							// project types read sequence 2 from the position part.
							sequenceNr1 = postnrdel.Kode;
						}
						else if (postnrdel.Type == XmlSchemas.Ns34592009.nsePostnrdeltype.Posisjon)
						{
							sequenceNr2 = postnrdel.Kode;
						}
						else
						{
							var postnrChapter = chapterTree.GetChildren(chapter?.Id).FirstOrDefault(c => c.Code == postnrdel.Kode);

							if (postnrChapter == null)
							{
								break;
							}

							chapter = postnrChapter;
						}
					}

					budget.PostnrChapterId = chapter?.Id;
					budget.ChapterPath = chapter?.Path;
					// Cut to 10 and 100 characters to fit the budget fields.
					budget.SequenceNr1 = sequenceNr1?.Truncate(10);
					budget.SequenceNr2 = sequenceNr2?.Truncate(100);
				}

				if (post.Tilleggskode != null)
				{
					budget.BudgetXml[0].AdditionalCodeId = post.Tilleggskode.ID;
					budget.BudgetXml[0].AdditionalCodeType = post.Tilleggskode.Type;

					if (post.Tilleggskode.Tekst != null)
					{
						budget.BudgetXml[0].AdditionalCodeText = post.Tilleggskode.Tekst.Uformatert;
					}
				}

				if (post.Overskrift != null)
				{
					budget.BudgetXml[0].Title = post.Overskrift.Uformatert;
				}

				if (post.Prisinfo != null)
				{
					if (!string.IsNullOrEmpty(post.Prisinfo.Mengderegel))
					{
						// A description row is created only when a quantity rule has to be stored.
						if (budget.BudgetDescription.Count == 0)
						{
							budget.BudgetDescription.Add(new BudgetDescription
							{
								Id = Guid.CreateVersion7(),
								BudgetId = budget.Id,
								JsonWorkCodeText = _jsonSerializer.Serialize(new Description.WorkCodeText())
							});
						}

						budget.BudgetDescription[0].QuantityRule = post.Prisinfo.Mengderegel;
					}

					budget.UnitName = post.Prisinfo.Enhet;
					budget.Quantity = post.Prisinfo.Mengde;
					budget.PrognosedQuantity = budget.Quantity;
					budget.AlternativeId = post.Prisinfo.AlternativID;
					// A post is an alternative exactly when it has an alternative ID.
					budget.IsAlternative = !string.IsNullOrEmpty(post.Prisinfo.AlternativID);

					if (post.Prisinfo.Delmengder != null && post.Prisinfo.Delmengder.Count != 0)
					{
						// Subquantities are stored as a JSON array; when the post has none, the
						// previous value is kept.
						budget.PriceInfoQuantities = _jsonSerializer.Serialize(post.Prisinfo.Delmengder.Select(p => new PriceInfoQuantity
						{
							Quantity = p.Mengde,
							Text = p.Tekst,
							SubsetId = p.ID
						}).ToArray());
					}
				}
				else
				{
					// Without price info, the quantity fields and the alternative and optional
					// flags are reset.
					if (budget.BudgetDescription.Count != 0)
					{
						budget.BudgetDescription[0].QuantityRule = null;
					}

					budget.UnitName = null;
					budget.Quantity = decimal.Zero;
					budget.PrognosedQuantity = decimal.Zero;
					budget.AlternativeId = null;
					budget.IsOptional = false;
					budget.IsAlternative = false;
					budget.PriceInfoQuantities = null;
				}

				// Example: a budget inside a chapter with no sequence numbers and quantity 0
				// cannot be priced, but the same budget with quantity 5 can.
				budget.CanBePriced = budget.PostnrChapterId == null || !string.IsNullOrEmpty(budget.SequenceNr1) || !string.IsNullOrEmpty(budget.SequenceNr2) || budget.Quantity != 0;

				//We generate one description text from Postnr info elements

				richTextController.Clear();

				// Builds one description from the code title, post title, code text and post text
				// in that order, with a line break between non-empty parts. A plain-text code
				// title is written in bold Arial 10.
				if (post.Kode?.Overskrift != null)
				{
					if (!string.IsNullOrEmpty(post.Kode.Overskrift.RTF))
					{
						richTextController.Rtf(post.Kode.Overskrift.RTF.Trim());
					}
					else if (!string.IsNullOrEmpty(post.Kode.Overskrift.Uformatert))
					{
						richTextController.AppendPlain(post.Kode.Overskrift.Uformatert, "Arial", 10, true);
					}
				}

				if (post.Overskrift != null)
				{
					if (!richTextController.IsEmpty())
					{
						richTextController.AppendPlain(Environment.NewLine);
					}

					if (!string.IsNullOrEmpty(post.Overskrift.RTF))
					{
						richTextController.AppendRtf(post.Overskrift.RTF.Trim());
					}
					else if (!string.IsNullOrEmpty(post.Overskrift.Uformatert))
					{
						richTextController.AppendPlain(post.Overskrift.Uformatert);
					}
				}

				if (post.Kode?.Tekst != null)
				{
					if (!richTextController.IsEmpty())
					{
						richTextController.AppendPlain(Environment.NewLine);
					}

					if (!string.IsNullOrEmpty(post.Kode.Tekst.RTF))
					{
						richTextController.AppendRtf(post.Kode.Tekst.RTF.Trim());
					}
					else if (!string.IsNullOrEmpty(post.Kode.Tekst.Uformatert))
					{
						richTextController.AppendPlain(post.Kode.Tekst.Uformatert);
					}
				}

				if (post.Tekst != null)
				{
					if (!richTextController.IsEmpty())
					{
						richTextController.AppendPlain(Environment.NewLine);
					}

					if (!string.IsNullOrEmpty(post.Tekst.RTF))
					{
						richTextController.AppendRtf(post.Tekst.RTF.Trim());
					}
					else if (!string.IsNullOrEmpty(post.Tekst.Uformatert))
					{
						richTextController.AppendPlain(post.Tekst.Uformatert);
					}
				}

				// Receives the earlier unit and quantity text so that it can compare them with the
				// new values.
				ApplyDescriptionChanges(richTextController, budget, oldUnitAndQty);

				//We generate one additional description text from commentary elements

				richTextController.Clear();

				// The internal comment becomes the budget notes as plain text; when it is empty,
				// the existing notes are kept.
				if (post.InternKommentar != null)
				{
					if (!string.IsNullOrEmpty(post.InternKommentar.RTF))
					{
						richTextController.Rtf(post.InternKommentar.RTF.Trim());
					}
					else if (!string.IsNullOrEmpty(post.InternKommentar.Uformatert))
					{
						richTextController.Plain(post.InternKommentar.Uformatert);
					}
				}

				if (!richTextController.IsEmpty())
				{
					budget.Notes = richTextController.Plain();
				}

				richTextController.Clear();

				if (post.Kommentar != null)
				{
					if (!string.IsNullOrEmpty(post.Kommentar.RTF))
					{
						richTextController.Rtf(post.Kommentar.RTF.Trim());
					}
					else if (!string.IsNullOrEmpty(post.Kommentar.Uformatert))
					{
						richTextController.Plain(post.Kommentar.Uformatert);
					}
				}

				// Called even when the comment is empty, so that this method decides how the
				// external note changes.
				ApplyExternalNoteChanges(richTextController, budget);
			}

			//Pricing
			if (importPrices && post.Prisinfo != null && post.Prisinfo.Sum != 0)
			{
				// Prices are copied only when importing prices and the sum is non-zero, so a zero
				// sum leaves earlier prices untouched.
				budget.UnitCost = post.Prisinfo.Enhetspris;
				budget.PostCost = post.Prisinfo.Sum;
				budget.PostPrice = post.Prisinfo.Sum;
				budget.UnitPrice = budget.UnitCost;
				budget.PostPriceUnrounded = budget.PostPrice;
				budget.VatRate = ctx.project.DefaultVatRate;
				// Example: price 1000 at rate 25 gives VAT 250.
				budget.VatAmount = budget.PostPrice * budget.VatRate / 100M;

				//Direct cost is added as calculation when posts are imported using XML
				//Direct cost is final on the posts, and no calculations are changed
				var resourceId = Resource.DirectCostId;

				// Each budget has at most one direct-cost calculation, which is reused on repeated
				// imports.
				var calculation = budget.Calculation.FirstOrDefault(c => c.ResourceId == resourceId);

				if (calculation == null)
				{
					calculation = new Calculation
					{
						Id = Guid.CreateVersion7(),
						BudgetId = budget.Id,
						ResourceId = resourceId
					};

					budget.Calculation.Add(calculation);
				}
				else
				{
					calculation.AcceptChanges(false);
				}

				calculation.ResourceName = new Resource { Id = Resource.DirectCostId }.NativeName;
				calculation.ResourceQuantity = budget.PostCost;
				calculation.VatRate = ctx.project.DefaultVatRate;
				calculation.UnitName = Unit.KrName;
				// Example: post cost 500 over quantity 20 gives 25, Formula "25" and Formula2
				// "0.04". Quantity 0 gives 0, and Formula2 is not set.
				calculation.UnitQuantity = budget.Quantity == 0 ? 0 : calculation.ResourceQuantity / budget.Quantity;
				var formulaValue = calculation.UnitQuantity.StripTrailingZeroes();
				calculation.Formula = formulaValue.ToString(System.Globalization.CultureInfo.InvariantCulture);

				if (formulaValue != 0)
				{
					calculation.Formula2 = (1m / formulaValue).ToString("n2");
				}

				// Self cost 1 with no loss or markup keeps the calculation's price equal to the
				// budget's post cost.
				calculation.ResourceSelfCost = 1M;
				calculation.LossPercent = 0M;
				calculation.PostCost = calculation.ResourceQuantity;
				calculation.PostPrice = calculation.PostCost;
				calculation.PostPriceUnrounded = calculation.PostCost;
				calculation.MarkupPercent = 0M;
				calculation.OriginalMarkupPercent = 0M;
			}

			//When budget is modified, added or expired
			if (IsBudgetModified(budget))
			{
				// Tender links are attached to modified budgets and their calculations so that
				// they travel with the budget when it is saved.
				modifiedBudgets.Add(budget.Id);

				foreach (var calculation in budget.Calculation)
				{
					if ((await tenderCalculationRelationAsync.Value.ConfigureAwait(false)).TryGetValue(calculation.Id, out var inner))
					{
						calculation.TenderCalculationRelation = inner.ToList();
					}
				}

				if ((await tenderBudgetAsync.Value.ConfigureAwait(false)).TryGetValue(budget.Id, out var tenderBudgets))
				{
					budget.TenderBudgetBudget = tenderBudgets.ToList();
				}

				// A changed budget is stamped with this revision and counted as changed.
				budget.AddedRevNr = revision.RevisionNr;
				MarkBudgetAsAdded(budget);

				revision.ChangedPosts++;
			}

			budgets.Add(budget);
			revision.TotalPosts++;
		}

		if (ctx.importNewPosts)
		{
			// When importing only new posts, unmatched budgets are not expired, so they are left
			// out of the relation check, the save and the expired count.
			expiredBudgets.Clear();
		}

		// Both modified and expired budgets are checked for relations before anything on the
		// project is changed.
		var involvedBudgets = new List<Guid>(modifiedBudgets);
		involvedBudgets.AddRange(expiredBudgets.Select(c => c.Id));

		var invalidBudgets = await GetBudgetRelationsAsync(involvedBudgets).ConfigureAwait(false);

		if (invalidBudgets.Count != 0)
		{
			// When any budget has blocking relations, the import fails without a revision and
			// without touching the project.
			return new XmlImportResult
			{
				Revision = null,
				ModifiedBudgets = modifiedBudgets,
				ModifiedInvolvedPosts = invalidBudgets,
				Status = XmlImportStatus.Failed
			};
		}

		if (ctx.additionId == null)
		{
			// Only an import without an addition turns off text editing on the project.
			ctx.project.IsTextRedigationAllowed = false;
		}

		if (renameProject)
		{
			ctx.project.Name = _xmlProject.Navn;
		}

		// The currency is always taken from the file.
		ctx.project.CurrencyCode = _xmlProject.Valuta;

		foreach (var budget in expiredBudgets)
		{
			// Expired budgets also get their tender links, so that their tenders count as changed
			// below.
			if ((await tenderBudgetAsync.Value.ConfigureAwait(false)).TryGetValue(budget.Id, out var inner))
			{
				budget.TenderBudgetBudget = inner.ToList();
			}
		}

		// Counts distinct tenders on budgets whose parent was modified plus the expired budgets;
		// two budgets in the same tender count once.
		var changedTenders = budgets
			.Where(c => c.ParentId != null && modifiedBudgets.Contains(c.ParentId.Value))
			.Concat(expiredBudgets)
			.SelectMany(c => c.TenderBudgetBudget.Select(s => s.TenderId))
			.Distinct()
			.Count();

		// Expired posts are 0 when only new posts were imported.
		revision.ExpiredPosts = ctx.importNewPosts ? 0 : expiredBudgets.Count;
		revision.XmlProjectType = _xmlProjectType;

		return new XmlImportResult
		{
			Revision = revision,
			ChangedTenders = changedTenders,
			ModifiedBudgets = modifiedBudgets,
			Status = XmlImportStatus.Success,
			AcceptChangesAsync = async () =>
			{
				// Nothing is saved until the caller invokes this. The save runs in one
				// transaction, and the revision XML is stored after that transaction is done.
				var db = await DbContextFactory.CreateDbContextAsync().ConfigureAwait(false);

				await using (db.ConfigureAwait(false))
				{
					await db.ExecuteInTransactionAsync(() => SaveImportAsync(db, ctx.project, schema, chapterTree, revision, budgets, expiredBudgets)).ConfigureAwait(false);
				}

				await CreateRevisionXmlAsync(revision.Id, _file, _schemaValidationErrors).ConfigureAwait(false);
			}
		};
	}

	/// <summary>
	/// Maps XML number part types to domain types for both levels and chapters; any other value
	/// throws.
	/// </summary>
	private static PostnrType Convert(XmlSchemas.Ns34592009.nsePostnrdeltype type) => type switch
	{
		XmlSchemas.Ns34592009.nsePostnrdeltype.Hovedavdeling => PostnrType.Area,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Sekvens => PostnrType.TenderSequence,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Posisjon => PostnrType.TenderPosition,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Operasjon => PostnrType.Operation,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Ressurstype => PostnrType.ResourceType,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Avdeling => PostnrType.Department,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Underavdeling => PostnrType.Subdepartment,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Hovedpostgruppe => PostnrType.MainPostGroup,
		XmlSchemas.Ns34592009.nsePostnrdeltype.MaksNivaer => PostnrType.MaxLevels,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Postgruppe1 => PostnrType.PostGroup1,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Postgruppe2 => PostnrType.PostGroup2,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Postgruppe3 => PostnrType.PostGroup3,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Postgruppe4 => PostnrType.PostGroup4,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Postgruppe5 => PostnrType.PostGroup5,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Postgruppe6 => PostnrType.PostGroup6,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Postgruppe7 => PostnrType.PostGroup7,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Undervisningspostgruppe => PostnrType.SubclassPostGroup,
		XmlSchemas.Ns34592009.nsePostnrdeltype.Post_kapittel => PostnrType.Level,
		_ => throw new Exception("Type not found")
	};
}
