/*
 * Shows a side panel of filter editors that narrows the Projects list and publishes the result
 * through FilterChanged. The editors cover a date type with from/to bounds, project statuses,
 * project number, offer number, name text and customer. LoadDataAsync runs the command's
 * ViewReadyAsync under a progress bar. It then fills the number, offer-number and customer lookups
 * from Projects and Customers and raises a first FilterChanged. After that, every editor's
 * EditValueChanged goes to OnFilter, which reruns Filter on the whole list, so each edit
 * recomputes from scratch rather than narrowing the last result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.ProjectFilter;

[Localization("dba9e50a-da9d-41a5-826b-ee98ef422689")]
public class ProjectFilterView : UserControlWithProgressBar, IProjectFilterView
{
    /// <summary>
    /// Set in the constructor and replaceable through WithCommand; LoadDataAsync uses whichever
    /// command is current when it runs.
    /// </summary>
    private IProjectFilterViewCommand _command;

    public ProjectFilterView(IProjectFilterViewCommand command)
    {
        _command = command;
        InitializeComponent();

        // The statuses start checked but for the hidden ones, and the date type starts at the enum's default.
        ProjectStatus.None.ToProjectStatusList(skipEmpty: true).ForEach(p => ccbStatus.Properties.Items.Add(p.Value, p.Text,
            _hiddenProjectStatuses.Contains((ProjectStatus)p.Value) ? CheckState.Unchecked : CheckState.Checked, true));
        ddDateType.Properties.DataSource = new[] { ProjectFilterDateType.ProjectStartDate, ProjectFilterDateType.ProjectEndDate,
            ProjectFilterDateType.ProjectCreatedDate, ProjectFilterDateType.OfferActualDate, ProjectFilterDateType.LastOpenedDate }.Select(p => new ListItem(p.GetName(), p)).ToList();
        ddDateType.EditValue = ProjectFilterDateType.ProjectStartDate;
    }
    public void WithCommand(IProjectFilterViewCommand command)
    {
        _command = command;
    }

    /// <summary>
    /// Starts with an empty handler so Invoke can be called with no subscribers and needs no null
    /// check.
    /// </summary>
    public event Action<List<Project>> FilterChanged = _ => { };

    /// <summary>
    /// Field initializers run before the constructor body, so this array is ready when the
    /// constructor uses it to leave these statuses unchecked. Filter then drops projects in these
    /// statuses until the user checks them.
    /// </summary>
    private readonly ProjectStatus[] _hiddenProjectStatuses =
        [ProjectStatus.Abandoned, ProjectStatus.Archived, ProjectStatus.Offered, ProjectStatus.Rejected];

    public List<Project> Projects { get; set; }
    public List<Customer> Customers { get; set; }

    /// <summary>
    /// Unboxing a null EditValue to the enum would throw, so Filter relies on the constructor
    /// having given this editor a value.
    /// </summary>
    private ProjectFilterDateType DateType => (ProjectFilterDateType)ddDateType.EditValue;
    private DateTime? DateFrom => (DateTime?)dateFrom.EditValue;
    private DateTime? DateTo => (DateTime?)dateTo.EditValue;
    /// <summary>
    /// Rebuilt from the check states on every read; with no status checked, Filter returns an empty
    /// list.
    /// </summary>
    private IEnumerable<ProjectStatus> Statuses => ccbStatus.Properties.Items.Where(p => p.CheckState == CheckState.Checked).Select(p => (ProjectStatus)p.Value).ToArray();
    private string ProjectName => textName.EditValue?.ToString();
    private string OfferNumber => ddOfferNumber.EditValue?.ToString();
    private string Number => ddNumber.EditValue?.ToString();
    private Guid? CustomerId => (Guid?)ddCustomer.EditValue;

    private void OnFilter(object sender, EventArgs e) => FilterChanged.Invoke(Filter());

    protected override Task ViewReadyAsync() => LoadDataAsync();

    public async Task LoadDataAsync()
    {
        await WithProgressBarAsync(_command.ViewReadyAsync);

        // Projects and Customers must be non-null by this point. Blank numbers are dropped and
        // duplicates collapsed, so each lookup lists each value once, sorted.
        ddNumber.Properties.DataSource = Projects
            .Select(p => p.Number)
            .Where(p => !string.IsNullOrEmpty(p))
            .Distinct()
            .OrderBy(p => p)
            .ToArray();

        ddOfferNumber.Properties.DataSource = Projects
            .Select(p => p.OfferNumber)
            .Where(p => !string.IsNullOrEmpty(p))
            .Distinct()
            .OrderBy(p => p)
            .ToArray();

        ddCustomer.Properties.DataSource = Customers.OrderBy(p => p.Name).ToList();

        // Publishes a first result once the lookups are filled, so subscribers get a list without
        // waiting for an edit.
        FilterChanged.Invoke(Filter());
    }

    /// <summary>
    /// Starts from the full Projects list each time and chains the filters, so a project must pass
    /// every active one. Blank text editors and empty bounds add no condition. Returns an empty
    /// list while Projects is unset, so change events raised before loading yield no rows instead
    /// of failing.
    /// </summary>
    public List<Project> Filter()
    {
        if (Projects == null)
        {
            return [];
        }

        var projects = Projects.Where(p => Statuses.Contains(p.ProjectStatus));

        if (!string.IsNullOrEmpty(ProjectName))
        {
            // Name matches as a case-insensitive substring; projects with no name fall out
            // whenever a name is typed.
            projects = projects.Where(p => !string.IsNullOrEmpty(p.Name) && p.Name.Contains(ProjectName, StringComparison.OrdinalIgnoreCase));
        }

        if (!string.IsNullOrEmpty(Number))
        {
            // Number and offer number must match exactly, case included, against the values the
            // lookups were built from.
            projects = projects.Where(p => p.Number == Number);
        }

        if (!string.IsNullOrEmpty(OfferNumber))
        {
            projects = projects.Where(p => p.OfferNumber == OfferNumber);
        }

        if (CustomerId != null)
        {
            projects = projects.Where(p => p.CustomerId == CustomerId);
        }

        // Project dates are cut to their day before comparing, so both bounds are inclusive by
        // day: with From and To both at one midnight, a project at 17:30 that day still passes.
        // Projects without the chosen date drop out once either bound is set. A date type with no
        // case here applies no date condition.
        switch (DateType)
        {
            case ProjectFilterDateType.Created:
                if (DateFrom != null)
                {
                    projects = projects.Where(p => p.Created.Date >= DateFrom);
                }

                if (DateTo != null)
                {
                    projects = projects.Where(p => p.Created.Date <= DateTo);
                }

                break;
            case ProjectFilterDateType.Start:
                if (DateFrom != null)
                {
                    projects = projects.Where(p => p.StartDate != null && p.StartDate.Value.Date >= DateFrom);
                }

                if (DateTo != null)
                {
                    projects = projects.Where(p => p.StartDate != null && p.StartDate.Value.Date <= DateTo);
                }

                break;
            case ProjectFilterDateType.End:
                if (DateFrom != null)
                {
                    projects = projects.Where(p => p.EndDate != null && p.EndDate.Value.Date >= DateFrom);
                }

                if (DateTo != null)
                {
                    projects = projects.Where(p => p.EndDate != null && p.EndDate.Value.Date <= DateTo);
                }

                break;
            case ProjectFilterDateType.OfferActual:
                if (DateFrom != null)
                {
                    projects = projects.Where(p => p.OfferActualDate != null && p.OfferActualDate.Value.Date >= DateFrom);
                }

                if (DateTo != null)
                {
                    projects = projects.Where(p => p.OfferActualDate != null && p.OfferActualDate.Value.Date <= DateTo);
                }

                break;
            case ProjectFilterDateType.LastOpenedDate:
                if (DateFrom != null)
                {
                    projects = projects.Where(p => p.LastOpenedDate != null && p.LastOpenedDate.Value.Date >= DateFrom);
                }

                if (DateTo != null)
                {
                    projects = projects.Where(p => p.LastOpenedDate != null && p.LastOpenedDate.Value.Date <= DateTo);
                }

                break;
        }

        return projects.ToList();
    }

    private IContainer components;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private DateEdit dateTo;
    private DateEdit dateFrom;
    private LookUpEdit ddDateType;
    private LayoutControlItem layoutControlItem1;
    private EmptySpaceItem emptySpaceItem1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem3;
    private LookUpEdit ddCustomer;
    private TextEdit textName;
    private LookUpEdit ddOfferNumber;
    private LookUpEdit ddNumber;
    private LayoutControlItem layoutControlItem5;
    private LayoutControlItem layoutControlItem6;
    private LayoutControlItem layoutControlItem7;
    private LayoutControlItem layoutControlItem8;
    private CheckedComboBoxEdit ccbStatus;
    private LayoutControlItem layoutControlItem4;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Stacks the editors at a 42-pixel pitch in a 200 by 500 group: date type at 0, from 42, to
    /// 84, status 126, number 168, offer number 210, name 252 and customer 294, then empty space
    /// from 336 down. Customer and date type store Id and Value while showing Name and Text.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(ProjectFilterView));
        layoutControl1 = new LayoutControl();
        ccbStatus = new CheckedComboBoxEdit();
        ddCustomer = new LookUpEdit();
        textName = new TextEdit();
        ddOfferNumber = new LookUpEdit();
        ddNumber = new LookUpEdit();
        dateTo = new DateEdit();
        dateFrom = new DateEdit();
        ddDateType = new LookUpEdit();
        layoutControlGroup1 = new LayoutControlGroup();
        layoutControlItem1 = new LayoutControlItem();
        emptySpaceItem1 = new EmptySpaceItem();
        layoutControlItem2 = new LayoutControlItem();
        layoutControlItem3 = new LayoutControlItem();
        layoutControlItem5 = new LayoutControlItem();
        layoutControlItem6 = new LayoutControlItem();
        layoutControlItem7 = new LayoutControlItem();
        layoutControlItem8 = new LayoutControlItem();
        layoutControlItem4 = new LayoutControlItem();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)ccbStatus.Properties).BeginInit();
        ((ISupportInitialize)ddCustomer.Properties).BeginInit();
        ((ISupportInitialize)textName.Properties).BeginInit();
        ((ISupportInitialize)ddOfferNumber.Properties).BeginInit();
        ((ISupportInitialize)ddNumber.Properties).BeginInit();
        ((ISupportInitialize)dateTo.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)dateTo.Properties).BeginInit();
        ((ISupportInitialize)dateFrom.Properties.CalendarTimeProperties).BeginInit();
        ((ISupportInitialize)dateFrom.Properties).BeginInit();
        ((ISupportInitialize)ddDateType.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutControlItem1).BeginInit();
        ((ISupportInitialize)emptySpaceItem1).BeginInit();
        ((ISupportInitialize)layoutControlItem2).BeginInit();
        ((ISupportInitialize)layoutControlItem3).BeginInit();
        ((ISupportInitialize)layoutControlItem5).BeginInit();
        ((ISupportInitialize)layoutControlItem6).BeginInit();
        ((ISupportInitialize)layoutControlItem7).BeginInit();
        ((ISupportInitialize)layoutControlItem8).BeginInit();
        ((ISupportInitialize)layoutControlItem4).BeginInit();
        SuspendLayout();
        //
        // layoutControl1
        //
        layoutControl1.Controls.Add(ccbStatus);
        layoutControl1.Controls.Add(ddCustomer);
        layoutControl1.Controls.Add(textName);
        layoutControl1.Controls.Add(ddOfferNumber);
        layoutControl1.Controls.Add(ddNumber);
        layoutControl1.Controls.Add(dateTo);
        layoutControl1.Controls.Add(dateFrom);
        layoutControl1.Controls.Add(ddDateType);
        resources.ApplyResources(layoutControl1, "layoutControl1");
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        //
        // ccbStatus
        //
        resources.ApplyResources(ccbStatus, "ccbStatus");
        ccbStatus.Name = "ccbStatus";
        ccbStatus.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("ccbStatus.Properties.Buttons")) });
        ccbStatus.Properties.DisplayMember = "Text";
        ccbStatus.Properties.ValueMember = "Value";
        ccbStatus.StyleController = layoutControl1;
        ccbStatus.EditValueChanged += OnFilter;
        //
        // ddCustomer
        //
        resources.ApplyResources(ddCustomer, "ddCustomer");
        ddCustomer.Name = "ddCustomer";
        ddCustomer.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("ddCustomer.Properties.Buttons")) });
        ddCustomer.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("ddCustomer.Properties.Columns"), resources.GetString("ddCustomer.Properties.Columns1")) });
        ddCustomer.Properties.DisplayMember = "Name";
        ddCustomer.Properties.SearchMode = SearchMode.AutoSearch;
        ddCustomer.Properties.ShowFooter = false;
        ddCustomer.Properties.ShowHeader = false;
        ddCustomer.Properties.ValueMember = "Id";
        ddCustomer.StyleController = layoutControl1;
        ddCustomer.EditValueChanged += OnFilter;
        //
        // textName
        //
        resources.ApplyResources(textName, "textName");
        textName.Name = "textName";
        textName.StyleController = layoutControl1;
        textName.EditValueChanged += OnFilter;
        //
        // ddOfferNumber
        //
        resources.ApplyResources(ddOfferNumber, "ddOfferNumber");
        ddOfferNumber.Name = "ddOfferNumber";
        ddOfferNumber.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("ddOfferNumber.Properties.Buttons")) });
        ddOfferNumber.Properties.SearchMode = SearchMode.AutoSearch;
        ddOfferNumber.Properties.ShowFooter = false;
        ddOfferNumber.Properties.ShowHeader = false;
        ddOfferNumber.StyleController = layoutControl1;
        ddOfferNumber.EditValueChanged += OnFilter;
        //
        // ddNumber
        //
        resources.ApplyResources(ddNumber, "ddNumber");
        ddNumber.Name = "ddNumber";
        ddNumber.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("ddNumber.Properties.Buttons")) });
        ddNumber.Properties.SearchMode = SearchMode.AutoSearch;
        ddNumber.Properties.ShowFooter = false;
        ddNumber.Properties.ShowHeader = false;
        ddNumber.StyleController = layoutControl1;
        ddNumber.EditValueChanged += OnFilter;
        //
        // dateTo
        //
        resources.ApplyResources(dateTo, "dateTo");
        dateTo.Name = "dateTo";
        dateTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("dateTo.Properties.Buttons")) });
        dateTo.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("dateTo.Properties.CalendarTimeProperties.Buttons")) });
        dateTo.StyleController = layoutControl1;
        dateTo.EditValueChanged += OnFilter;
        //
        // dateFrom
        //
        resources.ApplyResources(dateFrom, "dateFrom");
        dateFrom.Name = "dateFrom";
        dateFrom.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("dateFrom.Properties.Buttons")) });
        dateFrom.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("dateFrom.Properties.CalendarTimeProperties.Buttons")) });
        dateFrom.StyleController = layoutControl1;
        dateFrom.EditValueChanged += OnFilter;
        //
        // ddDateType
        //
        resources.ApplyResources(ddDateType, "ddDateType");
        ddDateType.Name = "ddDateType";
        ddDateType.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("ddDateType.Properties.Buttons")) });
        ddDateType.Properties.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo(resources.GetString("ddDateType.Properties.Columns"), resources.GetString("ddDateType.Properties.Columns1")) });
        ddDateType.Properties.DisplayMember = "Text";
        ddDateType.Properties.ShowFooter = false;
        ddDateType.Properties.ShowHeader = false;
        ddDateType.Properties.ValueMember = "Value";
        ddDateType.StyleController = layoutControl1;
        ddDateType.EditValueChanged += OnFilter;
        //
        // layoutControlGroup1
        //
        layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { layoutControlItem1, emptySpaceItem1, layoutControlItem2, layoutControlItem3, layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem8, layoutControlItem4 });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Size = new Size(200, 500);
        layoutControlGroup1.TextVisible = false;
        //
        // layoutControlItem1
        //
        layoutControlItem1.Control = ddDateType;
        layoutControlItem1.Location = new Point(0, 0);
        layoutControlItem1.Name = "layoutControlItem1";
        layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem1.Size = new Size(180, 42);
        resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
        layoutControlItem1.TextLocation = Locations.Top;
        layoutControlItem1.TextSize = new Size(73, 13);
        //
        // emptySpaceItem1
        //
        emptySpaceItem1.AllowHotTrack = false;
        emptySpaceItem1.Location = new Point(0, 336);
        emptySpaceItem1.Name = "emptySpaceItem1";
        emptySpaceItem1.Size = new Size(180, 144);
        emptySpaceItem1.TextSize = new Size(0, 0);
        //
        // layoutControlItem2
        //
        layoutControlItem2.Control = dateFrom;
        layoutControlItem2.Location = new Point(0, 42);
        layoutControlItem2.Name = "layoutControlItem2";
        layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem2.Size = new Size(180, 42);
        resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
        layoutControlItem2.TextLocation = Locations.Top;
        layoutControlItem2.TextSize = new Size(73, 13);
        //
        // layoutControlItem3
        //
        layoutControlItem3.Control = dateTo;
        layoutControlItem3.Location = new Point(0, 84);
        layoutControlItem3.Name = "layoutControlItem3";
        layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem3.Size = new Size(180, 42);
        resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
        layoutControlItem3.TextLocation = Locations.Top;
        layoutControlItem3.TextSize = new Size(73, 13);
        //
        // layoutControlItem5
        //
        layoutControlItem5.Control = ddNumber;
        layoutControlItem5.Location = new Point(0, 168);
        layoutControlItem5.Name = "layoutControlItem5";
        layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem5.Size = new Size(180, 42);
        resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
        layoutControlItem5.TextLocation = Locations.Top;
        layoutControlItem5.TextSize = new Size(73, 13);
        //
        // layoutControlItem6
        //
        layoutControlItem6.Control = ddOfferNumber;
        layoutControlItem6.Location = new Point(0, 210);
        layoutControlItem6.Name = "layoutControlItem6";
        layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem6.Size = new Size(180, 42);
        resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
        layoutControlItem6.TextLocation = Locations.Top;
        layoutControlItem6.TextSize = new Size(73, 13);
        //
        // layoutControlItem7
        //
        layoutControlItem7.Control = textName;
        layoutControlItem7.Location = new Point(0, 252);
        layoutControlItem7.Name = "layoutControlItem7";
        layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem7.Size = new Size(180, 42);
        resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
        layoutControlItem7.TextLocation = Locations.Top;
        layoutControlItem7.TextSize = new Size(73, 13);
        //
        // layoutControlItem8
        //
        layoutControlItem8.Control = ddCustomer;
        layoutControlItem8.Location = new Point(0, 294);
        layoutControlItem8.Name = "layoutControlItem8";
        layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem8.Size = new Size(180, 42);
        resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
        layoutControlItem8.TextLocation = Locations.Top;
        layoutControlItem8.TextSize = new Size(73, 13);
        //
        // layoutControlItem4
        //
        layoutControlItem4.Control = ccbStatus;
        layoutControlItem4.Location = new Point(0, 126);
        layoutControlItem4.Name = "layoutControlItem4";
        layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        layoutControlItem4.Size = new Size(180, 42);
        resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
        layoutControlItem4.TextLocation = Locations.Top;
        layoutControlItem4.TextSize = new Size(73, 13);
        //
        // ProjectFilterView
        //
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = "ProjectFilterView";
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)ccbStatus.Properties).EndInit();
        ((ISupportInitialize)ddCustomer.Properties).EndInit();
        ((ISupportInitialize)textName.Properties).EndInit();
        ((ISupportInitialize)ddOfferNumber.Properties).EndInit();
        ((ISupportInitialize)ddNumber.Properties).EndInit();
        ((ISupportInitialize)dateTo.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dateTo.Properties).EndInit();
        ((ISupportInitialize)dateFrom.Properties.CalendarTimeProperties).EndInit();
        ((ISupportInitialize)dateFrom.Properties).EndInit();
        ((ISupportInitialize)ddDateType.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutControlItem1).EndInit();
        ((ISupportInitialize)emptySpaceItem1).EndInit();
        ((ISupportInitialize)layoutControlItem2).EndInit();
        ((ISupportInitialize)layoutControlItem3).EndInit();
        ((ISupportInitialize)layoutControlItem5).EndInit();
        ((ISupportInitialize)layoutControlItem6).EndInit();
        ((ISupportInitialize)layoutControlItem7).EndInit();
        ((ISupportInitialize)layoutControlItem8).EndInit();
        ((ISupportInitialize)layoutControlItem4).EndInit();
        ResumeLayout(false);
    }
}
