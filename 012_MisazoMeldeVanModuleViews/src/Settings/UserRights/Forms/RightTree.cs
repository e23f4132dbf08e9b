/*
 * Shows every permission as a check-box tree with read and write columns, and edits the bit masks
 * of the assigned Role. A fixed list of named masks is built once, and each row's parent is
 * derived from which other masks contain its bits. The TreeList then nests the rows by those keys.
 * Setting CurrentRole or ticking a box changes the role's ReadRight or WriteRight flags. After
 * that, every row's check state is recomputed from the masks, so groups and their members stay in
 * step. The handlers keep write inside read: granting write adds the read bits, and revoking read
 * removes the write bits.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using EnumsNET;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.Forms;

[Localization("8e62ab40-e1b6-43cf-8b2c-9e4008dfd732")]
public class RightTree : UserControlEx
{
    /// <summary>
    /// The role being edited; the check-box handlers change its ReadRight and WriteRight in place.
    /// </summary>
    private Role _currentRole;
    private bool _readOnly;
    private TreeList treeRights;
    private TreeListColumn colSelectedRead;
    private RepositoryItemCheckEdit repositorySelected;
    private TreeListColumn colName;
    private TreeListColumn colSelectedWrite;
    private RepositoryItemCheckEdit repositorySelectedWrite;
    /// <summary>
    /// Holds the flat list of rows; both the tree and CurrentRight read from it.
    /// </summary>
    private System.Windows.Forms.BindingSource bindSrcUserRight;
    private System.ComponentModel.IContainer components;

    public RightTree()
    {
        InitializeComponent();
        // Must come after InitializeComponent, which creates the binding source this list is
        // assigned to; expanding afterwards opens every group because the nodes exist by then.
        Rights = GetAllRights();
        treeRights.ExpandAll();
    }

    public Role CurrentRole
    {
        get => _currentRole;
        // Assigning a role recomputes all check boxes at once; assigning null clears every box.
        set
        {
            _currentRole = value;
            SelectRights(_currentRole);
        }
    }

    public bool ReadOnly
    {
        // Write-only; besides turning off editing, it makes the cell-drawing handler paint cells
        // in the system control colour.
        set
        {
            _readOnly = value;
            treeRights.OptionsBehavior.Editable = !_readOnly;
        }
    }

    /// <summary>
    /// The binding source's current item; the handlers treat it as the row whose box was just
    /// clicked.
    /// </summary>
    private UserRight CurrentRight => (UserRight)bindSrcUserRight.Current;

    private List<UserRight> Rights
    {
        // Yields null if the data source is anything other than a List of UserRight, such as the
        // type set in the designer.
        get => bindSrcUserRight.DataSource as List<UserRight>;
        init => bindSrcUserRight.DataSource = value;
    }

    private void treeRights_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
    {
        if (_readOnly)
        {
            e.Appearance.BackColor = System.Drawing.SystemColors.Control;
        }
    }

    private void repositorySelected_CheckedChanged(object sender, System.EventArgs e)
    {
        // Does nothing until both a role and a current row exist, so clicks made with no role
        // assigned change nothing.
        if (CurrentRight is not null && CurrentRole is not null)
        {
            if (((CheckEdit)sender).Checked)
            {
                // Adds every bit of the row's mask, so ticking a group row grants all of its
                // members at once.
                CurrentRole.ReadRight = CurrentRole.ReadRight.AddFlag(CurrentRight.Right);
            }
            else
            {
                // Clearing read also clears the same bits from write, so the role does not keep
                // write without read for them.
                CurrentRole.ReadRight = CurrentRole.ReadRight.RemoveFlag(CurrentRight.Right);
                CurrentRole.WriteRight = CurrentRole.WriteRight.RemoveFlag(CurrentRight.Right);
            }
            // Recomputes every row, not just this one, because one mask change can flip parents
            // and children. For example, clearing one member's bit unchecks each group that
            // contains it, while its siblings stay checked.
            SelectRights(CurrentRole);
        }
    }

    private void repositorySelectedWrite_CheckedChanged(object sender, System.EventArgs e)
    {
        if (CurrentRight is not null && CurrentRole is not null)
        {
            if (((CheckEdit)sender).Checked)
            {
                // Granting write grants read for the same bits too.
                CurrentRole.WriteRight = CurrentRole.WriteRight.AddFlag(CurrentRight.Right);
                CurrentRole.ReadRight = CurrentRole.ReadRight.AddFlag(CurrentRight.Right);
            }
            else
            {
                // Revoking write leaves read untouched.
                CurrentRole.WriteRight = CurrentRole.WriteRight.RemoveFlag(CurrentRight.Right);
            }
            SelectRights(CurrentRole);
        }
    }

    private void SelectRights(Role role)
    {
        Rights.ForEach(p =>
        {
            // A row is ticked only when the role holds every bit of its mask. For the
            // long.MaxValue row, ReadRight must be at least long.MaxValue and contain all of its
            // bits, so only a role with all 63 low bits set shows that row checked.
            p.Selected = role != null && role.ReadRight >= p.Right && role.ReadRight.HasAllFlags(p.Right);
            p.SelectedWrite = role != null && role.WriteRight >= p.Right && role.WriteRight.HasAllFlags(p.Right);
        });
        // The flags were set on the list items directly, so the tree is told to re-read them.
        treeRights.RefreshDataSource();
    }

    /// <summary>
    /// Builds the fixed catalogue of rows. A group row carries the union of its members' bits, and
    /// nesting comes only from those bit sets, not from the order of the Add calls.
    /// </summary>
    private static List<UserRight> GetAllRights()
    {
        var res = new List<UserRight>();
        // Takes ProjectUsers and ResourcesProject out of the project group's mask, so neither
        // nests under it. ResourcesProject ends up under the resources group, and ProjectUsers
        // under the narrowest other mask that holds its bit.
        var projectRight = (Role.ProjectRight.RemoveFlags(Domain.Enums.Right.ProjectUsers | Domain.Enums.Right.ResourcesProject));
        var costsRight = Role.BudgetRight;
        var statsRight = Role.StatisticsRight;
        // long.MaxValue has every bit except the sign bit, so it contains every other mask here
        // and becomes the ancestor of the whole tree; ticking it grants all those bits.
        res.Add(new UserRight { Right = long.MaxValue, Name = Infrastructure.Properties.Resources.AllRights });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectCreateProjects, Name = Infrastructure.Properties.Resources.CreateProjects });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ViewAllProjects, Name = Resources.RoleViewAllProjects });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectUsers, Name = Module.Properties.Resources.ProjectUsers });
        res.Add(new UserRight { Right = (long)projectRight, Name = Infrastructure.Properties.Resources.RGProject });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.EconomicsProjectList, Name = Infrastructure.Properties.Resources.ProjectList });
        res.Add(new UserRight { Right = (long)costsRight, Name = Infrastructure.Properties.Resources.RGBudget });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectBudgetDescription, Name = Infrastructure.Properties.Resources.BudgetDescription });
        res.Add(new UserRight { Right = 16384L,
            Name = Infrastructure.Properties.Resources.BudgetPrices });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectBudgetCalculations, Name = Infrastructure.Properties.Resources.BudgetCalculations });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectExport, Name = Infrastructure.Properties.Resources.BudgetExport });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectAccompanyLetters, Name = Infrastructure.Properties.Resources.AccompanyLetters });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectMetadata, Name = Infrastructure.Properties.Resources.Metadata });
        // response is different but the resource is the same, that might be weird, but it is what we did for rights
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectSubcontracting, Name = Infrastructure.Properties.Resources.Subcontracting });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectMeasurements, Name = Infrastructure.Properties.Resources.Corrections });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectAdditions, Name = Infrastructure.Properties.Resources.Additions });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectInvoices, Name = Infrastructure.Properties.Resources.Invoices });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectLogBook, Name = Infrastructure.Properties.Resources.LogBook });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectProductionPlan, Name = Infrastructure.Properties.Resources.ProductionPlan });
        res.Add(new UserRight { Right = (long)statsRight, Name = Infrastructure.Properties.Resources.RGStatistics });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectStatisticsHoursStatistics, Name = Infrastructure.Properties.Resources.HoursStatistics });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectStatisticsResourceStatistics, Name = Infrastructure.Properties.Resources.ResourceStatistics });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectStatisticsCostGroupStatistics, Name = Infrastructure.Properties.Resources.CostgroupStatistics });
        // The resources group is the union of its three members, which makes each of them its
        // child.
        res.Add(new UserRight { Right = (long)(Domain.Enums.Right.ResourcesImport | Domain.Enums.Right.ResourcesProject | Domain.Enums.Right.ResourcesGlobal), Name = Infrastructure.Properties.Resources.RGResources });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ResourcesGlobal, Name = Infrastructure.Properties.Resources.ResourcesGlobal });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ResourcesProject, Name = Infrastructure.Properties.Resources.ResourcesProject });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ResourcesImport, Name = Infrastructure.Properties.Resources.SettingsResourcesImport });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ContactsContacts, Name = Infrastructure.Properties.Resources.Contacts });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.WorkersWorkers, Name = Infrastructure.Properties.Resources.Workers });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.MachinesMachines, Name = Infrastructure.Properties.Resources.Machines });
        // Built the same way as the resources group, so the three time-registration rows nest
        // under it.
        res.Add(new UserRight { Right = (long)(Domain.Enums.Right.TimeRegGlobal | Domain.Enums.Right.TimeRegOwnProjects | Domain.Enums.Right.TimeRegReview), Name = Infrastructure.Properties.Resources.RGTimeReg });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.TimeRegGlobal, Name = Infrastructure.Properties.Resources.TimeRegistrationGlobal });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.TimeRegOwnProjects, Name = Infrastructure.Properties.Resources.SyncronizationOwnProjects });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.TimeRegReview, Name = Infrastructure.Properties.Resources.TimeRegistrationReview });
        res.Add(new UserRight { Right = (long)(Domain.Enums.Right.IncInvoicesIncInvoicesImport | Domain.Enums.Right.IncInvoicesIncInvoices), Name = Infrastructure.Properties.Resources.IncomingInvoices });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.IncInvoicesIncInvoices, Name = Infrastructure.Properties.Resources.IncomingInvoices });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.IncInvoicesIncInvoicesImport, Name = Infrastructure.Properties.Resources.IncomingInvoicesImport });

        res.Add(new UserRight { Right = (long)Domain.Enums.Right.AdminUserRights, Name = Infrastructure.Properties.Resources.UserRights });
        // The settings group spans its ten named flags plus the two literal masks, so the rows for
        // 512L and 2048L also nest within it.
        res.Add(new UserRight { Right = (long)(Domain.Enums.Right.SettingsUserDefinedFields | Domain.Enums.Right.ProjectDefaultProjectSettings | Domain.Enums.Right.SettingsWorkCode | Domain.Enums.Right.SettingsDatabaseManagement |
                                               Domain.Enums.Right.SettingsCompany | Domain.Enums.Right.SettingsCostGroups | Domain.Enums.Right.SettingsFeeCodes | Domain.Enums.Right.SettingsTimeReg |
                                               Domain.Enums.Right.SettingsSmallProject | Domain.Enums.Right.SettingsRisks) | 512L | 2048L, Name = Infrastructure.Properties.Resources.RGSettings });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.SettingsDatabaseManagement, Name = Infrastructure.Properties.Resources.SettingsDatabaseManagement });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.SettingsWorkCode, Name = Infrastructure.Properties.Resources.WorkCode });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.SettingsUserDefinedFields, Name = Module.Properties.Resources.UserDefinedFields });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.SettingsCompany, Name = Infrastructure.Properties.Resources.Company });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.SettingsCostGroups, Name = Infrastructure.Properties.Resources.CostGroups });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.SettingsFeeCodes, Name = Infrastructure.Properties.Resources.Feecodes });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.SettingsTimeReg, Name = Infrastructure.Properties.Resources.TimeRegistrationSettings });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.ProjectDefaultProjectSettings, Name = Infrastructure.Properties.Resources.DefaultProjectSettings });
        res.Add(new UserRight { Right = 512L, Name = Infrastructure.Properties.Resources.AccompanyLetters });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.SettingsSmallProject, Name = Infrastructure.Properties.Resources.SmallProject });
        res.Add(new UserRight { Right = 2048L, Name = Infrastructure.Properties.Resources.PriceRequest });
        res.Add(new UserRight { Right = (long)Domain.Enums.Right.SettingsRisks, Name = Infrastructure.Properties.Resources.Risks });

        // Runs only after every row has been added, because a parent must be found in the complete
        // list; each lookup scans the whole list.
        res.ForEach(p =>
        {
            if (p.ParentRight == 0)
            {
                // Each entry's parent is the smallest other mask that contains all of its bits, so
                // a single flag nests under the narrowest group holding it. For example,
                // Domain.Enums.Right.EconomicsProjectList sits under the project group, which sits under long.MaxValue. A
                // mask that no other entry contains gets 0 and becomes a root.
                p.ParentRight = res.Where(q => q.Right != p.Right && q.Right.HasAllFlags(p.Right)).Min(q => (long?)q.Right).GetValueOrDefault();
            }
        });

        return res;
    }

    /// <summary>
    /// The tree binds to the binding source and uses Right as each node's key and ParentRight as
    /// its parent link. It shows the name read-only and lets only the two check columns be edited,
    /// each wired to its CheckedChanged handler.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(RightTree));
        treeRights = new TreeList();
        colName = new TreeListColumn();
        colSelectedWrite = new TreeListColumn();
        repositorySelectedWrite = new RepositoryItemCheckEdit();
        colSelectedRead = new TreeListColumn();
        repositorySelected = new RepositoryItemCheckEdit();
        bindSrcUserRight = new System.Windows.Forms.BindingSource(components);
        ((System.ComponentModel.ISupportInitialize)treeRights).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositorySelectedWrite).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositorySelected).BeginInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcUserRight).BeginInit();
        SuspendLayout();
        // 
        // treeRights
        // 
        treeRights.Columns.AddRange(new TreeListColumn[] { colName, colSelectedWrite, colSelectedRead });
        treeRights.DataSource = bindSrcUserRight;
        resources.ApplyResources(treeRights, "treeRights");
        treeRights.KeyFieldName = "Right";
        treeRights.Name = "treeRights";
        treeRights.OptionsBehavior.PopulateServiceColumns = true;
        treeRights.OptionsCustomization.AllowFilter = false;
        treeRights.OptionsCustomization.AllowQuickHideColumns = false;
        treeRights.OptionsCustomization.AllowSort = false;
        treeRights.OptionsMenu.EnableColumnMenu = false;
        treeRights.ParentFieldName = "ParentRight";
        treeRights.RepositoryItems.AddRange(new RepositoryItem[] { repositorySelected, repositorySelectedWrite });
        treeRights.TreeLevelWidth = 20;
        treeRights.CustomDrawNodeCell += treeRights_CustomDrawNodeCell;
        // 
        // colName
        // 
        colName.AppearanceCell.BackColor = (System.Drawing.Color)resources.GetObject("colName.AppearanceCell.BackColor");
        colName.AppearanceCell.Options.UseBackColor = true;
        resources.ApplyResources(colName, "colName");
        colName.FieldName = "Name";
        colName.Name = "colName";
        colName.OptionsColumn.AllowEdit = false;
        // 
        // colSelectedWrite
        // 
        resources.ApplyResources(colSelectedWrite, "colSelectedWrite");
        colSelectedWrite.ColumnEdit = repositorySelectedWrite;
        colSelectedWrite.FieldName = "SelectedWrite";
        colSelectedWrite.Name = "colSelectedWrite";
        colSelectedWrite.OptionsColumn.FixedWidth = true;
        // 
        // repositorySelectedWrite
        // 
        resources.ApplyResources(repositorySelectedWrite, "repositorySelectedWrite");
        repositorySelectedWrite.Name = "repositorySelectedWrite";
        repositorySelectedWrite.CheckedChanged += repositorySelectedWrite_CheckedChanged;
        // 
        // colSelectedRead
        // 
        resources.ApplyResources(colSelectedRead, "colSelectedRead");
        colSelectedRead.ColumnEdit = repositorySelected;
        colSelectedRead.FieldName = "Selected";
        colSelectedRead.Name = "colSelectedRead";
        colSelectedRead.OptionsColumn.FixedWidth = true;
        // 
        // repositorySelected
        // 
        resources.ApplyResources(repositorySelected, "repositorySelected");
        repositorySelected.Name = "repositorySelected";
        repositorySelected.CheckedChanged += repositorySelected_CheckedChanged;
        // 
        // bindSrcUserRight
        // 
        bindSrcUserRight.DataSource = typeof(UserRight);
        // 
        // RightTree
        // 
        Controls.Add(treeRights);
        Name = "RightTree";
        resources.ApplyResources(this, "$this");
        ((System.ComponentModel.ISupportInitialize)treeRights).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositorySelectedWrite).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositorySelected).EndInit();
        ((System.ComponentModel.ISupportInitialize)bindSrcUserRight).EndInit();
        ResumeLayout(false);
    }
}
