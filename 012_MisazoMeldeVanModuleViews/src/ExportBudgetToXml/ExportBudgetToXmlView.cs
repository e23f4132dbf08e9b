/*
 * A DevExpress dialog that collects export settings and passes them to an
 * IExportBudgetToXmlViewCommand, which does all loading, saving and exporting. The constructor
 * builds the layout and an OK button that starts disabled. ViewReadyAsync fills the editors from
 * the command and then enables the controls. Path and schema-version edits re-check whether OK may
 * be enabled. The OK handler validates the input, may ask the user to confirm, builds
 * ExportOptions, runs the export, reports the outcome and closes the dialog. The Appearance setter
 * hides layout items for each export mode, and the layoutControl1_LayoutUpdate handler resizes the
 * window to fit what is left.
 */
using System;
using System.Text;
using System.Linq;
using System.Drawing;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Misazo.MeldeVan.Xml;
using Misazo.MeldeVan.Xml.Models;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models;
using Appearance = Misazo.MeldeVan.Module.Views.ExportBudgetToXml.Models.Appearance;

namespace Misazo.MeldeVan.Module.Views.ExportBudgetToXml;

[Localization("768e49d3-64eb-4b22-85fa-ab68240efa07")]
public class ExportBudgetToXmlView : MeldeVanDialog, IExportBudgetToXmlView
{
    #region Private fields

    /// <summary>
    /// Set by the constructor and replaceable through WithCommand. Every data load, path save and
    /// export call goes through whichever command is held at the time of the call.
    /// </summary>
    private IExportBudgetToXmlViewCommand _command;
    private Appearance _appearance;

    private IContainer components;
    private ButtonEdit btnPath;
    private LookUpEdit editProjectStandard;
    private LookUpEdit editXmlSchemaVersion;
    private BindingSource bindSrcProjectStandard;
    private BindingSource bindSrcXmlSchemaVersion;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem4;
    private CheckEdit chkConvertPostId;
    private LayoutControlItem layoutControlItem8;
    private CheckEdit chkCombineFiles;
    private LayoutControlItem layoutControlItem9;
    private RadioGroup editDataFormat;
    private LayoutControlItem layoutItemDataFormat;
    private CheckEdit chkWithDescription;
    private LayoutControlItem layoutControlItem3;

    #endregion

    #region Public methods

    /// <summary>
    /// Only calls made after this point use the new command, so it must run before ViewReadyAsync
    /// if loading should use it.
    /// </summary>
    public void WithCommand(IExportBudgetToXmlViewCommand command)
    {
        _command = command;
    }

    #endregion

    #region Properties

    private List<ListItem> ProjectTypes
    {
        get => bindSrcProjectStandard.DataSource as List<ListItem>;
        set => bindSrcProjectStandard.DataSource = value;
    }

    /// <summary>
    /// A null EditValue reads as the enum default instead of throwing, because the cast goes
    /// through a nullable type.
    /// </summary>
    private ProjectType CurrentProjectType
    {
        get => ((ProjectType?)editProjectStandard.EditValue).GetValueOrDefault();
        set => editProjectStandard.EditValue = value;
    }

    /// <summary>
    /// A null editor value also reads as the enum value 0, which chkCombineFiles_CheckedChanged
    /// treats specially.
    /// </summary>
    private Ns3459Version CurrentXmlSchemaVersion
    {
        get => ((Ns3459Version?)editXmlSchemaVersion.EditValue).GetValueOrDefault();
        set => editXmlSchemaVersion.EditValue = value;
    }

    private string Path => btnPath.Text;

    private bool ConvertPostId => chkConvertPostId.Checked;

    /// <summary>
    /// Write-only. A count of 0 or 1 hides the combine checkbox. A count of 3, for example, shows
    /// it and formats 3 into its caption.
    /// </summary>
    private int FilesCount
    {
        set
        {
            layoutControlItem9.Visibility = value <= 1 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            chkCombineFiles.Text = string.Format(Properties.Resources.CombineMultipleFiles, value);
        }
    }

    private bool CombineFiles => chkCombineFiles.Checked;

    /// <summary>
    /// Holds the full list of schema versions. While combine files is checked, the binding source
    /// points at a filtered copy instead, and unchecking restores this list.
    /// </summary>
    private List<ListItem> XmlSchemaVersions { get; set; } = new();

    private string XmlExportPath
    {
        get => btnPath.Text;
        set => btnPath.Text = value;
    }

