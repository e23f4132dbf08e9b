namespace Misazo.MeldeVan.Module.Views.ProjectMigration
{
    partial class ProjectMigrationView
    {
        private System.ComponentModel.IContainer? components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(ProjectMigrationView));
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            btnNewServer = new DevExpress.XtraEditors.SimpleButton();
            btnSelectProjects = new DevExpress.XtraEditors.SimpleButton();
            editSourceDb = new DevExpress.XtraEditors.LookUpEdit();
            bindSrcFrom = new System.Windows.Forms.BindingSource(components);
            editTargetDb = new DevExpress.XtraEditors.LookUpEdit();
            bindSrcTo = new System.Windows.Forms.BindingSource(components);
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            grdcProject = new DevExpress.XtraGrid.GridControl();
            bindSrcProject = new System.Windows.Forms.BindingSource(components);
            grdvProject = new Misazo.MeldeVan.Controls.GridView();
            colProjectNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colProjectName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)editSourceDb.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcFrom).BeginInit();
            ((System.ComponentModel.ISupportInitialize)editTargetDb.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcTo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grdcProject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcProject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grdvProject).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(layoutControl1);
            resources.ApplyResources(panelControl1, "panelControl1");
            panelControl1.Name = "panelControl1";
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(btnNewServer);
            layoutControl1.Controls.Add(btnSelectProjects);
            layoutControl1.Controls.Add(editSourceDb);
            layoutControl1.Controls.Add(editTargetDb);
            resources.ApplyResources(layoutControl1, "layoutControl1");
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            // 
            // btnNewServer
            // 
            resources.ApplyResources(btnNewServer, "btnNewServer");
            btnNewServer.Name = "btnNewServer";
            btnNewServer.StyleController = layoutControl1;
            btnNewServer.Click += btnNewServer_Click;
            // 
            // btnSelectProjects
            // 
            resources.ApplyResources(btnSelectProjects, "btnSelectProjects");
            btnSelectProjects.Name = "btnSelectProjects";
            btnSelectProjects.StyleController = layoutControl1;
            btnSelectProjects.Click += btnSelectProjects_Click;
            // 
            // editSourceDb
            // 
            resources.ApplyResources(editSourceDb, "editSourceDb");
            editSourceDb.Name = "editSourceDb";
            editSourceDb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editSourceDb.Properties.Buttons")) });
            editSourceDb.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("editSourceDb.Properties.Columns"), resources.GetString("editSourceDb.Properties.Columns1"), (int)resources.GetObject("editSourceDb.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("editSourceDb.Properties.Columns3"), resources.GetString("editSourceDb.Properties.Columns4"), (bool)resources.GetObject("editSourceDb.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("editSourceDb.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("editSourceDb.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("editSourceDb.Properties.Columns8")) });
            editSourceDb.Properties.DataSource = bindSrcFrom;
            editSourceDb.Properties.DisplayMember = "Name";
            editSourceDb.Properties.ShowFooter = false;
            editSourceDb.Properties.ShowHeader = false;
            editSourceDb.Properties.ShowLines = false;
            editSourceDb.Properties.ValueMember = "Id";
            editSourceDb.StyleController = layoutControl1;
            editSourceDb.EditValueChanged += editSourceDb_EditValueChanged;
            // 
            // bindSrcFrom
            // 
            bindSrcFrom.DataSource = typeof(Database.SqlServerInfo);
            // 
            // editTargetDb
            // 
            resources.ApplyResources(editTargetDb, "editTargetDb");
            editTargetDb.Name = "editTargetDb";
            editTargetDb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("editTargetDb.Properties.Buttons")) });
            editTargetDb.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("editTargetDb.Properties.Columns"), resources.GetString("editTargetDb.Properties.Columns1"), (int)resources.GetObject("editTargetDb.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("editTargetDb.Properties.Columns3"), resources.GetString("editTargetDb.Properties.Columns4"), (bool)resources.GetObject("editTargetDb.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("editTargetDb.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("editTargetDb.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("editTargetDb.Properties.Columns8")) });
            editTargetDb.Properties.DataSource = bindSrcTo;
            editTargetDb.Properties.DisplayMember = "Name";
            editTargetDb.Properties.ShowFooter = false;
            editTargetDb.Properties.ShowHeader = false;
            editTargetDb.Properties.ShowLines = false;
            editTargetDb.Properties.ValueMember = "Id";
            editTargetDb.StyleController = layoutControl1;
            editTargetDb.EditValueChanged += editTargetDb_EditValueChanged;
            // 
            // bindSrcTo
            // 
            bindSrcTo.DataSource = typeof(Database.SqlServerInfo);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem3, layoutControlItem1, layoutControlItem5 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(596, 73);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = editSourceDb;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem2.Size = new System.Drawing.Size(456, 26);
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.TextSize = new System.Drawing.Size(81, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = editTargetDb;
            layoutControlItem3.Location = new System.Drawing.Point(0, 26);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem3.Size = new System.Drawing.Size(456, 27);
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.TextSize = new System.Drawing.Size(81, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = btnSelectProjects;
            layoutControlItem1.Location = new System.Drawing.Point(456, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(120, 26);
            layoutControlItem1.MinSize = new System.Drawing.Size(120, 26);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(120, 26);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = btnNewServer;
            layoutControlItem5.Location = new System.Drawing.Point(456, 26);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(120, 27);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(grdcProject);
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Name = "groupControl1";
            // 
            // grdcProject
            // 
            grdcProject.DataSource = bindSrcProject;
            resources.ApplyResources(grdcProject, "grdcProject");
            grdcProject.MainView = grdvProject;
            grdcProject.Name = "grdcProject";
            grdcProject.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvProject });
            // 
            // bindSrcProject
            // 
            bindSrcProject.DataSource = typeof(Domain.Entities.Project);
            // 
            // grdvProject
            // 
            grdvProject.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            grdvProject.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colProjectNumber, colProjectName });
            grdvProject.GridControl = grdcProject;
            grdvProject.Name = "grdvProject";
            grdvProject.OptionsView.ShowDetailButtons = false;
            grdvProject.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            grdvProject.OptionsView.ShowGroupPanel = false;
            // 
            // colProjectNumber
            // 
            resources.ApplyResources(colProjectNumber, "colProjectNumber");
            colProjectNumber.FieldName = "Number";
            colProjectNumber.Name = "colProjectNumber";
            colProjectNumber.OptionsColumn.AllowEdit = false;
            colProjectNumber.OptionsColumn.ReadOnly = true;
            // 
            // colProjectName
            // 
            resources.ApplyResources(colProjectName, "colProjectName");
            colProjectName.FieldName = "Name";
            colProjectName.Name = "colProjectName";
            colProjectName.OptionsColumn.AllowEdit = false;
            colProjectName.OptionsColumn.ReadOnly = true;
            // 
            // ProjectMigrationView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(groupControl1);
            Controls.Add(panelControl1);
            Name = "ProjectMigrationView";
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)editSourceDb.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcFrom).EndInit();
            ((System.ComponentModel.ISupportInitialize)editTargetDb.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcTo).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grdcProject).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcProject).EndInit();
            ((System.ComponentModel.ISupportInitialize)grdvProject).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.LookUpEdit editSourceDb;
        private DevExpress.XtraEditors.LookUpEdit editTargetDb;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl grdcProject;
        private Controls.GridView grdvProject;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectName;
        private DevExpress.XtraGrid.Columns.GridColumn colProjectNumber;
        private System.Windows.Forms.BindingSource bindSrcProject;
        private System.Windows.Forms.BindingSource bindSrcFrom;
        private System.Windows.Forms.BindingSource bindSrcTo;
        private DevExpress.XtraEditors.SimpleButton btnSelectProjects;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnNewServer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
