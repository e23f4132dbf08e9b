/*
 * Shows a dialog that connects a loaded project to a connected contract and reports the outcome.
 * ViewReadyAsync loads the project, the creator flag, the posts flag and the contract status
 * through the command behind a progress bar. Only after that does it bind the editors and attach
 * the handlers that save each project edit and refresh the controls. The Connect button runs the
 * post and number checks, then creates the project. Every path through it ends by closing the
 * dialog with OK.
 */
using DevExpress.XtraDataLayout;
using System.ComponentModel;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector;

[Localization("fcc527ad-76f2-4fd4-94c5-a6af7c6a7bea")]
public class ProjectConnectorView : MeldeVanDialog, IProjectConnectorView
{
	/// <summary>
	/// Cancelled on FormClosing, so a CreateProjectAsync still running receives a cancelled token
	/// when the dialog closes.
	/// </summary>
	private readonly CancellationTokenSource _cancellationToken = new();

	private IProjectConnectorViewCommand _command;

	private System.ComponentModel.IContainer components;
	private DevExpress.XtraEditors.TextEdit editNumber;
	private DevExpress.XtraLayout.LayoutControl layoutControl1;
	private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
	private DevExpress.XtraEditors.CheckEdit chkIncludePosts;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
	private DevExpress.XtraLayout.LayoutControlItem layoutItemIncludePosts;
	private System.Windows.Forms.BindingSource bindSrcProject;
	private DevExpress.XtraEditors.LookUpEdit editProjectStatus;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
	private System.Windows.Forms.BindingSource bindSrcProjectStatus;
	private DevExpress.XtraEditors.SimpleButton btnGetNumber;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
	private DevExpress.XtraEditors.TextEdit editProjecyName;
	private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
	private DevExpress.XtraEditors.LabelControl lblMasterProjectWarning;
	private DevExpress.XtraLayout.LayoutControlItem layoutItemMasterProjectWarning;

	/// <summary>
	/// Starts as an empty result, so the reporting after creation still reads values when
	/// CreateProjectAsync throws.
	/// </summary>
	public CreateProjectResult Result { get; private set; } = new();

	/// <summary>
	/// The editors for Name, Number and ProjectStatus are bound through this source. Until
	/// ViewReadyAsync assigns a project, the source holds only a type, so the cast yields null.
	/// </summary>
	private Project Project
	{
		get => bindSrcProject.DataSource as Project;
		set => bindSrcProject.DataSource = value;
	}

	private bool IsGeminiProjectCreator { get; set; }

	private bool ProjectHasPosts { get; set; }

	private Application.GeminiConnected.Query.GeminiConnectedContractInfo Contract { get; set; }

	private bool IncludePosts
	{
		get => chkIncludePosts.Checked;
		set => chkIncludePosts.Checked = value;
	}

	private List<ListItem> ProjectStatuses
	{
		set => bindSrcProjectStatus.DataSource = value;
	}

	public ProjectConnectorView(IProjectConnectorViewCommand command)
	{
		_command = command;
		InitializeComponent();
		// Stays hidden until EnableControls finds a master project on the contract.
		layoutItemMasterProjectWarning.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		// OK starts disabled; only EnableControls turns it on once the loaded data allows it.
		CreateButtons(new[] { System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.Cancel }, buttons =>
		{
			var button = (System.Windows.Forms.Control)buttons[System.Windows.Forms.DialogResult.OK];
			button.Enabled = false;
			button.Text = Resources.ConnectProject;
			button.OnAsyncClick(btnConnect_ClickAsync).DisposeWhen(this);
		});
		layoutControl1.LayoutUpdate += layoutControl1_LayoutUpdate;
		FormClosing += (_, _) => _cancellationToken.Cancel();
		btnGetNumber.OnAsyncClick(btnGetNumber_ClickAsync).DisposeWhen(this);
	}

	public void WithCommand(IProjectConnectorViewCommand command)
	{
		_command = command;
	}