    /// <summary>
    /// The setter only hides items and never shows one again. Budget and Project hide
    /// convert-post-id and description. OutgoingInvoice hides the data format and clears
    /// description. Subcontractor hides all three. Any other value changes nothing.
    /// </summary>
    public Appearance Appearance
    {
        get => _appearance;
        set
        {
            _appearance = value;
            switch (_appearance)
            {
                case Appearance.Budget:
                case Appearance.Project:
                    layoutControlItem8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
                case Appearance.OutgoingInvoice:
                    layoutItemDataFormat.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    WithDescription = false;
                    break;
                case Appearance.Subcontractor:
                    layoutControlItem8.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutItemDataFormat.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
            };
        }
    }

    /// <summary>
    /// Reads the Value of the selected radio item, so it needs a valid SelectedIndex. The
    /// constructor and ViewReadyAsync each set one.
    /// </summary>
    private XmlDataFormat XmlDataFormat => (XmlDataFormat)editDataFormat.Properties.Items[editDataFormat.SelectedIndex].Value;

    private bool WithDescription
    {
        get => chkWithDescription.Checked;
        set => chkWithDescription.Checked = value;
    }

    /// <summary>
    /// Filled from the command in ViewReadyAsync. EnableControls uses it to enable the path editor,
    /// and OK depends on that editor being enabled.
    /// </summary>
    private bool CanWrite { get; set; }

    #endregion

    #region Public constructors

