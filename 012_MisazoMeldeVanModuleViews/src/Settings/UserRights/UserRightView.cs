/*
 * Edits users, their global roles and their per-project role assignments in a DevExpress WinForms
 * control. Role, user and project data come in through the public Roles, Users and Projects
 * properties. Every save, delete and sync goes to IUserRightViewCommand, and the view then rebinds
 * its grids. Focusing a user binds the user-project grid to that user's UserProject collection and
 * shows the combined rights in userRightTree. Focusing a user-project row does the same for
 * userProjectRightTree. In both grids, role choices pass through unbound string columns that hold
 * Guids joined by the editor's separator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.AzureAd;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectManager;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.Forms;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights {
    [Localization("bc465d5f-2f45-44c1-9be6-16fb3c13b15a")]
    public class UserRightView : UserControlWithProgressBar, IUserRightView {
        readonly ILayoutManager _layoutManager;
        /// <summary>
        /// Set by the constructor or replaced through WithCommand; every handler reads it when it
        /// runs, not when it was wired.
        /// </summary>
        IUserRightViewCommand _command;

        public void WithCommand(IUserRightViewCommand command) {
            _command = command;
        }

        #region View properties
        /// <summary>
        /// Until a list is assigned, bindSrcRole holds typeof(Role) from InitializeComponent, so
        /// this cast fails; FillRights and both GetItemEnabled handlers need it assigned first.
        /// </summary>
        public List<Role> Roles {
            get => (List<Role>) bindSrcRole.DataSource;
            set => bindSrcRole.DataSource = value;
        }

        public List<User> Users {
            get => (List<User>) bindSrcUser.DataSource;
            set => bindSrcUser.DataSource = value;
        }

        /// <summary>
        /// Maps project id to display text; repositoryProjects uses Key as value and Value as
        /// display, and only gvUserProject_ShownEditor reads it back.
        /// </summary>
        public Dictionary<Guid, string> Projects {
            private get => (Dictionary<Guid, string>) bindSrcProject.DataSource;
            set => bindSrcProject.DataSource = value;
        }

        /// <summary>
        /// Null when gvUsers has no focused row, which most handlers check before acting.
        /// </summary>
        User CurrentUser => (User) bindSrcUser.Current;
        #endregion

        #region Constructor and loading
        public UserRightView(ILayoutManager layoutManager, IUserRightViewCommand command) {
            _layoutManager = layoutManager;
            _command = command;

            InitializeComponent();
            
            // The async delete menu item is enabled only while a user is focused.
            gvUserProject.AddAsyncDeleteMenuItem(() => CurrentUser != null, TryDeleteFocusedUserProjectAsync);

            // Both trees only display rights computed by FillRights, so they cannot be edited.
            userProjectRightTree.ReadOnly = true;
            userRightTree.ReadOnly = true;

            // Matches the "ACTIVE" tag of barFilterActive, so only active users show until another
            // filter is picked.
            gvUsers.ActiveFilterString = "[IsActive] = true";

            barAzureAd.OnAsyncItemClick(barAzureAd_ItemClickAsync);

            gvUsers.OnAsyncValidateRow(gvUsers_ValidateRowAsync);
            gvUserProject.OnAsyncKeyDown(gvUserProject_KeyDownAsync);
            barManageProjects.OnAsyncItemClick(barManageProjects_ItemClickAsync);
            barManageRoles.OnAsyncItemClick(barManageRoles_ItemClickAsync, true);
            gvUserProject.OnAsyncValidateRow(gvUserProject_ValidateRowAsync);
            barManageProjects2.OnAsyncItemClick(barManageProjects2_ItemClickAsync, autoEnable: true);
        }

        /// <summary>
        /// Data is loaded through the command under the progress bar before saved grid layouts are
        /// applied.
        /// </summary>
        protected override async Task ViewReadyAsync() {
            await WithProgressBarAsync(_command.ViewReadyAsync);

            _layoutManager.ApplyLayout(gvUsers);
            _layoutManager.ApplyLayout(gvUserProject);

            userRightTree.PerformLayout();
        }
        #endregion

        #region UI events (async):
        /// <summary>
        /// RolesChanged is read right after Show returns. When it is set, roles are resynced and
        /// gvUsers refreshed so colUserRole re-reads RoleIds. The focus handler is then called by
        /// hand so the user-project binding and userRightTree pick up the new role definitions.
        /// </summary>
        async Task barManageRoles_ItemClickAsync(object sender, ItemClickEventArgs e) {
            using IRoleManagerView dlg = _command.GetRoleManagerView();
            dlg.Show();

            if (dlg.RolesChanged) {
                await _command.SyncRolesAsync();
                
                gvUsers.RefreshData();
                gvUsers_FocusedRowObjectChanged(gvUsers, new FocusedRowObjectChangedEventArgs(gvUsers.FocusedRowHandle, CurrentUser));
            }
        }

        /// <summary>
        /// Shared by the three filter items: Tag "ACTIVE" or "INACTIVE" sets a filter, and any
        /// other tag, such as "ALL", clears it.
        /// </summary>
        void barFIlterUsers_ItemClick(object sender, ItemClickEventArgs e) {
            barFilterUsers.Caption = e.Item.Caption;
            gvUsers.ActiveFilterString = ((string) e.Item.Tag).ToString() switch {
                "ACTIVE"   => "[IsActive] = true",
                "INACTIVE" => "[IsActive] = false",
                _          => string.Empty
            };
        }

        /// <summary>
        /// Applies a diff between the user's assignments and the dialog's choice. Example: a user
        /// assigned to A and B who ends with B and C checked loses A, gains C with null roles, and
        /// keeps B untouched.
        /// </summary>
        async Task barManageProjects_ItemClickAsync(object sender, ItemClickEventArgs e) {
            if (CurrentUser != null) {         
                HashSet<Guid> projects = CurrentUser.UserProject.Select(c => c.ProjectId).ToHashSet();
                
                using IProjectsSelectorView dlg = _command.GetProjectsSelectorView();
                // Projects the user is already assigned to start checked in the dialog.
                dlg.SelectProject = (project) => projects.Contains(project.Id);

                if (dlg.Show() == DialogResult.OK) {
                    List<Guid> pIds = dlg.GetUnselectedProjects().Select(p => p.Id).ToList();
                    
                    var removeProj = CurrentUser.UserProject.Where(p => pIds.Contains(p.ProjectId)).ToList();
                    foreach (var p in removeProj) {
                        await _command.DeleteUserProjectAsync(p);
                    }
                    
                    // Only projects without an existing assignment are saved, so role sets on kept
                    // assignments are not overwritten.
                    var addProj = dlg.GetSelectedProjects().Where(p => CurrentUser.UserProject.All(q => q.ProjectId != p.Id)).ToList();
                    foreach (var p in addProj) {
                        await _command.SaveUserProjectAsync(p.Id, null, CurrentUser);
                    }
                   
                    await ReloadUserProjectsAsync(CurrentUser);
                }
            }
        }
        
        /// <summary>
        /// After the project manager returns, all loaded users' assignments are resynced. The grid
        /// is then rebound to the focused user's collection, or to null when no user is focused.
        /// </summary>
        async Task barManageProjects2_ItemClickAsync(object sender, ItemClickEventArgs e) {
            
            using IProjectManagerView view = _command.GetProjectManagerView();
            view.Show();
            
            await _command.SyncAllUserProjectsAsync(Users);
            
            bindSrcUserProject.DataSource = CurrentUser?.UserProject;
        }
        
        async Task barAzureAd_ItemClickAsync(object s, ItemClickEventArgs e) {
            using IAzureAdView dlg = _command.GetAzureAdView();
            // Users are reloaded only when the dialog ends with OK.
            if (dlg.Show() == DialogResult.OK) {
                await _command.LoadUsersAsync();
            }
        }

        /// <summary>
        /// If the sender is not a HyperlinkLabelControl, link is null and only "mailto:" is passed
        /// on.
        /// </summary>
        void hyperlinkLabelControl1_Click(object sender, EventArgs e) {
            var link = sender as HyperlinkLabelControl;
            OpenLink("mailto:" + link?.Text);
        }
        #endregion

        #region GridView Users events:
        /// <summary>
        /// A null row clears the user-project grid, gives FillRights null so the tree shows no
        /// rights, and disables barManageProjects.
        /// </summary>
        void gvUsers_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e) {
            var current = (User) e.Row;
            bindSrcUserProject.DataSource = current?.UserProject;

            FillRights(current?.RoleIds);
            barManageProjects.Enabled = current != null;
        }

        /// <summary>
        /// The user row is saved first, then the focused user's project assignments are resynced
        /// and rebound.
        /// </summary>
        async Task gvUsers_ValidateRowAsync(object sender, ValidateRowEventArgs e) {
            if (e.Row != null) {
                await _command.SaveUserAsync((User)e.Row);
                await ReloadUserProjectsAsync(CurrentUser);
            }
        }

        /// <summary>
        /// Turns RoleIds into one string for the checked combo and back. Get joins the ids with
        /// SeparatorChar. Set splits the string and parses each part as a Guid, an empty string
        /// giving null, then refreshes userRightTree at once.
        /// </summary>
        void gvUsers_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
            if (e.Row != null && e.Column == colUserRole) {
                var user = ((User)e.Row);
                
                if (e.IsGetData) {
                    if (user.RoleIds != null) {
                        e.Value = string.Join(repositoryCheckedRoles.SeparatorChar, user.RoleIds);
                    }
                }

                if (e.IsSetData) {
                    string value = (string) e.Value;
                    
                    user.RoleIds = string.IsNullOrEmpty(value) ? null : value.Split(repositoryCheckedRoles.SeparatorChar).Select(Guid.Parse).ToArray();
                    FillRights(user.RoleIds);
                }
            }
        }

        /// <summary>
        /// Roles with ApplyToAllUsers are never toggleable. The admin role is toggleable when the
        /// user lacks it. If the user holds it, it is toggleable only when that user is not logged
        /// in and more than one admin assignment exists across Users; &amp;&amp; binds tighter than
        /// ||. Example: two admins, and editing one who is logged out, enables the item; with a
        /// single admin it is disabled.
        /// </summary>
        void repositoryCheckedRoles_GetItemEnabled(object sender, GetCheckedComboBoxItemEnabledEventArgs e) {
            if (e.ListSourceRowIndex >= 0 && CurrentUser != null) {
                // ListSourceRowIndex indexes Roles, the same list bindSrcRole feeds to the editor.
                var role = Roles[e.ListSourceRowIndex];
                e.Enabled = !role.ApplyToAllUsers &&
                            (role.Id != Role.AdminRoleId ||
                             CurrentUser.RoleIds == null || !CurrentUser.RoleIds.Contains(Role.AdminRoleId) ||
                             !_command.IsUserLoggedIn(CurrentUser.Id) &&
                             Users.Where(p => p.RoleIds != null).SelectMany(p => p.RoleIds).Count(p => p == Role.AdminRoleId) > 1);
            }
        }
        #endregion

        #region GridView UserProject events:
        void bindSrcUserProject_AddingNew(object sender, AddingNewEventArgs e) {
            // The new row starts with the same RoleIds array instance as the focused user's global
            // roles.
            e.NewObject = new UserProject { RoleIds = CurrentUser?.RoleIds };
        }

        /// <summary>
        /// Rows are saved only once a project is chosen; otherwise the row is marked invalid and
        /// stays open for editing.
        /// </summary>
        Task gvUserProject_ValidateRowAsync(object sender, ValidateRowEventArgs e) {
            if (e.Row != null && CurrentUser != null) {
                var up = (UserProject) e.Row;
                if (up.ProjectId != Guid.Empty) {
                    return _command.SaveUserProjectAsync(up.ProjectId, up.RoleIds, CurrentUser);
                }

                e.Valid = false;
            }

            return Task.CompletedTask;
        }

        Task gvUserProject_KeyDownAsync(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete && CurrentUser != null) {
                return TryDeleteFocusedUserProjectAsync();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Handles are non-negative for existing rows, so the project can be picked only on the
        /// new-item row; a saved assignment's project cannot change.
        /// </summary>
        void gvUserProject_ShowingEditor(object sender, CancelEventArgs e) {
            e.Cancel = gvUserProject.FocusedColumn == colProjectId && gvUserProject.FocusedRowHandle >= 0;
        }

        /// <summary>
        /// The lookup lists only projects the user is not yet assigned to, so one project cannot be
        /// added twice.
        /// </summary>
        void gvUserProject_ShownEditor(object sender, EventArgs e) {
            if (gvUserProject.FocusedColumn == colProjectId && CurrentUser != null) {
                ((LookUpEdit)gvUserProject.ActiveEditor).Properties.DataSource = Projects.Where(p => CurrentUser.UserProject.All(q => q.ProjectId != p.Key)).ToList();
            }
        }

        void gvUserProject_FocusedRowObjectChanged(object sender, FocusedRowObjectChangedEventArgs e) {
            FillRights(((UserProject) e.Row)?.RoleIds, true);
        }

        /// <summary>
        /// Same string round-trip as gvUsers_CustomUnboundColumnData, but for a project
        /// assignment's RoleIds, refreshing userProjectRightTree.
        /// </summary>
        void gvUserProject_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
            if (e.Row != null && e.Column == colProjectRole) {
                var userProject = ((UserProject) e.Row);
                
                if (e.IsGetData) {
                    if (userProject.RoleIds != null) {
                        e.Value = string.Join(repositoryProjectRoles.SeparatorChar, userProject.RoleIds.ToArray());
                    }
                }
                
                if (e.IsSetData) {
                    string value = (string) e.Value;
                    
                    userProject.RoleIds = string.IsNullOrEmpty(value) ? null : value.Split(repositoryProjectRoles.SeparatorChar).Select(Guid.Parse).ToArray();
                    FillRights(userProject.RoleIds, true);
                }
            }
        }

        /// <summary>
        /// Offers only project roles that the user does not already hold globally.
        /// </summary>
        void repositoryProjectRoles_GetItemEnabled(object sender, GetCheckedComboBoxItemEnabledEventArgs e) {
            if (e.ListSourceRowIndex >= 0 && CurrentUser != null) {
                var role = Roles[e.ListSourceRowIndex];
                e.Enabled = role.IsProjectRole && (CurrentUser.RoleIds == null || !CurrentUser.RoleIds.Contains(role.Id));
            }
        }
        #endregion

        #region Utility methods:
        /// <summary>
        /// Rows with an empty Id were never saved, so they are only removed from the binding; saved
        /// rows are deleted through the command first.
        /// </summary>
        async Task TryDeleteFocusedUserProjectAsync() {
            var userProject = (UserProject)gvUserProject.GetRow(gvUserProject.FocusedRowHandle);
            if (userProject != null) {
                if (userProject.Id != Guid.Empty) {
                    await _command.DeleteUserProjectAsync(userProject);
                }
                bindSrcUserProject.Remove(userProject);
            }
        }

        /// <summary>
        /// Rebinds after syncing so the grid shows the user's current UserProject collection.
        /// </summary>
        async Task ReloadUserProjectsAsync(User user) {
            await _command.SyncUserProjectsAsync(user);
            bindSrcUserProject.DataSource = user.UserProject;
        }

        /// <summary>
        /// Builds a throwaway Role whose ReadRight and WriteRight are the flag union of every
        /// listed role. Ids missing from Roles are skipped, and null roleIds gives a role with no
        /// flags. userProject picks which tree shows the result.
        /// </summary>
        void FillRights(Guid[] roleIds, bool userProject = false) {
            var r = new Role();
            foreach (var role in Roles.Where(p => roleIds != null && roleIds.Contains(p.Id))) {
                r.ReadRight = r.ReadRight.AddFlag(role.ReadRight);
                r.WriteRight = r.WriteRight.AddFlag(role.WriteRight);
            }

            if (userProject) {
                userProjectRightTree.CurrentRole = r;
            } else {
                userRightTree.CurrentRole = r;
            }
        }
        #endregion

        #region Component designer
        IContainer components;
        BarManager barManager1;
        BarDockControl barDockControlTop;
        BarDockControl barDockControlBottom;
        BarDockControl barDockControlLeft;
        BarDockControl barDockControlRight;
        Bar bar1;
        BarSubItem barFilterUsers;
        BarButtonItem barFilterActive;
        BarButtonItem barFilterInactive;
        BarButtonItem barFilterAll;
        BarButtonItem barManageRoles;
        BarButtonItem barManageProjects;
        BarButtonItem barManageProjects2;
        BarButtonItem barAzureAd;
        SplitContainerControl splitContainerControl5;
        SplitContainerControl splitContainerControl1;
        SplitContainerControl splitContainerControl2;
        GridControl gcUsers;
        GridControl gcUserProject;
        Misazo.MeldeVan.Controls.GridView gvUsers;
        Misazo.MeldeVan.Controls.GridView gvUserProject;
        BindingSource bindSrcUser;
        BindingSource bindSrcUserProject;
        BindingSource bindSrcProject;
        BindingSource bindSrcRole;
        GridColumn colUsername;
        GridColumn colFullName;
        GridColumn colUserRole;
        GridColumn colIsActive;
        GridColumn colContactInfo;
        GridColumn colProjectId;
        GridColumn colProjectRole;
        RepositoryItemLookUpEdit repositoryProjects;
        RepositoryItemCheckedComboBoxEdit repositoryCheckedRoles;
        RepositoryItemCheckedComboBoxEdit repositoryProjectRoles;
        RightTree userRightTree;
        RightTree userProjectRightTree;
        LabelControl labelControl1;
        HyperlinkLabelControl hyperlinkLabelControl1;

        /// <summary>
        /// Builds the layout, with users plus userRightTree above and assignments plus
        /// userProjectRightTree below. Binding sources start typed, filter items get their tags,
        /// and the synchronous handlers are wired here; the async ones are wired in the
        /// constructor.
        /// </summary>
        void InitializeComponent() {
            components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(UserRightView));
            splitContainerControl5 = new SplitContainerControl();
            gcUsers = new GridControl();
            bindSrcUser = new BindingSource(components);
            gvUsers = new Misazo.MeldeVan.Controls.GridView();
            colUsername = new GridColumn();
            colFullName = new GridColumn();
            colUserRole = new GridColumn();
            repositoryCheckedRoles = new RepositoryItemCheckedComboBoxEdit();
            bindSrcRole = new BindingSource(components);
            colIsActive = new GridColumn();
            colContactInfo = new GridColumn();
            userRightTree = new RightTree();
            gcUserProject = new GridControl();
            bindSrcUserProject = new BindingSource(components);
            gvUserProject = new Misazo.MeldeVan.Controls.GridView();
            colProjectId = new GridColumn();
            repositoryProjects = new RepositoryItemLookUpEdit();
            bindSrcProject = new BindingSource(components);
            colProjectRole = new GridColumn();
            repositoryProjectRoles = new RepositoryItemCheckedComboBoxEdit();
            userProjectRightTree = new RightTree();
            barManager1 = new BarManager(components);
            bar1 = new Bar();
            barFilterUsers = new BarSubItem();
            barFilterActive = new BarButtonItem();
            barFilterInactive = new BarButtonItem();
            barFilterAll = new BarButtonItem();
            barManageRoles = new BarButtonItem();
            barManageProjects = new BarButtonItem();
            barManageProjects2 = new BarButtonItem();
            barAzureAd = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            labelControl1 = new LabelControl();
            hyperlinkLabelControl1 = new HyperlinkLabelControl();
            splitContainerControl1 = new SplitContainerControl();
            splitContainerControl2 = new SplitContainerControl();
            ((ISupportInitialize)splitContainerControl5).BeginInit();
            ((ISupportInitialize)splitContainerControl5.Panel1).BeginInit();
            splitContainerControl5.Panel1.SuspendLayout();
            ((ISupportInitialize)splitContainerControl5.Panel2).BeginInit();
            splitContainerControl5.Panel2.SuspendLayout();
            splitContainerControl5.SuspendLayout();
            ((ISupportInitialize)gcUsers).BeginInit();
            ((ISupportInitialize)bindSrcUser).BeginInit();
            ((ISupportInitialize)gvUsers).BeginInit();
            ((ISupportInitialize)repositoryCheckedRoles).BeginInit();
            ((ISupportInitialize)bindSrcRole).BeginInit();
            ((ISupportInitialize)gcUserProject).BeginInit();
            ((ISupportInitialize)bindSrcUserProject).BeginInit();
            ((ISupportInitialize)gvUserProject).BeginInit();
            ((ISupportInitialize)repositoryProjects).BeginInit();
            ((ISupportInitialize)bindSrcProject).BeginInit();
            ((ISupportInitialize)repositoryProjectRoles).BeginInit();
            ((ISupportInitialize)barManager1).BeginInit();
            ((ISupportInitialize)splitContainerControl1).BeginInit();
            ((ISupportInitialize)splitContainerControl1.Panel1).BeginInit();
            splitContainerControl1.Panel1.SuspendLayout();
            ((ISupportInitialize)splitContainerControl1.Panel2).BeginInit();
            splitContainerControl1.Panel2.SuspendLayout();
            splitContainerControl1.SuspendLayout();
            ((ISupportInitialize)splitContainerControl2).BeginInit();
            ((ISupportInitialize)splitContainerControl2.Panel1).BeginInit();
            splitContainerControl2.Panel1.SuspendLayout();
            ((ISupportInitialize)splitContainerControl2.Panel2).BeginInit();
            splitContainerControl2.Panel2.SuspendLayout();
            splitContainerControl2.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainerControl5
            // 
            resources.ApplyResources(splitContainerControl5, "splitContainerControl5");
            splitContainerControl5.Horizontal = false;
            splitContainerControl5.Name = "splitContainerControl5";
            splitContainerControl5.Panel1.Controls.Add(splitContainerControl2);
            resources.ApplyResources(splitContainerControl5.Panel1, "splitContainerControl5.Panel1");
            splitContainerControl5.Panel2.Controls.Add(splitContainerControl1);
            resources.ApplyResources(splitContainerControl5.Panel2, "splitContainerControl5.Panel2");
            splitContainerControl5.SplitterPosition = 244;
            // 
            // gcUsers
            // 
            gcUsers.DataSource = bindSrcUser;
            resources.ApplyResources(gcUsers, "gcUsers");
            gcUsers.EmbeddedNavigator.Margin = (Padding)resources.GetObject("gcUsers.EmbeddedNavigator.Margin");
            gcUsers.MainView = gvUsers;
            gcUsers.Name = "gcUsers";
            gcUsers.RepositoryItems.AddRange(new RepositoryItem[] { repositoryCheckedRoles });
            gcUsers.ViewCollection.AddRange(new BaseView[] { gvUsers });
            // 
            // bindSrcUser
            // 
            bindSrcUser.DataSource = typeof(User);
            // 
            // gvUsers
            // 
            gvUsers.Columns.AddRange(new GridColumn[] { colUsername, colFullName, colUserRole, colIsActive, colContactInfo });
            gvUsers.GridControl = gcUsers;
            gvUsers.Name = "gvUsers";
            gvUsers.OptionsDetail.EnableMasterViewMode = false;
            gvUsers.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gvUsers.OptionsView.ShowGroupPanel = false;
            gvUsers.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colUsername, ColumnSortOrder.Ascending) });
            gvUsers.FocusedRowObjectChanged += gvUsers_FocusedRowObjectChanged;
            gvUsers.CustomUnboundColumnData += gvUsers_CustomUnboundColumnData;
            // 
            // colUsername
            // 
            colUsername.AppearanceCell.BackColor = (Color)resources.GetObject("colUsername.AppearanceCell.BackColor");
            colUsername.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colUsername, "colUsername");
            colUsername.FieldName = "Username";
            colUsername.Name = "colUsername";
            colUsername.OptionsColumn.AllowEdit = false;
            // 
            // colFullName
            // 
            colFullName.AppearanceCell.BackColor = (Color)resources.GetObject("colFullName.AppearanceCell.BackColor");
            colFullName.AppearanceCell.Options.UseBackColor = true;
            resources.ApplyResources(colFullName, "colFullName");
            colFullName.FieldName = "FullName";
            colFullName.Name = "colFullName";
            colFullName.OptionsColumn.AllowEdit = false;
            // 
            // colUserRole
            // 
            resources.ApplyResources(colUserRole, "colUserRole");
            colUserRole.ColumnEdit = repositoryCheckedRoles;
            colUserRole.FieldName = "colUserRole";
            colUserRole.Name = "colUserRole";
            colUserRole.UnboundType = UnboundColumnType.String;
            // 
            // repositoryCheckedRoles
            // 
            resources.ApplyResources(repositoryCheckedRoles, "repositoryCheckedRoles");
            repositoryCheckedRoles.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("repositoryCheckedRoles.Buttons")) });
            repositoryCheckedRoles.DataSource = bindSrcRole;
            repositoryCheckedRoles.DisplayMember = "NativeName";
            repositoryCheckedRoles.Name = "repositoryCheckedRoles";
            repositoryCheckedRoles.SelectAllItemVisible = false;
            repositoryCheckedRoles.ShowButtons = false;
            repositoryCheckedRoles.ShowPopupCloseButton = false;
            repositoryCheckedRoles.ValueMember = "Id";
            repositoryCheckedRoles.GetItemEnabled += repositoryCheckedRoles_GetItemEnabled;
            // 
            // bindSrcRole
            // 
            bindSrcRole.DataSource = typeof(Role);
            // 
            // colIsActive
            // 
            resources.ApplyResources(colIsActive, "colIsActive");
            colIsActive.FieldName = "IsActive";
            colIsActive.Name = "colIsActive";
            // 
            // colContactInfo
            // 
            resources.ApplyResources(colContactInfo, "colContactInfo");
            colContactInfo.FieldName = "ContactInfo";
            colContactInfo.Name = "colContactInfo";
            // 
            // userRightTree
            // 
            userRightTree.CurrentRole = null;
            resources.ApplyResources(userRightTree, "userRightTree");
            userRightTree.Name = "userRightTree";
            // 
            // gcUserProject
            // 
            gcUserProject.DataSource = bindSrcUserProject;
            resources.ApplyResources(gcUserProject, "gcUserProject");
            gcUserProject.EmbeddedNavigator.Margin = (Padding)resources.GetObject("gcUserProject.EmbeddedNavigator.Margin");
            gcUserProject.MainView = gvUserProject;
            gcUserProject.Name = "gcUserProject";
            gcUserProject.RepositoryItems.AddRange(new RepositoryItem[] { repositoryProjects, repositoryProjectRoles });
            gcUserProject.ViewCollection.AddRange(new BaseView[] { gvUserProject });
            // 
            // bindSrcUserProject
            // 
            bindSrcUserProject.DataSource = typeof(UserProject);
            bindSrcUserProject.AddingNew += bindSrcUserProject_AddingNew;
            // 
            // gvUserProject
            // 
            gvUserProject.Columns.AddRange(new GridColumn[] { colProjectId, colProjectRole });
            gvUserProject.GridControl = gcUserProject;
            gvUserProject.Name = "gvUserProject";
            gvUserProject.OptionsDetail.EnableMasterViewMode = false;
            gvUserProject.OptionsView.NewItemRowPosition = NewItemRowPosition.Bottom;
            gvUserProject.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gvUserProject.OptionsView.ShowGroupPanel = false;
            gvUserProject.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colProjectId, ColumnSortOrder.Ascending) });
            gvUserProject.ShowingEditor += gvUserProject_ShowingEditor;
            gvUserProject.ShownEditor += gvUserProject_ShownEditor;
            gvUserProject.FocusedRowObjectChanged += gvUserProject_FocusedRowObjectChanged;
            gvUserProject.CustomUnboundColumnData += gvUserProject_CustomUnboundColumnData;
            // 
            // colProjectId
            // 
            resources.ApplyResources(colProjectId, "colProjectId");
            colProjectId.ColumnEdit = repositoryProjects;
            colProjectId.FieldName = "ProjectId";
            colProjectId.Name = "colProjectId";
            colProjectId.SortMode = ColumnSortMode.DisplayText;
            // 
            // repositoryProjects
            // 
            resources.ApplyResources(repositoryProjects, "repositoryProjects");
            repositoryProjects.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("repositoryProjects.Buttons")) });
            repositoryProjects.Columns.AddRange(new LookUpColumnInfo[] {
                new LookUpColumnInfo(
                    resources.GetString("repositoryProjects.Columns"),
                    resources.GetString("repositoryProjects.Columns1"),
                    (int)resources.GetObject("repositoryProjects.Columns2"),
                    (FormatType)resources.GetObject("repositoryProjects.Columns3"),
                    resources.GetString("repositoryProjects.Columns4"),
                    (bool)resources.GetObject("repositoryProjects.Columns5"),
                    (HorzAlignment)resources.GetObject("repositoryProjects.Columns6"),
                    (ColumnSortOrder)resources.GetObject("repositoryProjects.Columns7"),
                    (DefaultBoolean)resources.GetObject("repositoryProjects.Columns8"))
            });
            repositoryProjects.DataSource = bindSrcProject;
            repositoryProjects.DisplayMember = "Value";
            repositoryProjects.Name = "repositoryProjects";
            repositoryProjects.ShowFooter = false;
            repositoryProjects.ShowHeader = false;
            repositoryProjects.ValueMember = "Key";
            // 
            // bindSrcProject
            // 
            bindSrcProject.DataSource = typeof(KeyValuePair<Guid, string>);
            // 
            // colProjectRole
            // 
            resources.ApplyResources(colProjectRole, "colProjectRole");
            colProjectRole.ColumnEdit = repositoryProjectRoles;
            colProjectRole.FieldName = "colProjectRole";
            colProjectRole.Name = "colProjectRole";
            colProjectRole.SortMode = ColumnSortMode.DisplayText;
            colProjectRole.UnboundType = UnboundColumnType.String;
            // 
            // repositoryProjectRoles
            // 
            resources.ApplyResources(repositoryProjectRoles, "repositoryProjectRoles");
            repositoryProjectRoles.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("repositoryProjectRoles.Buttons")) });
            repositoryProjectRoles.DataSource = bindSrcRole;
            repositoryProjectRoles.DisplayMember = "NativeName";
            repositoryProjectRoles.Name = "repositoryProjectRoles";
            repositoryProjectRoles.SelectAllItemVisible = false;
            repositoryProjectRoles.ShowButtons = false;
            repositoryProjectRoles.ShowPopupCloseButton = false;
            repositoryProjectRoles.ValueMember = "Id";
            repositoryProjectRoles.GetItemEnabled += repositoryProjectRoles_GetItemEnabled;
            // 
            // userProjectRightTree
            // 
            userProjectRightTree.CurrentRole = null;
            resources.ApplyResources(userProjectRightTree, "userProjectRightTree");
            userProjectRightTree.Name = "userProjectRightTree";
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new Bar[] { bar1 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new BarItem[] { barFilterUsers, barFilterActive, barFilterInactive, barFilterAll, barManageRoles, barManageProjects, barAzureAd, barManageProjects2 });
            barManager1.MaxItemId = 11;
            // 
            // bar1
            // 
            bar1.BarItemHorzIndent = 10;
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = BarDockStyle.Top;
            bar1.FloatLocation = new Point(48, 163);
            bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(barFilterUsers),
                new LinkPersistInfo(barManageRoles),
                new LinkPersistInfo(barManageProjects),
                new LinkPersistInfo(barManageProjects2),
                new LinkPersistInfo(barAzureAd)
            });
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DisableClose = true;
            bar1.OptionsBar.DisableCustomization = true;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.RotateWhenVertical = false;
            bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(bar1, "bar1");
            // 
            // barFilterUsers
            // 
            resources.ApplyResources(barFilterUsers, "barFilterUsers");
            barFilterUsers.Id = 2;
            barFilterUsers.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(barFilterActive),
                new LinkPersistInfo(barFilterInactive),
                new LinkPersistInfo(barFilterAll)
            });
            barFilterUsers.Name = "barFilterUsers";
            // 
            // barFilterActive
            // 
            resources.ApplyResources(barFilterActive, "barFilterActive");
            barFilterActive.Id = 3;
            barFilterActive.Name = "barFilterActive";
            barFilterActive.Tag = "ACTIVE";
            barFilterActive.ItemClick += barFIlterUsers_ItemClick;
            // 
            // barFilterInactive
            // 
            resources.ApplyResources(barFilterInactive, "barFilterInactive");
            barFilterInactive.Id = 4;
            barFilterInactive.Name = "barFilterInactive";
            barFilterInactive.Tag = "INACTIVE";
            barFilterInactive.ItemClick += barFIlterUsers_ItemClick;
            // 
            // barFilterAll
            // 
            resources.ApplyResources(barFilterAll, "barFilterAll");
            barFilterAll.Id = 5;
            barFilterAll.Name = "barFilterAll";
            barFilterAll.Tag = "ALL";
            barFilterAll.ItemClick += barFIlterUsers_ItemClick;
            // 
            // barManageRoles
            // 
            resources.ApplyResources(barManageRoles, "barManageRoles");
            barManageRoles.Id = 6;
            barManageRoles.Name = "barManageRoles";
            // 
            // barManageProjects
            // 
            resources.ApplyResources(barManageProjects, "barManageProjects");
            barManageProjects.Id = 7;
            barManageProjects.Name = "barManageProjects";
            // 
            // barManageProjects2
            // 
            resources.ApplyResources(barManageProjects2, "barManageProjects2");
            barManageProjects2.Id = 10;
            barManageProjects2.Name = "barManageProjects2";
            // 
            // barAzureAd
            // 
            resources.ApplyResources(barAzureAd, "barAzureAd");
            barAzureAd.Id = 8;
            barAzureAd.Name = "barAzureAd";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            barDockControlTop.Manager = barManager1;
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            barDockControlBottom.Manager = barManager1;
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            barDockControlLeft.Manager = barManager1;
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            barDockControlRight.Manager = barManager1;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // hyperlinkLabelControl1
            // 
            hyperlinkLabelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(hyperlinkLabelControl1, "hyperlinkLabelControl1");
            hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            hyperlinkLabelControl1.Click += hyperlinkLabelControl1_Click;
            // 
            // splitContainerControl1
            // 
            resources.ApplyResources(splitContainerControl1, "splitContainerControl1");
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(gcUserProject);
            resources.ApplyResources(splitContainerControl1.Panel1, "splitContainerControl1.Panel1");
            splitContainerControl1.Panel2.Controls.Add(userProjectRightTree);
            resources.ApplyResources(splitContainerControl1.Panel2, "splitContainerControl1.Panel2");
            splitContainerControl1.SplitterPosition = 750;
            // 
            // splitContainerControl2
            // 
            resources.ApplyResources(splitContainerControl2, "splitContainerControl2");
            splitContainerControl2.Name = "splitContainerControl2";
            splitContainerControl2.Panel1.Controls.Add(gcUsers);
            resources.ApplyResources(splitContainerControl2.Panel1, "splitContainerControl2.Panel1");
            splitContainerControl2.Panel2.Controls.Add(userRightTree);
            resources.ApplyResources(splitContainerControl2.Panel2, "splitContainerControl2.Panel2");
            splitContainerControl2.SplitterPosition = 750;
            // 
            // UserRightView
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(hyperlinkLabelControl1);
            Controls.Add(labelControl1);
            Controls.Add(splitContainerControl5);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "UserRightView";
            ((ISupportInitialize)splitContainerControl5.Panel1).EndInit();
            splitContainerControl5.Panel1.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl5.Panel2).EndInit();
            splitContainerControl5.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl5).EndInit();
            splitContainerControl5.ResumeLayout(false);
            ((ISupportInitialize)gcUsers).EndInit();
            ((ISupportInitialize)bindSrcUser).EndInit();
            ((ISupportInitialize)gvUsers).EndInit();
            ((ISupportInitialize)repositoryCheckedRoles).EndInit();
            ((ISupportInitialize)bindSrcRole).EndInit();
            ((ISupportInitialize)gcUserProject).EndInit();
            ((ISupportInitialize)bindSrcUserProject).EndInit();
            ((ISupportInitialize)gvUserProject).EndInit();
            ((ISupportInitialize)repositoryProjects).EndInit();
            ((ISupportInitialize)bindSrcProject).EndInit();
            ((ISupportInitialize)repositoryProjectRoles).EndInit();
            ((ISupportInitialize)barManager1).EndInit();
            ((ISupportInitialize)splitContainerControl1.Panel1).EndInit();
            splitContainerControl1.Panel1.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl1.Panel2).EndInit();
            splitContainerControl1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl2.Panel1).EndInit();
            splitContainerControl2.Panel1.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl2.Panel2).EndInit();
            splitContainerControl2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainerControl2).EndInit();
            splitContainerControl2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