	protected override async Task ViewReadyAsync()
	{
		await WithProgressBarAsync(async () =>
		{
			Project = await _command.GetProjectAsync();
			IsGeminiProjectCreator = await _command.IsGeminiProjectCreatorAsync();
			ProjectHasPosts = await _command.HasProjectPostsAsync();
			Contract = await _command.GetConnectedContractStatusAsync();
		}, true);

		// Fills the status lookup, whose Value member is written into Project.ProjectStatus
		// through the binding.
		ProjectStatuses = ProjectStatusExtensions.ToProjectStatusList(default, false);
		IncludePosts = ProjectHasPosts;

		EnableControls();

		// Attached only after loading, because EnableControls reads Contract and Project, which
		// are unset before this point.
		chkIncludePosts.CheckedChanged += (_, _) => EnableControls();

		// Each item edit, such as a typed number or a status picked from the lookup, is saved at
		// once and the OK state is re-evaluated. Other change kinds, such as the reset caused by
		// assigning Project, are ignored.
		bindSrcProject.OnAsyncListChanged(async (_, args) =>
		{
			if (args.ListChangedType != ListChangedType.ItemChanged)
			{
				return;
			}

			await _command.SaveProjectAsync(Project);
			EnableControls();
		});
	}

	private async Task btnConnect_ClickAsync(object sender, EventArgs e)
	{
		// Reset to None so the OK click does not close the dialog before the awaited work is done.
		// Each branch below sets OK and closes explicitly.
		DialogResult = System.Windows.Forms.DialogResult.None;

		var button = (System.Windows.Forms.Control)Buttons[System.Windows.Forms.DialogResult.OK];
		button.Enabled = false;

		ShowProgressBar(true);

		// Runs only when posts are included. Invalid posts are shown in a memo. Duplicates are
		// listed one per line with a " - " prefix. Either case closes the dialog without creating
		// anything.
		if (IncludePosts)
		{
			var invalidPosts = await _command.GetInvalidPostsAsync();
			if (invalidPosts.Count > 0)
			{
				using var memo = new WarningMemo()
				{
					Caption = Resources.Alert,
					Warning = Resources.ContractPostsAreNotValidForUpload,
					Memo = string.Join(Environment.NewLine, invalidPosts)
				};

				memo.Show();

				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
				return;
			}

			var duplicatedPosts = await _command.GetDuplicatedPostsAsync();
			if (duplicatedPosts.Count > 0)
			{
				var memo = Resources.DuplicatedPosts + Environment.NewLine + string.Join(Environment.NewLine, duplicatedPosts.Select(p => $" - {p}"));

				this.ShowError(memo);
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
				return;
			}
		}

		// Uniqueness is checked only for a contract with no project status and no master project.
		// For example, a number that already exists shows an error and closes without creating.
		if (Contract.ProjectStatus == Domain.Enums.GeminiConnectedProjectStatus.None &&
			Contract.HasMasterProject == false)
		{
			var isUnique = await _command.IsUniqueNumberAsync(Project.Number);
			if (!isUnique)
			{
				this.ShowError(string.Format(Resources.ProjectNumberAlreadyExists, Project.Number));
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
				return;
			}
		}

		// On failure the message is shown and Result keeps its earlier value, so the branches
		// below report from that value.
		try
		{
			Result = await _command.CreateProjectAsync(IncludePosts, _cancellationToken.Token);
		}
		catch (Exception ex)
		{
			this.ShowError(ex.Message);
		}

		HideProgressBar();

		// A sync with any failed posts warns with both counts. Otherwise the info shows the
		// uploaded count, or plain success when nothing was uploaded.
		if (Result.HasSynced)
		{
			if (Result.FailedPosts > 0)
			{
				this.ShowWarning(string.Format(Resources.ContractPostsAreNotConnected, Result.UploadedPosts, Result.FailedPosts));
			}
			else if (Result.UploadedPosts > 0)
			{
				this.ShowInfo(string.Format(Resources.ContractPostsAreConnectedSuccessfully, Result.UploadedPosts));
			}
			else
			{
				this.ShowInfo(Resources.ProjectConnectedSuccessfully);
			}
		}
		else if (Result.Conflict is not null)
		{
			using var memo = new WarningMemo
			{
				Caption = string.Empty,
				Warning = string.Empty,
				Memo = Result.Conflict.ToString()
			};

			memo.Show();
		}
		else
		{
			this.ShowError(Resources.ProjectIsNotConnected);
		}

		DialogResult = System.Windows.Forms.DialogResult.OK;
		Close();
	}