    public ExportBudgetToXmlView(IExportBudgetToXmlViewCommand command)
    {
        _command = command;

        InitializeComponent();

        Caption = Properties.Resources.ExportBudgetToXml;
        // OK stays disabled until ViewReadyAsync has loaded the path and write access. The async
        // click subscription is disposed together with the form.
        CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel }, buttons =>
        {
            buttons[DialogResult.OK].Enabled = false;
            buttons[DialogResult.OK].Text = Properties.Resources.Export;
            buttons[DialogResult.OK].OnAsyncClick(btnOK_ClickAsync).DisposeWhen(this);
        });
        editDataFormat.SelectedIndex = 0;
        WithDescription = true;
    }

    #endregion

    #region Protected methods

    /// <summary>
    /// Project types are loaded before the current project type, so the lookup can resolve that
    /// value. The schema-version list is bound only after EnableControls and Refresh, although its
    /// current value is set earlier.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
        await WithProgressBarAsync(async () =>
        {
            var canWrite = await _command.HasWriteAccessAsync();
            CanWrite = canWrite;

            ProjectTypes = await _command.GetProjectTypesAsync();
            CurrentProjectType = await _command.GetCurrentProjectTypeAsync();
            XmlSchemaVersions = await _command.GetXmlSchemaVersionsAsync();
            CurrentXmlSchemaVersion = await _command.GetCurrentXmlSchemaVersionAsync();
            FilesCount = await _command.GetXmlExportFilesCountAsync();
            XmlExportPath = await _command.GetXmlExportPathAsync();
            // Selects the second radio item when any post has a non-zero price, otherwise the
            // first.
            editDataFormat.SelectedIndex = await _command.HasNonZeroPostPriceAsync() ? 1 : 0;
        });
        EnableControls();
        Refresh();
        bindSrcXmlSchemaVersion.DataSource = XmlSchemaVersions;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region Private methods

    async Task btnOK_ClickAsync(object sender, EventArgs e)
    {
        // Setting DialogResult to None keeps the dialog open while the awaited work runs. The
        // handler closes the dialog itself at the end. With an empty path it returns and nothing
        // happens.
        DialogResult = DialogResult.None;
        if (string.IsNullOrEmpty(Path))
        {
            return;
        }
        if (XmlDataFormat == XmlDataFormat.CommaSeparatedValues)
        {
            // In CSV format, posts with invalid quantities are listed in a warning. Answering No
            // aborts before any control is disabled.
            var invalidPosts = await WithProgressBarAsync(_command.GetPostsWithInvalidQuantityAsync);
            if (invalidPosts.Count > 0)
            {
                using var memoDialog = new YesNoWarningMemo();
                memoDialog.Caption = Properties.Resources.Warning;
                memoDialog.Memo = string.Join(Environment.NewLine, invalidPosts);
                memoDialog.Warning = Properties.Resources.ExportPostsWithInvalidQuantity;
                if (memoDialog.Show() == DialogResult.No)
                {
                    return;
                }
            }
        }

        // The layout is touched only if it is not already disposed. The layout and OK stay
        // disabled until the export returns.
        if (!layoutControl1.IsDisposed)
        {
            layoutControl1.Enabled = false;
        }
        Buttons[DialogResult.OK].Enabled = false;
        // Short-circuit order: the command is asked about Krav0 requirements only when the version
        // is not V3, and the warning appears only if such requirements exist. Yes switches to V3
        // before the options are built. No keeps the chosen version and exports anyway.
        var shouldUpgradeToNs3459V3 = CurrentXmlSchemaVersion != Ns3459Version.NS_3459_V3
            && await _command.HasKrav0RequirementsAsync()
            && ShowYesNoWarning(Properties.Resources.Krav0ErrorMessage);

        if (shouldUpgradeToNs3459V3)
        {
            CurrentXmlSchemaVersion = Ns3459Version.NS_3459_V3;
        }
        var options = new ExportOptions
        {
            Path = Path,
            Ns3459 = CurrentXmlSchemaVersion,
            CombineFiles = CombineFiles,
            ConvertPostId = ConvertPostId,
            ProjectType = CurrentProjectType,
            XmlDataFormat = XmlDataFormat,
            WithDescription = WithDescription,
        };
        var result = await WithProgressBarAsync(() => _command.ExportAsync(options));
        if (!layoutControl1.IsDisposed)
        {
            layoutControl1.Enabled = true;
        }
        Buttons[DialogResult.OK].Enabled = true;
        // On success with schema errors in any file, every file is listed with its errors.
        // Otherwise an info message appears. On failure the command's error text is shown. All
        // three paths then close the dialog.
        if (result.Success)
        {
            if (result.Results.Any(c => c.SchemaValidationErrors.Count != 0))
            {
                StringBuilder builder = new();
                foreach (var item in result.Results)
                {
                    builder.AppendLine(item.FileName);
                    // AppendLine with Environment.NewLine writes two line breaks, so each file
                    // name is followed by a blank line.
                    builder.AppendLine(Environment.NewLine);
                    foreach (var error in item.SchemaValidationErrors)
                    {
                        builder.AppendLine(error);
                        builder.AppendLine();
                    }
                }

                using WarningMemo dialog = new()
                {
                    Caption = Properties.Resources.XmlFileSchemaValidationFailed,
                    Warning = Properties.Resources.ErrorsDetectedWhenTryingSerializeXmlFile,
                    Memo = builder.ToString(),
                    FormBorderStyle = FormBorderStyle.Sizable,
                    MinimumSize = new(460, 540)
                };
                dialog.Show();
            }
            else
            {
                this.ShowInfo(Properties.Resources.ExportCompleted);
            }
        }
        else
        {
            this.ShowError(result.Error);
        }
        Close();
    }

    /// <summary>
    /// Lets the presenter close the dialog through the interface.
    /// </summary>
    void IExportBudgetToXmlView.Close() { Close(); }

    /// <summary>
    /// Only the ellipsis button opens the folder browser, preselected with the current path. The
    /// path is saved through the command only when it changed. Setting the text raises
    /// EditValueChanged, which re-checks OK.
    /// </summary>
    private void btnFilePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
        if (e.Button.Kind == ButtonPredefines.Ellipsis)
        {
            using FolderBrowserDialog folderBrowserDialog = new();
            folderBrowserDialog.ShowNewFolderButton = true;
            if (!string.IsNullOrEmpty(XmlExportPath))
            {
                folderBrowserDialog.SelectedPath = XmlExportPath;
            }

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                if (XmlExportPath != folderBrowserDialog.SelectedPath)
                {
                    _command.SaveXmlExportPath(folderBrowserDialog.SelectedPath);
                }
                XmlExportPath = folderBrowserDialog.SelectedPath;
            }
        }
    }

    private void editXmlSchemaVersion_EditValueChanged(object sender, EventArgs e)
    {
        SetExportEnabled();
    }

    private void btnFilePath_EditValueChanged(object sender, EventArgs e)
    {
        SetExportEnabled();
    }

    /// <summary>
    /// Keeps the width and sets the client height to the layout root's minimum, so hiding items
    /// shrinks the window. It is skipped while the form is being disposed.
    /// </summary>
    private void layoutControl1_LayoutUpdate(object sender, EventArgs e)
    {
        if(!Disposing)
        {
            ClientSize = new Size(ClientSize.Width, layoutControl1.Root.MinSize.Height);
        }
    }

    /// <summary>
    /// Checking forces Summary and V1 and locks both editors. Unchecking unlocks them but does not
    /// restore the earlier values.
    /// </summary>
    private void chkConvertPostId_CheckedChanged(object sender, EventArgs e)
    {
        var chkConvertPosts = (CheckEdit)sender;
        if (chkConvertPosts.Checked)
        {
            CurrentProjectType = ProjectType.Summary;
            CurrentXmlSchemaVersion = Ns3459Version.NS_3459_V1;
        }
        editProjectStandard.Enabled = !chkConvertPosts.Checked;
        editXmlSchemaVersion.Enabled = !chkConvertPosts.Checked;
    }

    /// <summary>
    /// Checking removes the schema entry whose value is 0 from the bound list and moves a current
    /// value of 0 to V2. Unchecking rebinds the full list and keeps the current version.
    /// </summary>
    private void chkCombineFiles_CheckedChanged(object sender, EventArgs e)
    {
        var initialExportOnlyHour = CurrentXmlSchemaVersion;
        if (chkCombineFiles.Checked)
        {
            var newDataSource = XmlSchemaVersions.Where(c => (Ns3459Version)c.Value != 0).ToList();
            bindSrcXmlSchemaVersion.DataSource = newDataSource;
            if (initialExportOnlyHour == 0)
            {
                CurrentXmlSchemaVersion = Ns3459Version.NS_3459_V2;
            }
        }
        else
        {
            bindSrcXmlSchemaVersion.DataSource = XmlSchemaVersions;
        }
        editXmlSchemaVersion.Refresh();
    }

    /// <summary>
    /// The path editor is enabled only with write access, and then OK is re-evaluated from it.
    /// </summary>
    private void EnableControls()
    {
        btnPath.Enabled = CanWrite;
        SetExportEnabled();
    }

    /// <summary>
    /// Buttons can still be null when a handler wired in InitializeComponent fires before
    /// CreateButtons runs in the constructor. OK needs an enabled, non-empty path editor.
    /// </summary>
    private void SetExportEnabled()
    {
        if (Buttons != null)
        {
            Buttons[DialogResult.OK].Enabled = btnPath.Enabled && !string.IsNullOrEmpty(btnPath.Text);
        }
    }

    /// <summary>
    /// Builds the editors and binding sources and stacks the layout items vertically. Captions and
    /// sizes come from localized resources. btnPath is read-only, so the path changes only through
    /// the folder browser.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ExportBudgetToXmlView));
        btnPath = new ButtonEdit();
        layoutControl1 = new LayoutControl();
        editXmlSchemaVersion = new LookUpEdit();
        bindSrcXmlSchemaVersion = new BindingSource(components);
        editProjectStandard = new LookUpEdit();
        bindSrcProjectStandard = new BindingSource(components);
        chkConvertPostId = new CheckEdit();
        chkCombineFiles = new CheckEdit();
        editDataFormat = new RadioGroup();
        layoutControlGroup1 = new LayoutControlGroup();
        layoutControlItem1 = new LayoutControlItem();
        layoutControlItem2 = new LayoutControlItem();
        layoutControlItem4 = new LayoutControlItem();
        layoutControlItem9 = new LayoutControlItem();
        layoutControlItem8 = new LayoutControlItem();
        layoutItemDataFormat = new LayoutControlItem();
        chkWithDescription = new CheckEdit();
        layoutControlItem3 = new LayoutControlItem();
        ((ISupportInitialize)btnPath.Properties).BeginInit();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)editXmlSchemaVersion.Properties).BeginInit();
        ((ISupportInitialize)bindSrcXmlSchemaVersion).BeginInit();
        ((ISupportInitialize)editProjectStandard.Properties).BeginInit();
        ((ISupportInitialize)bindSrcProjectStandard).BeginInit();
        ((ISupportInitialize)chkConvertPostId.Properties).BeginInit();
        ((ISupportInitialize)chkCombineFiles.Properties).BeginInit();
        ((ISupportInitialize)editDataFormat.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        ((ISupportInitialize)layoutControlItem9).BeginInit();
        ((ISupportInitialize)layoutControlItem8).BeginInit();
        ((ISupportInitialize)layoutItemDataFormat).BeginInit();
        ((ISupportInitialize)chkWithDescription.Properties).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        SuspendLayout();
        //
        // btnPath
        //
        resources.ApplyResources(btnPath, "btnPath");
        btnPath.Name = "btnPath";
        btnPath.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        btnPath.Properties.ReadOnly = true;
        btnPath.StyleController = layoutControl1;
        btnPath.ButtonClick += btnFilePath_ButtonClick;
        btnPath.EditValueChanged += btnFilePath_EditValueChanged;
        //
        // layoutControl1
        //
        layoutControl1.Controls.Add(chkWithDescription);
        layoutControl1.Controls.Add(editXmlSchemaVersion);
        layoutControl1.Controls.Add(btnPath);
        layoutControl1.Controls.Add(editProjectStandard);
        layoutControl1.Controls.Add(chkConvertPostId);
        layoutControl1.Controls.Add(chkCombineFiles);
        layoutControl1.Controls.Add(editDataFormat);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(453, 228, 650, 400);
        layoutControl1.Root = layoutControlGroup1;
        layoutControl1.LayoutUpdate += layoutControl1_LayoutUpdate;
        //
        // editXmlSchemaVersion
        //
        resources.ApplyResources(editXmlSchemaVersion, "editXmlSchemaVersion");
        editXmlSchemaVersion.Name = "editXmlSchemaVersion";
        editXmlSchemaVersion.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("editXmlSchemaVersion.Properties.Buttons")) });
        editXmlSchemaVersion.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("editXmlSchemaVersion.Properties.Columns"), resources.GetString("editXmlSchemaVersion.Properties.Columns1")) });
        editXmlSchemaVersion.Properties.DataSource = bindSrcXmlSchemaVersion;
        editXmlSchemaVersion.Properties.DisplayMember = "Text";
        editXmlSchemaVersion.Properties.ShowFooter = false;
        editXmlSchemaVersion.Properties.ShowHeader = false;
        editXmlSchemaVersion.Properties.ValueMember = "Value";
        editXmlSchemaVersion.StyleController = layoutControl1;
        editXmlSchemaVersion.EditValueChanged += editXmlSchemaVersion_EditValueChanged;
        //
        // bindSrcXmlSchemaVersion
        //
        bindSrcXmlSchemaVersion.DataSource = typeof(ListItem);
        //
        // editProjectStandard
        //
        resources.ApplyResources(editProjectStandard, "editProjectStandard");
        editProjectStandard.Name = "editProjectStandard";
        editProjectStandard.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("editProjectStandard.Properties.Buttons")) });
        editProjectStandard.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("editProjectStandard.Properties.Columns"), resources.GetString("editProjectStandard.Properties.Columns1")) });
        editProjectStandard.Properties.DataSource = bindSrcProjectStandard;
        editProjectStandard.Properties.DisplayMember = "Text";
        editProjectStandard.Properties.ShowFooter = false;
        editProjectStandard.Properties.ShowHeader = false;
        editProjectStandard.Properties.ValueMember = "Value";
        editProjectStandard.StyleController = layoutControl1;
        //
        // bindSrcProjectStandard
        //
        bindSrcProjectStandard.DataSource = typeof(ListItem);
        //
        // chkConvertPostId
        //
        resources.ApplyResources(chkConvertPostId, "chkConvertPostId");
        chkConvertPostId.Name = "chkConvertPostId";
        chkConvertPostId.Properties.Caption = resources.GetString("chkConvertPostId.Properties.Caption");
        chkConvertPostId.StyleController = layoutControl1;
        chkConvertPostId.CheckedChanged += chkConvertPostId_CheckedChanged;
        //
        // chkCombineFiles
        //
        resources.ApplyResources(chkCombineFiles, "chkCombineFiles");
        chkCombineFiles.Name = "chkCombineFiles";
        chkCombineFiles.Properties.Caption = resources.GetString("chkCombineFiles.Properties.Caption");
        chkCombineFiles.StyleController = layoutControl1;
        chkCombineFiles.CheckedChanged += chkCombineFiles_CheckedChanged;
        //
        // editDataFormat
        //
        resources.ApplyResources(editDataFormat, "editDataFormat");
        editDataFormat.Name = "editDataFormat";
        editDataFormat.Properties.Appearance.BackColor = (Color)resources.GetObject("editDataFormat.Properties.Appearance.BackColor");
        editDataFormat.Properties.Appearance.Options.UseBackColor = true;
        editDataFormat.Properties.BorderStyle = BorderStyles.NoBorder;
        editDataFormat.Properties.Columns = 2;
        editDataFormat.Properties.Items.AddRange(new RadioGroupItem[]
        {
            new RadioGroupItem(resources.GetObject("editDataFormat.Properties.Items"), resources.GetString("editDataFormat.Properties.Items1")),
            new RadioGroupItem(resources.GetObject("editDataFormat.Properties.Items2"), resources.GetString("editDataFormat.Properties.Items3"))
        });
        editDataFormat.StyleController = layoutControl1;
        //
        // layoutControlGroup1
        //
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem4, layoutControlItem9, layoutControlItem8, layoutItemDataFormat, layoutControlItem3 });
        layoutControlGroup1.Name = "Root";
        layoutControlGroup1.Size = new Size(400, 207);
        layoutControlGroup1.TextVisible = false;
        //
        // layoutControlItem1
        //
        layoutControlItem1.Control = btnPath;
        layoutControlItem1.Location = new Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem1.Size = new Size(380, 26);
        resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
        layoutControlItem1.TextSize = new Size(81, 13);
        //
        // layoutControlItem2
        //
        layoutControlItem2.Control = editProjectStandard;
        layoutControlItem2.Location = new Point(0, 26);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem2.Size = new Size(380, 26);
        resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
        layoutControlItem2.TextSize = new Size(81, 13);
        //
        // layoutControlItem4
        //
        layoutControlItem4.Control = editXmlSchemaVersion;
        layoutControlItem4.Location = new Point(0, 52);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem4.Size = new Size(380, 26);
        resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
        layoutControlItem4.TextSize = new Size(81, 13);
        //
        // layoutControlItem9
        //
        layoutControlItem9.Control = chkCombineFiles;
        layoutControlItem9.Location = new Point(0, 115);
        layoutControlItem9.Name = "layoutControlItem9";
        layoutControlItem9.Size = new Size(380, 24);
        layoutControlItem9.TextSize = new Size(0, 0);
        layoutControlItem9.TextVisible = false;
        //
        // layoutControlItem8
        //
        layoutControlItem8.Control = chkConvertPostId;
        layoutControlItem8.Location = new Point(0, 139);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Size = new Size(380, 24);
        layoutControlItem8.TextSize = new Size(0, 0);
        layoutControlItem8.TextVisible = false;
        //
        // layoutItemDataFormat
        //
        layoutItemDataFormat.Control = editDataFormat;
        layoutItemDataFormat.Location = new Point(0, 78);
        layoutItemDataFormat.Name = "layoutItemDataFormat";
        layoutItemDataFormat.Size = new Size(380, 37);
        resources.ApplyResources(layoutItemDataFormat, "layoutItemDataFormat");
        layoutItemDataFormat.TextSize = new Size(81, 13);
        //
        // chkWithDescription
        //
        resources.ApplyResources(chkWithDescription, "chkWithDescription");
        chkWithDescription.Name = "chkWithDescription";
        chkWithDescription.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
        chkWithDescription.StyleController = layoutControl1;
        //
        // layoutControlItem3
        //
        layoutControlItem3.Control = chkWithDescription;
        layoutControlItem3.Location = new Point(0, 163);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Size = new Size(380, 24);
        layoutControlItem3.TextSize = new Size(0, 0);
        layoutControlItem3.TextVisible = false;
        //
        // ExportBudgetToXmlView
        //
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        DoubleBuffered = true;
        Name = "ExportBudgetToXmlView";
        ((ISupportInitialize)btnPath.Properties).EndInit();
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)editXmlSchemaVersion.Properties).EndInit();
        ((ISupportInitialize)bindSrcXmlSchemaVersion).EndInit();
        ((ISupportInitialize)editProjectStandard.Properties).EndInit();
        ((ISupportInitialize)bindSrcProjectStandard).EndInit();
        ((ISupportInitialize)chkConvertPostId.Properties).EndInit();
        ((ISupportInitialize)chkCombineFiles.Properties).EndInit();
        ((ISupportInitialize)editDataFormat.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ((ISupportInitialize)layoutControlItem9).EndInit();
        ((ISupportInitialize)layoutControlItem8).EndInit();
        ((ISupportInitialize)layoutItemDataFormat).EndInit();
        ((ISupportInitialize)chkWithDescription.Properties).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ResumeLayout(false);
    }

    #endregion
}
