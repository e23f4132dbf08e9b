/*
 * Shows a project's revisions in a grid and lets the user filter, print, cancel, export or delete
 * them through a command object that does the actual work. Focus changes from the grid and from
 * SelectRevision flow as revision ids through one subject, which drops repeats and then raises
 * FocusedRevisionChanged with a cloned revision carrying the current filter flags and refreshes
 * button states. The grid's subscriptions and layout are set up only in ViewReadyAsync, so focus
 * events before the view is ready reach no listener.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Revision
{
	[Localization("7fb90fa2-8da9-435a-8173-a76c1671cdda")]
	public partial class RevisionView : UserControlWithProgressBar, IRevisionView
	{
		#region Private members
		private readonly ILayoutManager _layoutManager;
		private IRevisionViewCommand _command;
		/// <summary>
		/// Carries the id of the newly focused revision, or null when the focused row holds no
		/// revision.
		/// </summary>
		private readonly Subject<Guid?> _rowChanged;
		#endregion

		#region Public API
		/// <summary>
		/// Replaces the command set in the constructor; later handlers use whichever command is
		/// current.
		/// </summary>
		public void WithCommand(IRevisionViewCommand command)
		{
			_command = command;
		}

		public List<Domain.Entities.Revision> Revisions
		{
			// Yields null whenever the data source is not a List of revisions, such as the type
			// set at design time.
			get =>
				bindingSource_Revision.DataSource as List<Domain.Entities.Revision>;
			set => bindingSource_Revision.DataSource = value;
		}

		public event EventHandler<FocusedRevisionChangedArgs> FocusedRevisionChanged = delegate { };
		public event EventHandler RevisionsEliminated = delegate { };
		#endregion

		public RevisionView(
			ILayoutManager layoutManager,
			IRevisionViewCommand command)
		{
			_layoutManager = layoutManager;
			_command = command;
			InitializeComponent();
			this.Disposed += RevisionView_Disposed;

			// Cancel and open-XML stay disabled until SetButtonsState runs for a focused revision.
			cancelRevB.Enabled = false;

			btnPrint.SuperTip = new DevExpress.Utils.SuperToolTip();
			btnPrint.SuperTip.Items.Add(Resources.ChangesReport);

			btnOpenXml.Enabled = false;

			btnOpenXml.SuperTip = new DevExpress.Utils.SuperToolTip();
			btnOpenXml.SuperTip.Items.Add(Resources.SaveAndOpenXml);

			_rowChanged = new Subject<Guid?>();

			btnPrint.OnAsyncItemClick(btnPrint_ItemClickAsync, true);
			btnOpenXml.OnAsyncItemClick(btnOpenXml_ItemClickAsync, false);
			repositoryWarning.OnAsyncButtonClick(repositoryWarning_ButtonClickAsync);
			cancelRevB.OnAsyncItemClick(barButtonItem1_ItemClickAsync, false);
			btnEliminateRevisions.OnAsyncItemClick(btnEliminateRevisions_ItemClickAsync, true);
			barCheckItem1.CheckedChanged += barCheckItem1_CheckedChanged;
			barCheckItem2.CheckedChanged += barCheckItem2_CheckedChanged;
			barCheckItem4.CheckedChanged += barCheckItem4_CheckedChanged;
			barCheckItem3.CheckedChanged += barCheckItem3_CheckedChanged;
		}
                #region View lifecycle

                protected override async Task ViewReadyAsync()
                {
                        await WithProgressBarAsync(_command.ViewReadyAsync, false);

                        _layoutManager.ApplyLayout(gridView1);

                        // Wired only after the command has loaded data and the saved layout has
                        // been applied.
                        gridView1.FocusedRowChanged += (a, args) =>
			{
				Guid? revisionid = (gridView1.GetRow(args.FocusedRowHandle) as Domain.Entities.Revision)?.Id;
				_rowChanged.OnNext(revisionid);
			};

			// DistinctUntilChanged stops a second push of the same id, as SelectRevision makes,
			// from raising the event twice.
			var sub1 = _rowChanged
				.DistinctUntilChanged()
				.Subscribe((_) =>
				{
					Domain.Entities.Revision rev = CollectData();
					FocusedRevisionChanged(this, new FocusedRevisionChangedArgs(rev));
					SetButtonsState();
				});

			// Must follow the subscription: the subject replays nothing, so an earlier focus would
			// reach no listener.
			SelectLast();

			DisposeWith(sub1);
		}

		#endregion

		private void gridView1_ShowingEditor(object sender, CancelEventArgs e)
		{
			// The warning button can open only on rows with XML errors; other rows in this column
			// stay closed.
			if (gridView1.FocusedColumn == colInfo)
			{
				if (gridView1.GetRow(gridView1.FocusedRowHandle) is Domain.Entities.Revision rev)
				{
					e.Cancel = !rev.HasXmlErrors;
				}
			}
		}

		private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			if (e.Column == colInfo)
			{
				if (gridView1.GetRow(e.RowHandle) is Domain.Entities.Revision rev)
				{
					if (rev.HasXmlErrors)
					{
						// Rows without errors keep the column's default editor, so no button
						// appears there.
						e.RepositoryItem = repositoryWarning;
					}
				}
			}
		}

		private async Task repositoryWarning_ButtonClickAsync(object sender, ButtonPressedEventArgs e)
		{
			var revision = GetFocusedRevision();
			if (revision != null)
			{

				var errors = await WithProgressBarAsync(() => _command.GetRevisionXmlErrorsAsync(revision.Id));


				using (var dlg = new WarningMemo())
				{
					dlg.Caption = Resources.XmlSchemaValidationErrors;
					dlg.Warning = Resources.XmlSchemaValidationErrorsText;
					// Each error goes on its own line of the memo.
					dlg.Memo = string.Join(Environment.NewLine, errors);
					dlg.Show();
				}
			}
		}

		/// <summary>
		/// Each filter toggle re-sends the focused revision with its new flags but leaves button
		/// states as they were.
		/// </summary>
		private void barCheckItem1_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			var rev = CollectData();

			FocusedRevisionChanged(this, new FocusedRevisionChangedArgs(rev));
		}

		private void barCheckItem2_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			var rev = CollectData();

			FocusedRevisionChanged(this, new FocusedRevisionChangedArgs(rev));
		}

		private void barCheckItem4_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			var rev = CollectData();

			FocusedRevisionChanged(this, new FocusedRevisionChangedArgs(rev));
		}

		private void barCheckItem3_CheckedChanged(object sender, ItemClickEventArgs e)
		{
			var rev = CollectData();

			FocusedRevisionChanged(this, new FocusedRevisionChangedArgs(rev));
		}

		private async Task barButtonItem1_ItemClickAsync(object sender, ItemClickEventArgs e)
		{
			// The focused revision may be null here; handling that is left to the command.
			await WithProgressBarAsync(() => _command.CancelRevisionAsync(GetFocusedRevision()));
			gridView1.RefreshData();
			// Focus returns to the highest sequence number after the list changes.
			SelectLast();
		}

		private async Task btnOpenXml_ItemClickAsync(object sender, ItemClickEventArgs e)
		{
			var revision = GetFocusedRevision();
			if (revision != null)
			{
				var xml = await WithProgressBarAsync(() => _command.GetRevisionXmlAsync(revision.Id));

				if (xml != null)
				{
					using (var dialog = new FolderBrowserDialog())
					{
						dialog.ShowNewFolderButton = true;
						var result = dialog.ShowDialog();
						if (result == DialogResult.OK)
						{
							// The returned bytes are read as a zip archive, and only its first
							// entry is extracted into the chosen folder.
							using (var stream = new MemoryStream(xml))
							{
								using (var arch = new ZipArchive(stream))
								{
									var file = arch.Entries[0];
									var fullPath = Path.Combine(dialog.SelectedPath, file.Name);

									// Asks before overwriting; extraction and opening run only
									// when the file is new or the user says yes.
									if (!File.Exists(fullPath) || ShowYesNoWarning(string.Format(Resources.FileAlreadyExistsOverwrite, fullPath)))
									{
										file.ExtractToFile(fullPath, true);
										OpenLink(fullPath);
									}
								}
							}
						}
					}
				}
			}
		}

		private Task btnPrint_ItemClickAsync(object sender, ItemClickEventArgs e)
		{
			return WithProgressBarAsync(() => _command.PrintAsync(GetFocusedRevision()));
		}

		private async Task btnEliminateRevisions_ItemClickAsync(object sender, ItemClickEventArgs e)
		{
			//Question
			if (ShowYesNoWarning(Resources.DoDeleteAllRevisions))
			{
				// Runs only after the user confirms, and RevisionsEliminated is raised only after
				// the command completes.
				await WithProgressBarAsync(_command.EliminateRevisionsAsync);
				RevisionsEliminated(this, EventArgs.Empty);
			}
		}

		public async Task RefreshDataAsync()
		{
			// Unlike the button handlers, this reload runs without the progress bar.
			await _command.ReloadRequiredAsync();
			gridView1.RefreshData();
		}

                #region Clean-up

		private void RevisionView_Disposed(object sender, EventArgs e)
		{
			// Sends null so listeners can drop the revision this view was showing.
			FocusedRevisionChanged(this, new FocusedRevisionChangedArgs(null));
		}
                #endregion

		public void DisableEvents(bool stat)
		{
			// Passing true stops the binding source from telling the grid about list changes until
			// this is called again with false.
			bindingSource_Revision.RaiseListChangedEvents = !stat;
		}

		private void SetButtonsState()
		{
			var revision = GetFocusedRevision();

			cancelRevB.Enabled = _command.AllowedDelete(revision);
			// A null revision or one without XML leaves the button disabled.
			btnOpenXml.Enabled = revision?.HasXml ?? false;
		}

		private Domain.Entities.Revision GetFocusedRevision()
		{
			return gridView1.GetRow(gridView1.FocusedRowHandle) as Domain.Entities.Revision;
		}

		/// <summary>
		/// Writes the four check states and the revision count into the focused revision itself,
		/// then returns a clone so listeners get a snapshot. With five revisions loaded,
		/// MaxRevisions becomes 5.
		/// </summary>
		private Domain.Entities.Revision CollectData()
		{
			var rev = GetFocusedRevision();

			if (rev != null)
			{
				rev.ViewExpiredPosts = barCheckItem1.Checked;
				rev.ViewNewPosts = barCheckItem2.Checked;
				rev.ViewChangedPosts = barCheckItem4.Checked;
				rev.ViewManuallyAddedPosts = barCheckItem3.Checked;
				rev.MaxRevisions = Revisions.Count;
			}

			return rev?.Clone();
		}

		public Task SetAdditionAsync(Domain.Entities.Addition addition)
		{
			return _command.AdditionChangedAsync(addition);
		}
		public void SelectRevision(Guid revisionId)
		{
			var rowHandle = gridView1.LocateByValue(nameof(Domain.Entities.Revision.Id), revisionId);
			gridView1.FocusedRowHandle = rowHandle;

			// Pushed even when focus does not move, so selecting the already focused row still
			// reaches the subscription; if the focus change already pushed this id,
			// DistinctUntilChanged drops this second push.
			_rowChanged.OnNext(revisionId);
		}

		private void SelectLast()
		{
			// With sequence numbers 1, 2 and 3, the revision numbered 3 is focused; when none is
			// found, focus is left unchanged.
			var last = Revisions.MaxBy(c => c.SequenceNr);
			if (last != null)
			{
				SelectRevision(last.Id);
			}
		}
	}
}