	private async Task btnGetNumber_ClickAsync(object sender, EventArgs e)
	{
		// Writes to the bound project rather than the editor, so the new number reaches the UI and
		// the save handler through the binding source.
		Project.Number = await _command.GetNextProjectNumberAsync();
	}

	/// <summary>
	/// Pushes the picked value into the binding as soon as the dropdown closes, instead of waiting
	/// for focus to leave. This lets the ItemChanged save run immediately.
	/// </summary>
	private void editProjectStatus_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
	{
		editProjectStatus.EditValue = e.Value;
		editProjectStatus.DataBindings[0].WriteValue();
		editProjectStatus.IsModified = true;
		editProjectStatus.DoValidate();
	}

	/// <summary>
	/// With a master project, the checkbox is locked to ProjectHasPosts and the warning row is
	/// shown; otherwise the row is hidden again.
	/// </summary>
	private void EnableControls()
	{
		chkIncludePosts.Enabled = ProjectHasPosts;

		if (Contract.HasMasterProject == true)
		{
			chkIncludePosts.Enabled = false;
			chkIncludePosts.Checked = ProjectHasPosts;

			lblMasterProjectWarning.Text = string.Format(
				Resources.MasterProjectUploadWarning,
				Contract.MasterProject?.ProjectName,
				Contract.MasterProject?.ProjectNumber);
			layoutItemMasterProjectWarning.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
		}
		else
		{
			lblMasterProjectWarning.Text = string.Empty;
			layoutItemMasterProjectWarning.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
		}

		// Writable when the contract has no project status yet, or when it is Registered with no
		// contract status.
		var isWritable =
			Contract.ProjectStatus == Domain.Enums.GeminiConnectedProjectStatus.None ||
			(Contract.ProjectStatus == Domain.Enums.GeminiConnectedProjectStatus.Registered &&
			 Contract.ContractStatus == Domain.Enums.GeminiConnectedContractStatus.None);

		// OK needs all three conditions. For example, a creator whose project number is empty
		// stays disabled until btnGetNumber fills the number.
		Buttons[System.Windows.Forms.DialogResult.OK].Enabled = IsGeminiProjectCreator && !string.IsNullOrEmpty(Project.Number) && isWritable;
	}

