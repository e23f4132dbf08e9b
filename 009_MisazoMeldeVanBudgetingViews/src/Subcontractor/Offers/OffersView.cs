/*
 * Shows one subcontractor's price offers against the selected tender's budget entries, with the
 * offer revisions listed in a side panel. Setting the tender or the subcontractor, or focusing
 * another revision, rebuilds AllOffers: each budget entry gets the subcontractor's offer for the
 * focused revision, or a blank placeholder when there is none. That list is then narrowed to the
 * chapter picked in the chapter editor, which is created the first time its panel opens. Grid
 * edits are validated and saved row by row through the injected command object, which also does
 * imports, exports, budget transfers and deletions. After changes the view raises TenderChanged or
 * OffersChanged so the owner can refresh. WithCommand must be called before the view becomes
 * ready, because ViewReadyAsync and most handlers go through _command.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraSpreadsheet;
using System.Collections;
using System.ComponentModel;
using System.Linq.Dynamic.Core;
using Misazo.MeldeVan.Budgeting.Properties;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Forms;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.PostSelector;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.Documents.Subcontractor;
using Misazo.MeldeVan.Module.Views.PostnrEditor;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;
using Misazo.MeldeVan.Shared.Extensions;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;

[Localization("bb4c6d28-fe2a-4315-aa72-73c5a8439896")]
public partial class OffersView : UserControlWithProgressBar, IOffersView
{
    #region Dependencies
    /// <summary>
    /// Applies the stored column layout to the offer grid and the revision grid in ViewReadyAsync.
    /// </summary>
    private readonly ILayoutManager _layoutManager;
    #endregion

    /// <summary>
    /// Handles data access, dialogs and saving for the view; it stays null until WithCommand is
    /// called.
    /// </summary>
    private IOffersViewCommand _command;
    /// <summary>
    /// Tender whose budget entries become the grid rows; it changes only through SetTenderAsync,
    /// which does nothing when given the same instance.
    /// </summary>
    private Tender _tender;
    /// <summary>
    /// When null, placeholder offers get Guid.Empty as SubcontractorId and no revisions are listed.
    /// </summary>
    private Domain.Entities.Subcontractor _subcontractor;
    /// <summary>
    /// Customer name linked to the subcontractor, used in the offer band caption and in import
    /// messages; null when no customer matches.
    /// </summary>
    private string _customerName;
    /// <summary>
    /// Revision whose offers are shown and edited, set by LoadRevisions and by focusing a revision
    /// row. While it is null, placeholders get an empty revision id and grdvPostOffer_ShowingEditor
    /// blocks every editor.
    /// </summary>
    private OfferRevision _revision;
    /// <summary>
    /// Chapter tree created on the first expansion of the chapter panel; until then it is null,
    /// which is why callers use ?. on it.
    /// </summary>
    private IPostnrEditorView _postnrEditor;
    /// <summary>
    /// Documents view created on the first expansion of the documents panel; SetSubcontractorAsync
    /// reloads it once it exists.
    /// </summary>
    private ISubcontractorDocView _subcontractorDocumentsView;
    /// <summary>
    /// Visibility the chapter panel had before btnSelectRes_ItemClickAsync forced it open.
    /// </summary>
    private DockVisibility _dockVisibility;
    /// <summary>
    /// Chapter last picked in the chapter editor; GetOffersInChapter filters rows by its ChapterId
    /// and Children.
    /// </summary>
    private SelectedChapterArgs _selectedChapter;
    /// <summary>
    /// Running totals keyed by summary field name, filled across the Start, Calculate and Finalize
    /// passes of grdvPostOffer_CustomSummaryCalculate.
    /// </summary>
    private readonly Dictionary<string, decimal> _offerTotals;
    /// <summary>
    /// Orders budgets for OfferSort, which drives both the post number sort and the default export
    /// order.
    /// </summary>
    private BudgetComparer _budgetComparer;
    /// <summary>
    /// Tender statuses that allow editing; any other status locks every offer editor and greys the
    /// requested quantity cells.
    /// </summary>
    private readonly TenderStatus[] _editableTenderStatuses;

    /// <summary>
    /// Must run before ViewReadyAsync, which awaits the access checks and the comparer through this
    /// command.
    /// </summary>
    public void WithCommand(IOffersViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// Raised after budget entries are added, removed, imported or sent to the budget. The event is
    /// invoked directly, so the owner must subscribe before any action raises it.
    /// </summary>
    public event EventHandler<Tender> TenderChanged;
    /// <summary>
    /// Raised after offers or revisions are saved, imported or created, so the owner can refresh
    /// totals.
    /// </summary>
    public event EventHandler OffersChanged;
    /// <summary>
    /// Only a request: the removal from the budget is carried out by whoever handles this event.
    /// </summary>
    public event EventHandler RemoveFromBudget;

    /// <summary>
    /// One offer per budget entry of the tender for the focused revision. CollectAllOffers refills
    /// this same list in place, and GetOffersInChapter hands it out unchanged for the all-posts
    /// chapter.
    /// </summary>
    private List<Offer> AllOffers { get; }
    /// <summary>
    /// Rows bound to the offer grid, a chapter subset of AllOffers. The getter yields null while
    /// the binding source still holds the designer's type placeholder or anything other than a
    /// List&lt;Offer&gt;.
    /// </summary>
    private List<Offer> Offers { get => bindSrcOffer.DataSource as List<Offer>; set => bindSrcOffer.DataSource = value; }
    /// <summary>
    /// Fetched once in ViewReadyAsync; when false, the documents view is opened read-only.
    /// </summary>
    private bool CanWrite { get; set; }
    private bool CanExport { get; set; }

    /// <summary>
    /// Fetches access rights and the comparer first, then applies layouts and wires the grid,
    /// editor and menu events. These events are attached here, so their handlers cannot fire before
    /// the command has been asked for rights.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        CanWrite = await _command.HasWriteAccessAsync();
        CanExport = await _command.HasExportAccessAsync();
        _budgetComparer = await _command.GetBudgetComparerAsync();
        // Starting visibility of the chapter panel, kept so it can be told apart from the
        // forced-open state.
        _dockVisibility = dockChapters.Visibility;

        // The row indicator shows IconGetter's cancel or warning icon for expired or changed
        // entries on fixed-price tenders.
        grdvPostOffer.ApplyIconForRowIndicator<Offer>(IconGetter);

        // Gridlayout
        _layoutManager.ApplyLayout(grdvPostOffer, null);

        // The delete menu item shows only while a selection button is enabled;
        // TryDeleteSelectedBudgetsAsync checks the same condition again before deleting.
        grdvPostOffer.AddAsyncDeleteMenuItem(() => btnSelectPosts.Enabled || btnSelectRes.Enabled, TryDeleteSelectedBudgetsAsync);
        grdvPostOffer.CustomUnboundColumnData += grdvPostOffer_CustomUnboundColumnData;
        grdvPostOffer.ShowingEditor += grdvPostOffer_ShowingEditor;
        grdvPostOffer.CustomColumnSort += grdvPostOffer_CustomColumnSort;
        grdvPostOffer.CustomDrawCell += grdvPostOffer_CustomDrawCell;
        grdvPostOffer.CellValueChanged += GrdvPostOffer_CellValueChanged;
        grdvPostOffer.CustomSummaryCalculate += grdvPostOffer_CustomSummaryCalculate;

        _layoutManager.ApplyLayout(gridRevision, null);
        // Revision rows can be deleted only while CanDeleteRevision holds.
        gridRevision.AddAsyncDeleteMenuItem(CanDeleteRevision, TryDeleteSelectedRevisionAsync);
        // Focusing another revision replaces _revision and rebuilds the offer rows for it.
        gridRevision.FocusedRowObjectChanged += GridRevision_FocusedRowObjectChanged;
        gridRevision.CustomDrawCell += GridRevision_CustomDrawCell;
        gridRevision.ShowingEditor += GridRevision_ShowingEditor;

        ((RepositoryItemCheckEdit)colIsActive.RealColumnEdit).CheckedChanged += OffersView_CheckedChanged;

        // The three filter items form one check group, so one item is checked at a time;
        // LoadRevisions reads which one.
        btnOfferActive.ItemClick += BtnFilterOffer_ItemClick;
        btnOfferNotActive.ItemClick += BtnFilterOffer_ItemClick;
        btnOfferAll.ItemClick += BtnFilterOffer_ItemClick;

        // Row validation and key handlers are registered through async wrappers so they can await
        // the command's save and delete calls.
        grdvPostOffer.OnAsyncValidateRow(grdvPostOffer_ValidateRowAsync);
        grdvPostOffer.OnAsyncKeyUp(grdvPostOffer_KeyUpAsync);
        gridRevision.OnAsyncValidateRow(GridRevision_ValidateRowAsync);
        gridRevision.OnAsyncKeyUp(GridRevision_KeyUpAsync);

        // The Excel buttons get tooltips in code because their text comes from the localized
        // resources.
        btnExportExcel.SuperTip = new SuperToolTip();
        btnExportExcel.SuperTip.Items.Add(new ToolTipItem { Text = Resources.ExportToXlsx });

        btnExportExcelCurSort.SuperTip = new SuperToolTip();
        btnExportExcelCurSort.SuperTip.Items.Add(new ToolTipItem { Text = Resources.ExportToXlsx });

        btnImportExcel.SuperTip = new SuperToolTip();
        btnImportExcel.SuperTip.Items.Add(new ToolTipItem { Text = Resources.ImportFromXlsx });
    }

    // Load user controls deferred
    private void dockChapters_Expanded(object sender, DockPanelEventArgs e)
    {
        // The editor is created only once; later expansions just refit its columns.
        if (_postnrEditor == null)
        {
            _postnrEditor = _command.GetPostnrEditor();
            _postnrEditor.Dock = DockStyle.Fill;
            // Read-only because the tree is used here only to pick a chapter for filtering.
            _postnrEditor.ReadOnly = true;
            _postnrEditor.CreateControl();
            _postnrEditor.ChapterSelected += EditorChapterSelected;
            dockChapters.ControlContainer.Controls.Add((Control)_postnrEditor);
            // The editor is added at run time rather than by the designer, so its disposal is tied
            // to this view here.
            DisposeWith(_postnrEditor);
        }
        _postnrEditor.BestFit();
    }

    /// <summary>
    /// Creates the documents view on first expansion and loads the current subcontractor's
    /// documents, passing a null id when no subcontractor is set.
    /// </summary>
    private async Task dockSubcontractorDocuments_ExpandedAsync(object sender, DockPanelEventArgs e)
    {
        if (_subcontractorDocumentsView == null)
        {
            _subcontractorDocumentsView = _command.GetDocumentsView();
            _subcontractorDocumentsView.Dock = DockStyle.Fill;
            _subcontractorDocumentsView.ReadOnly = !CanWrite;
            await _subcontractorDocumentsView.LoadDocumentsAsync(_subcontractor?.Id);
            // Keeps the subcontractor's HasDocuments flag in step with the documents view after
            // each change there.
            _subcontractorDocumentsView.Changed += (_, _) =>
            {
                if (_subcontractor != null)
                {
                    _subcontractor.HasDocuments = _subcontractorDocumentsView.HasDocuments;
                }
            };
            dockSubcontractorDocuments.ControlContainer.Controls.Add((Control)_subcontractorDocumentsView);
        }
    }

    private void EditorChapterSelected(object sender, ChapterSelectedArgs args)
    {
        // Changing chapter only re-filters the existing AllOffers; it does not rebuild offers from
        // the tender.
        _selectedChapter = new SelectedChapterArgs(args.ChapterId, args.Children);
        Offers = GetOffersInChapter();
    }

    /// <summary>
    /// Creates an empty revision; the copy variant below also duplicates the focused revision's
    /// saved offers.
    /// </summary>
    private Task btnNewEmptyOffer_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        return CreateNewRevisionAsync();
    }

    private Task btnCopySelOffer_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        return CreateNewRevisionAsync(true);
    }

    /// <summary>
    /// On OK the owner is notified, rows are rebuilt, the chapter tree goes back to its first node
    /// and the command refreshes the budget. Without a tender only an error is shown.
    /// </summary>
    private void btnSelectPosts_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (_tender != null)
        {
            using var dlg = _command.GetPostSelectorView();
            if (dlg.Show() == DialogResult.OK)
            {
                TenderChanged(this, _tender);
                UpdateOffers();
                _postnrEditor?.SelectFirstNode();
                _command.UpdateBudget();
            }
        }
        else
        {
            ShowError(Resources.WarningAddingPostToTender);
        }
    }

    private async Task btnSelectRes_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        if (_tender != null)
        {
            // Resource ids already on the tender preselect the selector; the set merges budget
            // entries that share a resource.
            var tenderResources = _tender.TenderBudget.Where(p => p.ResourceId.HasValue).Select(p => p.ResourceId!.Value).Distinct().ToHashSet();
            using var view = _command.GetResourceSelectorView();
            view.SetSelectedResources(tenderResources);
            view.Caption = Resources.SelectResToTender;
            if (view.Show() == DialogResult.OK)
            {
                var selected = view.SelectedResources.ToArray();

                // Example: the tender holds resources A and B and the user leaves B and C ticked,
                // so toDelete holds A's entries and toAdd holds C. Entries without a resource are
                // never deleted here.
                var toDelete = _tender.TenderBudget.Where(p => p.ResourceId.HasValue && selected.All(w => w.Id != p.ResourceId)).ToArray();
                var toAdd = selected.Where(p => _tender.TenderBudget.All(w => w.ResourceId != p.Id)).ToArray();

                await _command.AddTenderBudgetsAsync(toAdd);
                // The command can refuse the deletion; the additions are kept and only a warning
                // is shown.
                if (!await _command.DeleteTenderBudgetsAsync(toDelete))
                {
                    ShowWarning(Resources.DeletingTenderBudgetNotAllowed);
                }

                TenderChanged(this, _tender);
                UpdateOffers();
                _postnrEditor?.SelectFirstNode();

                // Forces the chapter panel open so the changed rows can be browsed, and first
                // remembers its previous visibility.
                if (dockChapters.Visibility != DockVisibility.Visible)
                {
                    _dockVisibility = dockChapters.Visibility;
                    dockChapters.Visibility = DockVisibility.Visible;
                }
            }
        }
        else
        {
            ShowError(Resources.WarningAddingResToTender);
        }
    }

    private void btnExportXml_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command.ExportPostsToXml();
    }

    /// <summary>
    /// Imports prices from one or more XML files into the focused revision, so _revision must be
    /// set; the command's returned count is shown to the user.
    /// </summary>
    private async Task btnImportXml_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        using OpenFileDialog dlg = new();
        dlg.Filter = FileFilters.Xml;
        dlg.Multiselect = true;
        dlg.RestoreDirectory = true;
        if (dlg.ShowDialog() == DialogResult.OK)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var count = await _command.ImportAsync(dlg.FileNames, _revision.Id);
                ShowInfo(string.Format(Resources.PostPricesImported, count));
                TenderChanged(this, _tender);
                _command.UpdateBudget();
                ToggleControls();
            }
            catch (Exception ex)
            {
                // Shows the inner exception's message when there is one, otherwise the exception's
                // own.
                ShowError((ex.InnerException ?? ex).Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// Stops at once when the budget is cost-locked. Fixed-price tenders pass confirmations and the
    /// CreateResource dialog for markup and order options; any other tender type sends the revision
    /// directly.
    /// </summary>
    private async Task btnSendToBudget_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        if (await _command.IsBudgetCostLockedAsync())
        {
            ShowError(Resources.BudgetIsCostLocked);
            return;
        }
        if (_tender?.TenderType == TenderType.FixedPrice)
        {
            // Ensure edit and refresh (might take a couple of seconds)
            grdvPostOffer.Focus();
            // Closing the editor commits a pending cell edit into its offer before the checks
            // below read AllOffers.
            grdvPostOffer.CloseEditor();

            // Only priced offers count, so a changed or expired entry with zero post cost raises
            // no prompt; declining either prompt cancels the send.
            if (AllOffers.Any(p => p.PostCost != decimal.Zero && p.TenderBudget.IsChanged) && !ShowYesNoWarning(Resources.OfferContainsChangedPost))
            {
                return;
            }
            if (AllOffers.Any(p => p.PostCost != decimal.Zero && p.TenderBudget.IsExpired) && !ShowYesNoWarning(Resources.OfferContainsExpiredPost))
            {
                return;
            }

            var order = await _command.GetNextOrderNrAsync();
            var calcsModified = await _command.HasModifiedTenderCalculationsAsync(_tender.Id);
            // The last argument tells the dialog whether any visible risk entry has a nonzero unit
            // cost.
            using var dlg = new CreateResource(_subcontractor, order, calcsModified, Offers.Any(p => p.TenderBudget.RiskId.HasValue && p.UnitCost != decimal.Zero));

            if (dlg.Show() == DialogResult.OK)
            {
                await WithProgressBarAsync(() => _command.SendToBudgetAsync(_revision, dlg.MarkupPercent, dlg.IncludeRiskPostCost, dlg.GenerateOrderNr, dlg.KeepCalculations));
                _postnrEditor?.SelectFirstNode();
            }
            // The budget refresh runs whether or not the dialog was confirmed.
            _command.UpdateBudget();
        }
        else
        {
            await WithProgressBarAsync(() => _command.SendToBudgetAsync(_revision));
            _postnrEditor?.SelectFirstNode();
            ShowInfo(Resources.ResourcesAddedToBudget);
        }
        TenderChanged(this, _tender);
    }

    private void btnRemoveFromBudget_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (_tender != null && ShowYesNoWarning(Resources.DeleteResCalcFromPriceRequest))
        {
            RemoveFromBudget(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Applies a percentage to unit costs, recomputes post costs and saves each offer; nothing
    /// happens without a subcontractor.
    /// </summary>
    private async Task btnChangeUnitCost_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        if (_subcontractor != null)
        {
            var offersInChapter = GetOffersInChapter();

            using (UnitCostChange dlg = new()
            {
                SelectedOffers = grdvPostOffer.GetSelectedRows<Offer>(),
                OffersInChapter = offersInChapter.ToList(),
                Offers = AllOffers.ToList()
            })
            {
                if (dlg.Show() == DialogResult.OK)
                {
                    var offers = AllOffers;
                    // Selected 1 targets the selected rows and 2 the current chapter; any other
                    // value keeps every offer.
                    switch (dlg.Selected)
                    {
                        case 1:
                            offers = dlg.SelectedOffers.ToList();
                            break;
                        case 2:
                            offers = offersInChapter;
                            break;
                    }

                    foreach (var offer in offers)
                    {
                        // Example: a unit cost of 200 with Percent 10 becomes 200 + 10 * 200 / 100
                        // = 220, and with a requested quantity of 5 the post cost becomes 1100.
                        // This path multiplies by requested quantity, not offered quantity.
                        offer.UnitCost += dlg.Percent * offer.UnitCost / 100;
                        offer.PostCost = offer.UnitCost * offer.TenderBudget.RequestedQuantity;
                        // An offer with no original cost recorded takes the new unit cost as its
                        // original.
                        if (offer.OriginalUnitCost == 0)
                        {
                            offer.OriginalUnitCost = offer.UnitCost;
                        }
                        // Placeholders from CollectAllOffers have an empty id; they are marked as
                        // added and get a fresh time-ordered id before the save.
                        if (offer.Id == Guid.Empty)
                        {
                            if (!offer.IsAdded())
                            {
                                offer.MarkAsAdded();
                            }
                            offer.Id = Guid.CreateVersion7();
                        }
                        await _command.SaveOfferAsync(offer);
                    }
                }
            }
            grdvPostOffer.RefreshData();
        }
    }

    private Task btnExportExcelCurSort_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        return ExportToXlsxAsync(true);
    }

    private Task btnExportExcel_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        return ExportToXlsxAsync(false);
    }

    /// <summary>
    /// Reads prices from the first worksheet of the chosen workbook. The names in header row 5 mark
    /// the sheet as post-based or resource-based, and that layout must match the tender type.
    /// </summary>
    private async Task btnImportExcel_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        using var dlg = new OpenFileDialog { Filter = FileFilters.Excel, RestoreDirectory = true };

        if (dlg.ShowDialog() == DialogResult.OK)
        {
            using var ss = new SpreadsheetControl();

            ss.LoadDocument(dlg.FileName);

            if (ss.Document?.Worksheets.Count > 0)
            {
                Worksheet worksheet = ss.Document.Worksheets[0];

                // A5:K5 - PostNr,BeskrivelseFritekst,KrevdMengde,KrevdEnhet,TilbudtMengde,TilbudtEnhet,Enhetspris,Kommentar, PostID, WorkCode, CostGroup
                // C5:H5 - ResourceId,BeksrivelseFritekst,TilbudtMengde,TilbudtEnhet,Enhetspris,Kommentar
                var isPostXls = worksheet["A5"].Name == "PostNr" && worksheet["G5"].Name == "UnitCost";
                // Resource sheets keep the resource id in G and the unit cost in E, while post
                // sheets keep the unit cost in G.
                var isResourceXls = worksheet["G5"].Name == "ResourceId" && worksheet["E5"].Name == "UnitCost";

                // Rejects a fixed-price tender without a post layout, a market tender without a
                // resource layout, or a sheet with neither; any other tender type accepts either
                // layout.
                if (_tender.TenderType == TenderType.FixedPrice && !isPostXls || _tender.TenderType == TenderType.Market && !isResourceXls || !isPostXls && !isResourceXls)
                {
                    ShowError(Resources.XlsMissingColumns);
                    return;
                }

                List<Offer> offers = new();
                CellRange range = worksheet.GetDataRange();

                // Cells are addressed by 1-based A1 names while range indices are 0-based. With
                // data starting at index 0, the first row read is 6, just below the header row 5,
                // and BottomRowIndex + 1 is the last 1-based row.
                for (int i = range.TopRowIndex + 6; i <= range.BottomRowIndex + 1; i++)
                {
                    if (isPostXls)
                    {
                        Offer offer = new()
                        {
                            TenderBudget = new()
                            {
                                PostNr = worksheet["A" + i].Value.TextValue,
                            },

                            OfferedQuantity = (decimal)worksheet["E" + i].Value.NumericValue,
                            OfferedUnitName = worksheet["F" + i].Value.TextValue,
                            UnitCost = (decimal)worksheet["G" + i].Value.NumericValue
                        };

                        // Keeps rows with a nonzero price whose post number is among the visible
                        // rows, so posts outside the current chapter are skipped.
                        if (offer.UnitCost != 0 &&
                            Offers.Any(p => p.TenderBudget.PostNr == offer.TenderBudget.PostNr))
                        {
                            offers.Add(offer);
                        }
                    }
                    else
                    {
                        // Rows whose G cell does not parse as a GUID are skipped without a
                        // message.
                        if (Guid.TryParse(worksheet["G" + i].Value.TextValue, out var resId))
                        {
                            Offer offer = new()
                            {
                                TenderBudget = new()
                                {
                                    ResourceId = resId
                                },

                                OfferedQuantity = (decimal)worksheet["C" + i].Value.NumericValue,
                                OfferedUnitName = worksheet["D" + i].Value.TextValue,
                                UnitCost = (decimal)worksheet["E" + i].Value.NumericValue
                            };

                            if (offer.UnitCost != 0 &&
                                Offers.Any(p => p.TenderBudget.ResourceId == offer.TenderBudget.ResourceId))
                            {
                                offers.Add(offer);
                            }
                        }
                    }
                }

                // Nothing is written unless at least one usable price was found.
                if (offers.Count == 0)
                {
                    ShowError(Resources.XlsMissingPrices);
                    return;
                }
                // If a post number appeared twice, both rows would update the same offer and the
                // later one would win, so duplicates reject the whole file.
                if (isPostXls && offers.Select(p => p.TenderBudget.PostNr).Distinct().Count() != offers.Count)
                {
                    ShowError(Resources.XlsDublicatePostNr);
                    return;
                }

                if (ShowOkCancelWarning(string.Format(Resources.XlsImportPrices, _customerName)))
                {
                    foreach (var p in offers)
                    {
                        // Matching runs against the visible rows, and only the first match for
                        // each key is updated.
                        var offer = isPostXls ? Offers.FirstOrDefault(q => q.TenderBudget.PostNr == p.TenderBudget.PostNr) : Offers.FirstOrDefault(q => q.TenderBudget.ResourceId == p.TenderBudget.ResourceId);
                        if (offer != null)
                        {
                            offer.OfferedQuantity = p.OfferedQuantity;
                            offer.OfferedUnitName = p.OfferedUnitName;
                            offer.UnitCost = p.UnitCost;
                            // This path multiplies by offered quantity: 4 offered at 50 gives 200.
                            // The VAT rate is also reset to the default on every imported offer.
                            offer.PostCost = offer.OfferedQuantity * offer.UnitCost;
                            offer.VatRate = await _command.GetDefaultVatRateAsync();
                            await _command.ValidateAndSaveOfferAsync(offer);
                        }
                    }
                    grdvPostOffer.RefreshData();
                    OffersChanged(this, EventArgs.Empty);
                    ToggleControls();
                    ShowInfo(string.Format(Resources.XlsImportDone, _customerName));
                }
            }
        }
    }

    private void btnHelp_ItemClick(object sender, ItemClickEventArgs e)
    {
        _command.ShowHelp(Infrastructure.Constants.HelpChapters.Subcontractor);
    }

    /// <summary>
    /// Negative row handles mean no data row is focused, so Delete does nothing there.
    /// </summary>
    private Task grdvPostOffer_KeyUpAsync(object sender, KeyEventArgs e)
    {
        var grid = (GridView)sender;
        if (e.KeyCode == Keys.Delete && grid.FocusedRowHandle >= 0)
        {
            return TryDeleteSelectedBudgetsAsync();
        }
        return Task.CompletedTask;
    }

    private void grdvPostOffer_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
    {
        // ListSourceRowIndex indexes the bound list, so Offers supplies the row. Example: cost
        // group code 21 with description Walls shows as "21 Walls".
        var row = Offers.ElementAt(e.ListSourceRowIndex);
        if (e.IsGetData && e.Column == colCostGroup)
        {
            // The offer's budget can be null on autogenerated offers
            if (row.TenderBudget.Budget?.CostGroup != null)
            {
                var cg = row.TenderBudget.Budget.CostGroup;
                e.Value = cg.Code + " " + cg.Description;
            }
        }
    }

    /// <summary>
    /// Cancels editing when the tender status is not editable, the budget cannot be priced or no
    /// revision is focused. On the requested quantity column, the resource rule replaces the
    /// pricing lock instead of adding to it.
    /// </summary>
    private void grdvPostOffer_ShowingEditor(object sender, CancelEventArgs e)
    {
        var grid = (GridView)sender;
        var row = ((BindingSource)grid.DataSource).Current as Offer;

        var lockPostPriceEdit = false;
        // Reads _tender without a null check; rows exist only when CollectAllOffers had a tender.
        var lockSubContractors = !_editableTenderStatuses.Contains(_tender.TenderStatus);

        if (row?.TenderBudget?.Budget != null)
        {
            lockPostPriceEdit = !row.TenderBudget.Budget.CanBePriced;
        }

        if (row?.TenderBudget != null && grid.FocusedColumn == colRequestedQuantity)
        {
            // Mengde kan bare overskrives når ressurs er satt, eller ved nedtrekk fra underentrepenør
            lockPostPriceEdit = !row.TenderBudget.ResourceId.HasValue;
        }

        e.Cancel = lockSubContractors || lockPostPriceEdit || _revision == null;
    }

    /// <summary>
    /// Replaces the post number's text order with the budget order from OfferSort.
    /// </summary>
    private void grdvPostOffer_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
    {
        if (e.Column == colPostNr2)
        {
            e.Result = OfferSort((Offer)e.RowObject1, (Offer)e.RowObject2);
            e.Handled = true;
        }
    }

    /// <summary>
    /// Colours stack, so later rules win. Red text marks a winning revision, alternatives get dark
    /// blue, optional rows light blue, and zero post cost or a quantity or unit mismatch turns text
    /// orange. A row that is both optional and alternative ends up light blue with light text.
    /// </summary>
    private void grdvPostOffer_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        GridView grid = (GridView)sender;

        // With a winning revision every cell is red, and a pale pink replaces white text on dark
        // backgrounds.
        var isSubcontractorWinner = _revision?.IsWinner is true;

        Offer? offer = grid.GetRow(e.RowHandle) as Offer;
        if (offer != null)
        {
            if (e.Column == colRequestedQuantity)
            {
                // Mengde kolonnen er ulåst (grå) ved nedtrekk av SL (lagt til på anbud) eller hvis prisforespørsel er innsendt
                if (!offer.TenderBudget.ResourceId.HasValue || !_editableTenderStatuses.Contains(_tender.TenderStatus))
                {
                    e.Appearance.BackColor = SystemColors.Control;
                }
            }

            if (isSubcontractorWinner)
            {
                e.Appearance.ForeColor = Color.Red;
            }
            if (offer.IsAlternative)
            {
                e.Appearance.BackColor = Color.DarkBlue;
                e.Appearance.ForeColor = isSubcontractorWinner ? Color.FromArgb(255, 204, 204) : Color.White;
            }
            if (offer.IsOptional)
            {
                e.Appearance.BackColor = Color.LightBlue;
            }
            if (e.Column.Name == colPostCost.Name && offer.PostCost == decimal.Zero)
            {
                e.Appearance.ForeColor = Color.Orange;
            }
            if (e.Column.Name == colRequestedQuantity.Name && offer.OfferedQuantity != offer.TenderBudget.RequestedQuantity)
            {
                e.Appearance.ForeColor = Color.Orange;
            }
            if (e.Column.Name == colRequestedUnit2.Name && offer.TenderBudget.RequestedUnitName != offer.OfferedUnitName)
            {
                e.Appearance.ForeColor = Color.Orange;
            }
        }

        // Selection colours are applied last, over any row background chosen above; the focused
        // cell is lighter than the rest of the selection.
        if (e.RowHandle == grdvPostOffer.FocusedRowHandle || grdvPostOffer.GetSelectedRows().Any(h => h == e.RowHandle))
        {
            e.Appearance.BackColor = e.RowHandle == grdvPostOffer.FocusedRowHandle && e.Column == grdvPostOffer.FocusedColumn ? Color.CornflowerBlue : Color.RoyalBlue;
            e.Appearance.ForeColor = isSubcontractorWinner ? Color.FromArgb(255, 204, 204) : Color.White;
        }
    }

    private void GrdvPostOffer_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        // Commits the row right after each cell change, so row validation and saving run without
        // waiting for the user to leave the row.
        grdvPostOffer.UpdateCurrentRow();
    }

    /// <summary>
    /// Saves a changed requested quantity on the budget entry first, then the offer if any of its
    /// properties changed; the owner is notified even when nothing was saved.
    /// </summary>
    private async Task grdvPostOffer_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        var row = e.Row;
        Offer? offer = row as Offer;

        if (offer != null)
        {
            if (offer.TenderBudget.IsModified(p => p.RequestedQuantity))
            {
                await _command.UpdateRequestedQuantityAsync(offer.TenderBudget);
            }

            if (offer.ChangeTracker.ChangedProperties.Count > 0)
            {
                await _command.ValidateAndSaveOfferAsync(offer);
            }

            OffersChanged(this, EventArgs.Empty);
            ToggleControls();
        }
    }

    /// <summary>
    /// Custom summaries add up the decimal values of non-alternative rows only. Example: post costs
    /// 100, 250 (alternative) and 50 give a total of 150.
    /// </summary>
    private void grdvPostOffer_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
    {
        if (e.Item is GridSummaryItem item)
        {
            // TryAdd creates the slot on first use, and Start clears it so a previous pass's total
            // does not carry over.
            _offerTotals.TryAdd(item.FieldName, decimal.Zero);
            switch (e.SummaryProcess)
            {
                case DevExpress.Data.CustomSummaryProcess.Start:
                    _offerTotals[item.FieldName] = 0;
                    break;

                case DevExpress.Data.CustomSummaryProcess.Calculate:
                    Offer? offer = grdvPostOffer.GetRow(e.RowHandle) as Offer;
                    if (e.FieldValue is decimal value1 && offer is not null && !offer.IsAlternative)
                    {
                        _offerTotals[item.FieldName] += value1;
                    }
                    break;

                case DevExpress.Data.CustomSummaryProcess.Finalize:
                    e.TotalValue = _offerTotals[item.FieldName];
                    break;
            }
        }
    }

    /// <summary>
    /// On fixed-price tenders, hovering a row indicator explains its icon; expired takes precedence
    /// over changed, as in IconGetter.
    /// </summary>
    private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
        if (e.SelectedControl == grdcOffer && _tender?.TenderType == TenderType.FixedPrice && !grdcOffer.IsDisposed)
        {
            var view = grdcOffer.GetViewAt(e.ControlMousePosition) as GridView;

            if (view != null)
            {
                var gridHitInfo = view.CalcHitInfo(e.ControlMousePosition);
                if (gridHitInfo != null && gridHitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator)
                {
                    var row = view.GetRow(gridHitInfo.RowHandle) as Offer;

                    if (row != null && row.TenderBudget != null)
                    {
                        // The key combines hit area and row handle, so the tooltip is treated as
                        // new when the mouse moves to another row.
                        var hi = gridHitInfo.HitTest.ToString() + gridHitInfo.RowHandle.ToString();
                        if (row.TenderBudget.IsExpired)
                        {
                            e.Info = new ToolTipControlInfo(hi, Resources.PostExpiredInBudget);
                        }
                        else if (row.TenderBudget.IsChanged)
                        {
                            e.Info = new ToolTipControlInfo(hi, Resources.PostChangedInBudget);
                        }
                    }
                }
            }
        }
    }

    private void BtnFilterOffer_ItemClick(object sender, ItemClickEventArgs e)
    {
        // The menu caption shows the chosen filter; the check group has already switched, so
        // LoadRevisions sees the new state.
        btnOfferFilter.Caption = e.Item.Caption;

        LoadRevisions();
    }

    private void GridRevision_ShowingEditor(object sender, CancelEventArgs e)
    {
        if (gridRevision.FocusedColumn == colIsActive)
        {
            // The active flag of a revision that is both active and the winner cannot be changed.
            e.Cancel = _revision.IsActive && _revision.IsWinner;
        }
    }

    private void OffersView_CheckedChanged(object sender, EventArgs e)
    {
        // Pushes the checkbox value into the revision at once so LoadRevisions filters on the new
        // IsActive. Unchecking under the Active filter drops that row from the list.
        gridRevision.PostEditor();
        gridRevision.UpdateCurrentRow();

        LoadRevisions();

        OffersChanged(this, EventArgs.Empty);
    }

    private void GridRevision_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e)
    {
        // Any non-revision row handle gives a null _revision, which blocks offer editing.
        _revision = gridRevision.GetRow(gridRevision.FocusedRowHandle) as OfferRevision;
        UpdateOffers();
        ToggleControls();
    }

    private Task GridRevision_ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        OfferRevision? row = e.Row as OfferRevision;
        if (row != null)
        {
            // Each edited revision row is saved as soon as it is validated.
            return _command.SaveRevisionAsync(row);
        }
        return Task.CompletedTask;
    }

    private Task GridRevision_KeyUpAsync(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete && gridRevision.FocusedRowHandle >= 0)
        {
            return TryDeleteSelectedRevisionAsync();
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Mirrors the offer grid's colours: red text for the winner, and blue for the focused row and
    /// the focused cell.
    /// </summary>
    private void GridRevision_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        var row = gridRevision.GetRow(e.RowHandle) as OfferRevision;
        if (row != null)
        {
            if (row.IsWinner)
            {
                e.Appearance.ForeColor = Color.Red;
            }
            if (e.RowHandle == gridRevision.FocusedRowHandle)
            {
                e.Appearance.ForeColor = row.IsWinner ? Color.FromArgb(255, 204, 204) : Color.White;
                e.Appearance.BackColor = e.Column == gridRevision.FocusedColumn ? Color.CornflowerBlue : Color.RoyalBlue;
            }
        }
    }

    public void UpdateOffers()
    {
        // All offers must be recollected in case tender postnr are edited. Also to create missing offers
        CollectAllOffers();
        // Then re-applies the chapter filter and repaints.
        Offers = GetOffersInChapter();
        grdvPostOffer.RefreshData();
    }

    /// <summary>
    /// CHANGED and EXPIRED filter on the budget entry's flag, so "CHANGED" gives
    /// [TenderBudget].[IsChanged]. Any other value, including null, clears the filter.
    /// </summary>
    public void FilterPosts(string type)
    {
        string filter = string.Empty;
        switch (type)
        {
            case "CHANGED":
                filter = $"[{nameof(TenderBudget)}].[{nameof(TenderBudget.IsChanged)}]";
                break;

            case "EXPIRED":
                filter = $"[{nameof(TenderBudget)}].[{nameof(TenderBudget.IsExpired)}]";
                break;

            default:
                break;
        }

        grdvPostOffer.ActiveFilterString = filter;
    }

    /// <summary>
    /// Passing the current tender does nothing. Otherwise the chapter editor gets the tender's
    /// addition first, then the command is told and the rows are rebuilt.
    /// </summary>
    public async Task SetTenderAsync(Tender tender)
    {
        if (tender != _tender)
        {
            _tender = tender;
            if (_postnrEditor != null)
            {
                await _postnrEditor.SetAdditionAsync(tender?.Addition);
            }
            _command.TenderSelected(tender);
            UpdateOffers();
        }
    }

    public async Task SetSubcontractorAsync(Domain.Entities.Subcontractor subcontractor)
    {
        if (subcontractor != _subcontractor)
        {
            _subcontractor = subcontractor;
            // Stays null when no customer in the list has the subcontractor's CustomerId.
            _customerName = _command.GetCustomerList().BindingList.FirstOrDefault(p => p.Id == _subcontractor?.CustomerId)?.Name;

            // Passing true makes LoadRevisions focus the winning revision if there is one,
            // otherwise the latest created.
            LoadRevisions(true);
            _command.SubcontractorSelected(subcontractor);
            UpdateOffers();

            if (_subcontractorDocumentsView != null)
            {
                await _subcontractorDocumentsView.LoadDocumentsAsync(_subcontractor?.Id);
            }

            ToggleControls();
        }
    }

    /// <summary>
    /// As a side effect, writes each row's on-screen position into TenderBudget.Nr. It then returns
    /// the sort columns in priority order as field name and ascending flag, leaving out the unbound
    /// cost group column.
    /// </summary>
    public KeyValuePair<string, bool>[] GetPostSortInfo()
    {
        for (int i = 0; i < grdvPostOffer.DataRowCount; i++)
        {
            var offer = grdvPostOffer.GetRow(i) as Offer;
            if (offer != null)
            {
                offer.TenderBudget.Nr = i;
            }
        }

        string GetColName(GridColumn c)
        {
            // The post number column sorts by budget order, which ExportToXlsxAsync stores in each
            // offer's OrderBy.
            return c.Name == colPostNr2.Name ? "OrderBy" : c.FieldName;
        }
        return grdvPostOffer.SortedColumns.Where(p => p.Name != colCostGroup.Name).OrderBy(p => p.SortIndex).Select(p => new KeyValuePair<string, bool>(GetColName(p), p.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)).ToArray();
    }

    /// <summary>
    /// Icons apply only to fixed-price tenders; expired takes precedence over changed.
    /// </summary>
    private Bitmap? IconGetter(Offer row)
    {
        if (_tender?.TenderType != TenderType.FixedPrice)
        {
            return null;
        }

        if (row.TenderBudget.IsExpired)
        {
            return Images.Properties.Resources.cancel_16x16;
        }
        else if (row.TenderBudget.IsChanged)
        {
            return Images.Properties.Resources.warning_16x16;
        }

        return null;
    }

    /// <summary>
    /// Requires a subcontractor. Nr is one past the highest existing number, or 1 for the first, so
    /// revisions 1 and 3 give 4.
    /// </summary>
    private async Task CreateNewRevisionAsync(bool copy = false)
    {
        OfferRevision revision = new()
        {
            Id = Guid.CreateVersion7(),
            SubcontractorId = _subcontractor.Id,
            IsActive = true,
            Nr = _subcontractor.OfferRevision.Count > 0 ? _subcontractor.OfferRevision.Max(p => p.Nr) + 1 : 1
        };

        await _command.SaveRevisionAsync(revision);
        _subcontractor.OfferRevision.Add(revision);

        if (copy)
        {
            // Copies only offers already saved for the focused revision, since placeholders have
            // an empty id; the copies share the budget entry and get new ids.
            var offers = AllOffers.FindAll(p => p.Id != Guid.Empty);
            foreach (var offer in offers)
            {
                Offer newOffer = new()
                {
                    Id = Guid.CreateVersion7(),
                    OfferedQuantity = offer.OfferedQuantity,
                    OfferedUnitName = offer.OfferedUnitName,
                    OfferRevisionId = revision.Id,
                    Notes = offer.Notes,
                    OriginalUnitCost = offer.OriginalUnitCost,
                    TenderBudget = offer.TenderBudget,
                    TenderBudgetId = offer.TenderBudgetId,
                    SubcontractorId = offer.SubcontractorId,
                    VatRate = offer.VatRate,
                    PostCost = offer.PostCost,
                    UnitCost = offer.UnitCost
                };
                await _command.SaveOfferAsync(newOffer);
                _subcontractor.Offer.Add(newOffer);
            }
        }

        // LoadRevisions then focuses the last revision by creation time that passes the current
        // filter.
        LoadRevisions();
        OffersChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Filters revisions by the checked filter item and orders them by creation time before
    /// binding. With no subcontractor or revision list, it clears the grid and _revision.
    /// </summary>
    private void LoadRevisions(bool selectWinner = false)
    {
        if (_subcontractor?.OfferRevision != null)
        {
            IEnumerable<OfferRevision> revisions = _subcontractor.OfferRevision.AsEnumerable();

            if (btnOfferActive.Checked)
            {
                revisions = revisions.Where(p => p.IsActive);
            }
            else if (btnOfferNotActive.Checked)
            {
                revisions = revisions.Where(p => !p.IsActive);
            }

            var list = revisions.OrderBy(p => p.Created).ToList();
            bindSrcRevision.DataSource = list;
            // OrderBy is stable and puts false before true, so with selectWinner the last winner
            // comes last, otherwise the latest created. Example: revisions 1, 2 (winner) and 3
            // focus 2 with selectWinner, else 3.
            _revision = list.OrderBy(p => selectWinner && p.IsWinner).LastOrDefault();
        }
        else
        {
            _revision = null;
            bindSrcRevision.DataSource = null;
        }

        if (_revision != null)
        {
            // Moving the focus lets GridRevision_FocusedRowObjectChanged rebuild the offers when
            // the focused row changes.
            gridRevision.FocusedRowHandle = gridRevision.LocateByValue(nameof(_revision.Id), _revision.Id);
        }
        else
        {
            //if there are no revisions, we should update offers and toggle controls
            UpdateOffers();
            ToggleControls();
        }
    }

    /// <summary>
    /// Exports the visible rows. They are first sorted by OfferSort and numbered in OrderBy, which
    /// the post number sort key refers to.
    /// </summary>
    private async Task ExportToXlsxAsync(bool currentSort)
    {
        if (_tender != null)
        {
            var list = Offers.ToList();

            // Default sort order
            list.Sort(OfferSort);
            for (int i = 0; i < list.Count; i++)
            {
                list[i].OrderBy = i;
            }

            if (currentSort)
            {
                // OrderBy("1") sorts on a constant, giving an ordered query so ThenBy can add the
                // grid's sort columns in priority order; the stable sort keeps the budget order
                // among ties.
                var offers = list.AsQueryable().OrderBy("1");
                foreach (var (p, q) in GetPostSortInfo())
                {
                    offers = offers.ThenBy(p + " " + (q ? "" : " descending"));
                }
                list = [.. offers];
            }

            var wb = await _command.ComposePriceRequestXlsxAsync(list);

            try
            {
                using var dlg = new SaveFileDialog();
                dlg.Filter = FileFilters.Xlsx;
                dlg.FileName = wb.Options.Save.DefaultFileName.ReplaceFileNameInvalidChars();

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    await wb.SaveDocumentAsync(dlg.FileName);

                    // Success is reported only when the workbook ends up with a current file name.
                    if (!string.IsNullOrEmpty(wb.Options.Save.CurrentFileName))
                    {
                        ShowInfo(string.Format(Resources.XlsExportDone, wb.Options.Save.CurrentFileName));
                    }
                }
            }
            catch (Exception ex)
            {
                ShowError(string.Format(Resources.SaveFileSystemError, ex.Message));
            }
        }
    }

    /// <summary>
    /// Null offers go last. Two offers with budgets use the budget comparer, an offer without a
    /// budget comes before one with a budget, and two without budgets compare equal.
    /// </summary>
    private int OfferSort(Offer? offer1, Offer? offer2)
    {
        if (offer1 == null && offer2 == null)
        {
            return 0;
        }
        if (offer1 != null && offer2 == null)
        {
            return -1;
        }
        if (offer1 == null)
        {
            return 1;
        }
        if (offer1.TenderBudget.Budget != null && offer2.TenderBudget.Budget != null)
        {
            return _budgetComparer.Compare(offer1.TenderBudget.Budget, offer2.TenderBudget.Budget);
        }
        if (offer1.TenderBudget.Budget == null && offer2.TenderBudget.Budget != null)
        {
            return -1;
        }
        if (offer1.TenderBudget.Budget != null && offer2.TenderBudget.Budget == null)
        {
            return 1;
        }
        return 0;
    }

    private bool CanDeleteRevision()
    {
        // Needs the new-offer menu enabled, a focused non-winning revision and at least two
        // revisions, so the last revision can never be deleted.
        return menuNewOffer.Enabled && _revision is not null && !_revision.IsWinner && _subcontractor.OfferRevision.Count > 1;
    }

    private async Task TryDeleteSelectedRevisionAsync()
    {
        if (CanDeleteRevision())
        {
            if (ShowYesNoWarning(Resources.DeleteOfferRevision))
            {
                await _command.DeleteOfferRevisionAsync(_revision);
                _subcontractor.OfferRevision.Remove(_revision);
                // Renumbers the remaining revisions from 1 in creation order: deleting revision 2
                // of 1, 2, 3 leaves 1 and 2.
                var i = 1;
                foreach (var revision in _subcontractor.OfferRevision.OrderBy(p => p.Created))
                {
                    revision.Nr = i++;
                }
                LoadRevisions();
            }
        }
    }

    private async Task TryDeleteSelectedBudgetsAsync()
    {
        // Allowed only while a selection button is enabled; it deletes the budget entries behind
        // all selected rows, not just their offers.
        if (btnSelectPosts.Enabled || btnSelectRes.Enabled)
        {
            if (ShowYesNoWarning(Resources.DeleteSelectedTenderBudgets))
            {
                await _command.DeleteTenderBudgetsAsync(grdvPostOffer.GetSelectedRows<Offer>().Select(p => p.TenderBudget).ToArray());
                TenderChanged(this, _tender);
                _command.UpdateBudget();
            }
        }
        else
        {
            ShowError(Resources.TenderBudgetNoDelete);
        }
    }

    /// <summary>
    /// For each budget entry, reuses the subcontractor's offer for the focused revision, or makes a
    /// placeholder with the requested quantity and unit and the budget's VAT rate (zero without a
    /// budget).
    /// </summary>
    private void CollectAllOffers()
    {
        AllOffers.Clear();
        if (_tender != null)
        {
            foreach (var tb in _tender.TenderBudget)
            {
                var offer = _subcontractor?.Offer.FirstOrDefault(c => c.TenderBudgetId == tb.Id && c.OfferRevisionId == _revision?.Id);

                if (offer == null)
                {
                    offer = new()
                    {
                        OfferedQuantity = tb.RequestedQuantity,
                        OfferedUnitName = tb.RequestedUnitName,
                        VatRate = tb.Budget?.VatRate ?? decimal.Zero,
                        SubcontractorId = _subcontractor?.Id ?? Guid.Empty,
                        TenderBudgetId = tb.Id,
                        OfferRevisionId = _revision?.Id ?? Guid.Empty,
                    };
                    // Marked unchanged so the placeholder is not saved until edited; its empty id
                    // marks it as new elsewhere in this view.
                    offer.MarkAsUnchanged();

                    // The placeholder joins the subcontractor's offers only when the subcontractor
                    // belongs to the tender, but it always joins the budget entry's offers.
                    if (_subcontractor != null && _tender.Subcontractor.Any(p => p.Id == _subcontractor.Id))
                    {
                        _subcontractor.Offer.Add(offer);
                    }
                    tb.Offer.Add(offer);
                }
                // Relinks the budget entry so rows show current budget data even for offers that
                // already existed.
                offer.TenderBudget = tb;
                AllOffers.Add(offer);
            }
        }
    }

    private List<Offer> GetOffersInChapter()
    {
        // Refreshes both band captions; the offer caption is empty while no revision row is
        // focused.
        bandOffers.Caption = gridRevision.FocusedRowHandle < 0 ? string.Empty : $"{string.Format(Resources.OfferFrom, _customerName)} nr {_revision?.Nr}";

        bandPriceRequest.Caption = string.Format(Resources.PriceRequest, _tender?.Name);

        if (_selectedChapter.ChapterId == PostnrChapter.AllPostsId)
        {
            // Returns AllOffers itself, so later edits to that list reach the grid.
            return AllOffers;
        }
        if (_selectedChapter.ChapterId == PostnrChapter.WithoutChapterId)
        {
            return AllOffers.Where(c => c.TenderBudget.Budget is not null && !c.TenderBudget.Budget.PostnrChapterId.HasValue || c.TenderBudget.RiskId.HasValue).ToList();
        }

        // Keeps entries whose chapter is among the selected chapter's children, plus every risk
        // entry. Example: with children A and B, an entry in B and any risk entry stay, while an
        // entry without a budget is dropped.
        return AllOffers.Where(p => p.TenderBudget.Budget is not null && p.TenderBudget.Budget.PostnrChapterId.HasValue && _selectedChapter.Children.Contains(p.TenderBudget.Budget.PostnrChapterId.Value) || p.TenderBudget.RiskId.HasValue).ToList();
    }
}