	private void layoutControl1_LayoutUpdate(object sender, EventArgs e)
	{
		// Keeps the width but fits the height to the root group, so showing or hiding the warning
		// row grows or shrinks the dialog.
		ClientSize = new System.Drawing.Size(ClientSize.Width, layoutControl1.Root.MinSize.Height);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout rows, binds the editors to the project and status sources, and applies
	/// localized resources.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ProjectConnectorView));
		bindSrcProject = new System.Windows.Forms.BindingSource(components);
		layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
		editProjecyName = new DevExpress.XtraEditors.TextEdit();
		btnGetNumber = new DevExpress.XtraEditors.SimpleButton();
		editProjectStatus = new DevExpress.XtraEditors.LookUpEdit();
		bindSrcProjectStatus = new System.Windows.Forms.BindingSource(components);
		editNumber = new DevExpress.XtraEditors.TextEdit();
		chkIncludePosts = new DevExpress.XtraEditors.CheckEdit();
		layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
		layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutItemIncludePosts = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
		layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
		lblMasterProjectWarning = new DevExpress.XtraEditors.LabelControl();
		layoutItemMasterProjectWarning = new DevExpress.XtraLayout.LayoutControlItem();
		((System.ComponentModel.ISupportInitialize)bindSrcProject).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
		layoutControl1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)editProjecyName.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)editProjectStatus.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)bindSrcProjectStatus).BeginInit();
		((System.ComponentModel.ISupportInitialize)editNumber.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)chkIncludePosts.Properties).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutItemIncludePosts).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
		((System.ComponentModel.ISupportInitialize)layoutItemMasterProjectWarning).BeginInit();
		SuspendLayout();
		// 
		// bindSrcProject
		// 
		bindSrcProject.DataSource = typeof(Project);
		// 
		// layoutControl1
		// 
		layoutControl1.Controls.Add(lblMasterProjectWarning);
		layoutControl1.Controls.Add(editProjecyName);
		layoutControl1.Controls.Add(btnGetNumber);
		layoutControl1.Controls.Add(editProjectStatus);
		layoutControl1.Controls.Add(editNumber);
		layoutControl1.Controls.Add(chkIncludePosts);
		resources.ApplyResources(layoutControl1, "layoutControl1");
		layoutControl1.Name = "layoutControl1";
		layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(129, 341, 650, 400);
		layoutControl1.Root = layoutControlGroup1;
		// 
		// editProjecyName
		// 
		editProjecyName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "Name", true));
		resources.ApplyResources(editProjecyName, "editProjecyName");
		editProjecyName.Name = "editProjecyName";
		editProjecyName.Properties.ReadOnly = true;
		editProjecyName.StyleController = layoutControl1;
		// 
		// btnGetNumber
		// 
		resources.ApplyResources(btnGetNumber, "btnGetNumber");
		btnGetNumber.Name = "btnGetNumber";
		btnGetNumber.StyleController = layoutControl1;
		// 
		// editProjectStatus
		// 
		editProjectStatus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "ProjectStatus", true));
		resources.ApplyResources(editProjectStatus, "editProjectStatus");
		editProjectStatus.Name = "editProjectStatus";
		editProjectStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editProjectStatus.Properties.Buttons"))});
		editProjectStatus.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
			new DevExpress.XtraEditors.Controls.LookUpColumnInfo(
				resources.GetString("editProjectStatus.Properties.Columns"),
				resources.GetString("editProjectStatus.Properties.Columns1"),
				(int)resources.GetObject("editProjectStatus.Properties.Columns2"),
				(DevExpress.Utils.FormatType)resources.GetObject("editProjectStatus.Properties.Columns3"),
				resources.GetString("editProjectStatus.Properties.Columns4"),
				(bool)resources.GetObject("editProjectStatus.Properties.Columns5"),
				(DevExpress.Utils.HorzAlignment)resources.GetObject("editProjectStatus.Properties.Columns6"),
				(DevExpress.Data.ColumnSortOrder)resources.GetObject("editProjectStatus.Properties.Columns7"),
				(DevExpress.Utils.DefaultBoolean)resources.GetObject("editProjectStatus.Properties.Columns8"))});
		editProjectStatus.Properties.DataSource = bindSrcProjectStatus;
		editProjectStatus.Properties.DisplayMember = "Text";
		editProjectStatus.Properties.ShowFooter = false;
		editProjectStatus.Properties.ShowHeader = false;
		editProjectStatus.Properties.ShowLines = false;
		editProjectStatus.Properties.ValueMember = "Value";
		editProjectStatus.StyleController = layoutControl1;
		editProjectStatus.CloseUp += editProjectStatus_CloseUp;
		// 
		// bindSrcProjectStatus
		// 
		bindSrcProjectStatus.DataSource = typeof(ListItem);
		// 
		// editNumber
		// 
		editNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", bindSrcProject, "Number", true));
		resources.ApplyResources(editNumber, "editNumber");
		editNumber.Name = "editNumber";
		editNumber.StyleController = layoutControl1;
		// 
		// chkIncludePosts
		// 
		resources.ApplyResources(chkIncludePosts, "chkIncludePosts");
		chkIncludePosts.Name = "chkIncludePosts";
		chkIncludePosts.Properties.AllowFocused = false;
		chkIncludePosts.Properties.Caption = resources.GetString("chkIncludePosts.Properties.Caption");
		chkIncludePosts.StyleController = layoutControl1;
		// 
		// layoutControlGroup1
		// 
		layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
		layoutControlGroup1.GroupBordersVisible = false;
		layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			layoutControlItem3,
			layoutItemIncludePosts,
			layoutControlItem1,
			layoutControlItem2,
			layoutControlItem4,
			layoutItemMasterProjectWarning});
		layoutControlGroup1.Name = "Root";
		layoutControlGroup1.Size = new System.Drawing.Size(390, 137);
		layoutControlGroup1.TextVisible = false;
		// 
		// layoutControlItem3
		// 
		layoutControlItem3.Control = editNumber;
		layoutControlItem3.Location = new System.Drawing.Point(0, 41);
		layoutControlItem3.Name = "layoutControlItem3";
		layoutControlItem3.Size = new System.Drawing.Size(307, 26);
		resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
		layoutControlItem3.TextSize = new System.Drawing.Size(73, 13);
		// 
		// layoutItemIncludePosts
		// 
		layoutItemIncludePosts.Control = chkIncludePosts;
		layoutItemIncludePosts.Location = new System.Drawing.Point(0, 91);
		layoutItemIncludePosts.Name = "layoutItemIncludePosts";
		layoutItemIncludePosts.Size = new System.Drawing.Size(370, 26);
		resources.ApplyResources(layoutItemIncludePosts, "layoutItemIncludePosts");
		layoutItemIncludePosts.TextSize = new System.Drawing.Size(73, 13);
		// 
		// layoutControlItem1
		// 
		layoutControlItem1.Control = editProjectStatus;
		layoutControlItem1.Location = new System.Drawing.Point(0, 67);
		layoutControlItem1.Name = "layoutControlItem1";
		layoutControlItem1.Size = new System.Drawing.Size(370, 24);
		resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
		layoutControlItem1.TextSize = new System.Drawing.Size(73, 13);
		// 
		// layoutControlItem2
		// 
		layoutControlItem2.Control = btnGetNumber;
		layoutControlItem2.Location = new System.Drawing.Point(307, 41);
		layoutControlItem2.Name = "layoutControlItem2";
		layoutControlItem2.Size = new System.Drawing.Size(63, 26);
		layoutControlItem2.TextVisible = false;
		// 
		// layoutControlItem4
		// 
		layoutControlItem4.Control = editProjecyName;
		layoutControlItem4.Location = new System.Drawing.Point(0, 17);
		layoutControlItem4.Name = "layoutControlItem4";
		layoutControlItem4.Size = new System.Drawing.Size(370, 24);
		resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
		layoutControlItem4.TextSize = new System.Drawing.Size(73, 13);
		// 
		// lblMasterProjectWarning
		// 
		lblMasterProjectWarning.Appearance.ForeColor = System.Drawing.Color.Red;
		lblMasterProjectWarning.Appearance.Options.UseForeColor = true;
		lblMasterProjectWarning.Appearance.Options.UseTextOptions = true;
		lblMasterProjectWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
		resources.ApplyResources(lblMasterProjectWarning, "lblMasterProjectWarning");
		lblMasterProjectWarning.Name = "lblMasterProjectWarning";
		lblMasterProjectWarning.StyleController = layoutControl1;
		// 
		// layoutItemMasterProjectWarning
		// 
		layoutItemMasterProjectWarning.Control = lblMasterProjectWarning;
		layoutItemMasterProjectWarning.Location = new System.Drawing.Point(0, 0);
		layoutItemMasterProjectWarning.Name = "layoutItemMasterProjectWarning";
		layoutItemMasterProjectWarning.Size = new System.Drawing.Size(370, 17);
		layoutItemMasterProjectWarning.TextVisible = false;
		// 
		// ProjectConnectorView
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(layoutControl1);
		Name = "ProjectConnectorView";
		((System.ComponentModel.ISupportInitialize)bindSrcProject).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
		layoutControl1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)editProjecyName.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)editProjectStatus.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)bindSrcProjectStatus).EndInit();
		((System.ComponentModel.ISupportInitialize)editNumber.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)chkIncludePosts.Properties).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutItemIncludePosts).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
		((System.ComponentModel.ISupportInitialize)layoutItemMasterProjectWarning).EndInit();
		ResumeLayout(false);
	}
}
