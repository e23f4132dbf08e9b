namespace Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;

partial class DatabaseOptimizationView
{
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraEditors.GroupControl groupDatabase;
    private DevExpress.XtraEditors.GroupControl groupFragmentation;
    private DevExpress.XtraEditors.PanelControl panelButtons;
    private DevExpress.XtraEditors.LabelControl lblDatabaseFileSizeCaption;
    private DevExpress.XtraEditors.LabelControl lblDatabaseFileSize;
    private DevExpress.XtraEditors.LabelControl lblDatabaseUsedCaption;
    private DevExpress.XtraEditors.LabelControl lblDatabaseUsed;
    private DevExpress.XtraEditors.LabelControl lblDatabaseFreeCaption;
    private DevExpress.XtraEditors.LabelControl lblDatabaseFree;
    private DevExpress.XtraEditors.LabelControl lblLastDatabaseBackupCaption;
    private DevExpress.XtraEditors.LabelControl lblLastDatabaseBackup;
    private DevExpress.XtraEditors.LabelControl lblRecoveryModelCaption;
    private DevExpress.XtraEditors.LabelControl lblRecoveryModel;
    private DevExpress.XtraEditors.LabelControl lblPowerPlanCaption;
    private DevExpress.XtraEditors.LabelControl lblPowerPlan;
    private DevExpress.XtraEditors.LabelControl lblLogFileSizeCaption;
    private DevExpress.XtraEditors.LabelControl lblLogFileSize;
    private DevExpress.XtraEditors.LabelControl lblLogUsedCaption;
    private DevExpress.XtraEditors.LabelControl lblLogUsed;
    private DevExpress.XtraEditors.LabelControl lblLogFreeCaption;
    private DevExpress.XtraEditors.LabelControl lblLogFree;
    private DevExpress.XtraEditors.LabelControl lblLastLogBackupCaption;
    private DevExpress.XtraEditors.LabelControl lblLastLogBackup;
    private DevExpress.XtraEditors.SimpleButton btnShrinkLogFile;
    private DevExpress.XtraEditors.SimpleButton btnClearSoftDeletedRecords;
    private DevExpress.XtraEditors.SimpleButton btnIndexOptimize;
    private System.Windows.Forms.ProgressBar progressBar;
    private DevExpress.XtraGrid.GridControl gridFragmentation;
    private Misazo.MeldeVan.Controls.GridView gridViewFragmentation;
    private DevExpress.XtraGrid.Columns.GridColumn colTableName;
    private DevExpress.XtraGrid.Columns.GridColumn colIndexName;
    private DevExpress.XtraGrid.Columns.GridColumn colFragPercent;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        groupDatabase = new DevExpress.XtraEditors.GroupControl();
        groupFragmentation = new DevExpress.XtraEditors.GroupControl();
        panelButtons = new DevExpress.XtraEditors.PanelControl();
        lblDatabaseFileSizeCaption = new DevExpress.XtraEditors.LabelControl();
        lblDatabaseFileSize = new DevExpress.XtraEditors.LabelControl();
        lblDatabaseUsedCaption = new DevExpress.XtraEditors.LabelControl();
        lblDatabaseUsed = new DevExpress.XtraEditors.LabelControl();
        lblDatabaseFreeCaption = new DevExpress.XtraEditors.LabelControl();
        lblDatabaseFree = new DevExpress.XtraEditors.LabelControl();
        lblLastDatabaseBackupCaption = new DevExpress.XtraEditors.LabelControl();
        lblLastDatabaseBackup = new DevExpress.XtraEditors.LabelControl();
        lblRecoveryModelCaption = new DevExpress.XtraEditors.LabelControl();
        lblRecoveryModel = new DevExpress.XtraEditors.LabelControl();
        lblPowerPlanCaption = new DevExpress.XtraEditors.LabelControl();
        lblPowerPlan = new DevExpress.XtraEditors.LabelControl();
        lblLogFileSizeCaption = new DevExpress.XtraEditors.LabelControl();
        lblLogFileSize = new DevExpress.XtraEditors.LabelControl();
        lblLogUsedCaption = new DevExpress.XtraEditors.LabelControl();
        lblLogUsed = new DevExpress.XtraEditors.LabelControl();
        lblLogFreeCaption = new DevExpress.XtraEditors.LabelControl();
        lblLogFree = new DevExpress.XtraEditors.LabelControl();
        lblLastLogBackupCaption = new DevExpress.XtraEditors.LabelControl();
        lblLastLogBackup = new DevExpress.XtraEditors.LabelControl();
        btnShrinkLogFile = new DevExpress.XtraEditors.SimpleButton();
        btnClearSoftDeletedRecords = new DevExpress.XtraEditors.SimpleButton();
        btnIndexOptimize = new DevExpress.XtraEditors.SimpleButton();
        progressBar = new System.Windows.Forms.ProgressBar();
        gridFragmentation = new DevExpress.XtraGrid.GridControl();
        gridViewFragmentation = new Misazo.MeldeVan.Controls.GridView();
        colTableName = new DevExpress.XtraGrid.Columns.GridColumn();
        colIndexName = new DevExpress.XtraGrid.Columns.GridColumn();
        colFragPercent = new DevExpress.XtraGrid.Columns.GridColumn();
        ((System.ComponentModel.ISupportInitialize)groupDatabase).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupFragmentation).BeginInit();
        ((System.ComponentModel.ISupportInitialize)panelButtons).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridFragmentation).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridViewFragmentation).BeginInit();
        groupDatabase.SuspendLayout();
        groupFragmentation.SuspendLayout();
        panelButtons.SuspendLayout();
        SuspendLayout();
        // 
        // groupDatabase
        // 
        groupDatabase.Controls.Add(lblDatabaseFileSizeCaption);
        groupDatabase.Controls.Add(lblDatabaseFileSize);
        groupDatabase.Controls.Add(lblDatabaseUsedCaption);
        groupDatabase.Controls.Add(lblDatabaseUsed);
        groupDatabase.Controls.Add(lblDatabaseFreeCaption);
        groupDatabase.Controls.Add(lblDatabaseFree);
        groupDatabase.Controls.Add(lblLastDatabaseBackupCaption);
        groupDatabase.Controls.Add(lblLastDatabaseBackup);
        groupDatabase.Controls.Add(lblRecoveryModelCaption);
        groupDatabase.Controls.Add(lblRecoveryModel);
        groupDatabase.Controls.Add(lblPowerPlanCaption);
        groupDatabase.Controls.Add(lblPowerPlan);
        groupDatabase.Controls.Add(lblLogFileSizeCaption);
        groupDatabase.Controls.Add(lblLogFileSize);
        groupDatabase.Controls.Add(lblLogUsedCaption);
        groupDatabase.Controls.Add(lblLogUsed);
        groupDatabase.Controls.Add(lblLogFreeCaption);
        groupDatabase.Controls.Add(lblLogFree);
        groupDatabase.Controls.Add(lblLastLogBackupCaption);
        groupDatabase.Controls.Add(lblLastLogBackup);
        groupDatabase.Dock = System.Windows.Forms.DockStyle.Top;
        groupDatabase.Location = new System.Drawing.Point(0, 0);
        groupDatabase.Name = "groupDatabase";
        groupDatabase.Size = new System.Drawing.Size(520, 140);
        groupDatabase.TabIndex = 0;
        groupDatabase.Text = Properties.Resources.Database;
        // 
        // lblDatabaseFileSizeCaption
        // 
        lblDatabaseFileSizeCaption.Location = new System.Drawing.Point(8, 28);
        lblDatabaseFileSizeCaption.Name = "lblDatabaseFileSizeCaption";
        lblDatabaseFileSizeCaption.Size = new System.Drawing.Size(136, 13);
        lblDatabaseFileSizeCaption.Text = Properties.Resources.DatabaseFileMb;
        // 
        // lblDatabaseFileSize
        // 
        lblDatabaseFileSize.Location = new System.Drawing.Point(150, 28);
        lblDatabaseFileSize.Name = "lblDatabaseFileSize";
        lblDatabaseFileSize.Size = new System.Drawing.Size(100, 13);
        // 
        // lblDatabaseUsedCaption
        // 
        lblDatabaseUsedCaption.Location = new System.Drawing.Point(8, 46);
        lblDatabaseUsedCaption.Name = "lblDatabaseUsedCaption";
        lblDatabaseUsedCaption.Size = new System.Drawing.Size(136, 13);
        lblDatabaseUsedCaption.Text = Properties.Resources.DatabaseUsedMb;
        // 
        // lblDatabaseUsed
        // 
        lblDatabaseUsed.Location = new System.Drawing.Point(150, 46);
        lblDatabaseUsed.Name = "lblDatabaseUsed";
        lblDatabaseUsed.Size = new System.Drawing.Size(100, 13);
        // 
        // lblDatabaseFreeCaption
        // 
        lblDatabaseFreeCaption.Location = new System.Drawing.Point(8, 64);
        lblDatabaseFreeCaption.Name = "lblDatabaseFreeCaption";
        lblDatabaseFreeCaption.Size = new System.Drawing.Size(136, 13);
        lblDatabaseFreeCaption.Text = Properties.Resources.DatabaseFreeMb;
        // 
        // lblDatabaseFree
        // 
        lblDatabaseFree.Location = new System.Drawing.Point(150, 64);
        lblDatabaseFree.Name = "lblDatabaseFree";
        lblDatabaseFree.Size = new System.Drawing.Size(100, 13);
        // 
        // lblLastDatabaseBackupCaption
        // 
        lblLastDatabaseBackupCaption.Location = new System.Drawing.Point(8, 82);
        lblLastDatabaseBackupCaption.Name = "lblLastDatabaseBackupCaption";
        lblLastDatabaseBackupCaption.Size = new System.Drawing.Size(136, 13);
        lblLastDatabaseBackupCaption.Text = Properties.Resources.LastDatabaseBackup;
        // 
        // lblLastDatabaseBackup
        // 
        lblLastDatabaseBackup.Location = new System.Drawing.Point(150, 82);
        lblLastDatabaseBackup.Name = "lblLastDatabaseBackup";
        lblLastDatabaseBackup.Size = new System.Drawing.Size(100, 13);
        // 
        // lblRecoveryModelCaption
        // 
        lblRecoveryModelCaption.Location = new System.Drawing.Point(8, 100);
        lblRecoveryModelCaption.Name = "lblRecoveryModelCaption";
        lblRecoveryModelCaption.Size = new System.Drawing.Size(136, 13);
        lblRecoveryModelCaption.Text = Properties.Resources.RecoveryModel;
        // 
        // lblRecoveryModel
        // 
        lblRecoveryModel.Location = new System.Drawing.Point(150, 100);
        lblRecoveryModel.Name = "lblRecoveryModel";
        lblRecoveryModel.Size = new System.Drawing.Size(100, 13);
        // 
        // lblPowerPlanCaption
        // 
        lblPowerPlanCaption.Location = new System.Drawing.Point(8, 118);
        lblPowerPlanCaption.Name = "lblPowerPlanCaption";
        lblPowerPlanCaption.Size = new System.Drawing.Size(136, 13);
        lblPowerPlanCaption.Text = Properties.Resources.PowerPlan;
        // 
        // lblPowerPlan
        // 
        lblPowerPlan.Location = new System.Drawing.Point(150, 118);
        lblPowerPlan.Name = "lblPowerPlan";
        lblPowerPlan.Size = new System.Drawing.Size(100, 13);
        // 
        // lblLogFileSizeCaption
        // 
        lblLogFileSizeCaption.Location = new System.Drawing.Point(262, 28);
        lblLogFileSizeCaption.Name = "lblLogFileSizeCaption";
        lblLogFileSizeCaption.Size = new System.Drawing.Size(120, 13);
        lblLogFileSizeCaption.Text = Properties.Resources.LogFileMb;
        // 
        // lblLogFileSize
        // 
        lblLogFileSize.Location = new System.Drawing.Point(388, 28);
        lblLogFileSize.Name = "lblLogFileSize";
        lblLogFileSize.Size = new System.Drawing.Size(120, 13);
        // 
        // lblLogUsedCaption
        // 
        lblLogUsedCaption.Location = new System.Drawing.Point(262, 46);
        lblLogUsedCaption.Name = "lblLogUsedCaption";
        lblLogUsedCaption.Size = new System.Drawing.Size(120, 13);
        lblLogUsedCaption.Text = Properties.Resources.LogUsedMb;
        // 
        // lblLogUsed
        // 
        lblLogUsed.Location = new System.Drawing.Point(388, 46);
        lblLogUsed.Name = "lblLogUsed";
        lblLogUsed.Size = new System.Drawing.Size(120, 13);
        // 
        // lblLogFreeCaption
        // 
        lblLogFreeCaption.Location = new System.Drawing.Point(262, 64);
        lblLogFreeCaption.Name = "lblLogFreeCaption";
        lblLogFreeCaption.Size = new System.Drawing.Size(120, 13);
        lblLogFreeCaption.Text = Properties.Resources.LogFreeMb;
        // 
        // lblLogFree
        // 
        lblLogFree.Location = new System.Drawing.Point(388, 64);
        lblLogFree.Name = "lblLogFree";
        lblLogFree.Size = new System.Drawing.Size(120, 13);
        // 
        // lblLastLogBackupCaption
        // 
        lblLastLogBackupCaption.Location = new System.Drawing.Point(262, 82);
        lblLastLogBackupCaption.Name = "lblLastLogBackupCaption";
        lblLastLogBackupCaption.Size = new System.Drawing.Size(120, 13);
        lblLastLogBackupCaption.Text = Properties.Resources.LastLogBackup;
        // 
        // lblLastLogBackup
        // 
        lblLastLogBackup.Location = new System.Drawing.Point(388, 82);
        lblLastLogBackup.Name = "lblLastLogBackup";
        lblLastLogBackup.Size = new System.Drawing.Size(120, 13);
        // 
        // panelButtons
        // 
        panelButtons.Controls.Add(btnShrinkLogFile);
        panelButtons.Controls.Add(btnClearSoftDeletedRecords);
        panelButtons.Controls.Add(btnIndexOptimize);
        panelButtons.Controls.Add(progressBar);
        panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
        panelButtons.Location = new System.Drawing.Point(0, 140);
        panelButtons.Name = "panelButtons";
        panelButtons.Size = new System.Drawing.Size(520, 36);
        panelButtons.TabIndex = 1;
        // 
        // btnShrinkLogFile
        // 
        btnShrinkLogFile.Location = new System.Drawing.Point(8, 7);
        btnShrinkLogFile.Name = "btnShrinkLogFile";
        btnShrinkLogFile.Size = new System.Drawing.Size(120, 22);
        btnShrinkLogFile.TabIndex = 0;
        btnShrinkLogFile.Text = Properties.Resources.ShrinkLogFile;
        // 
        // btnClearSoftDeletedRecords
        // 
        btnClearSoftDeletedRecords.Location = new System.Drawing.Point(134, 7);
        btnClearSoftDeletedRecords.Name = "btnClearSoftDeletedRecords";
        btnClearSoftDeletedRecords.Size = new System.Drawing.Size(120, 22);
        btnClearSoftDeletedRecords.TabIndex = 1;
        btnClearSoftDeletedRecords.Text = Properties.Resources.ClearDeletedRecords;
        // 
        // btnIndexOptimize
        // 
        btnIndexOptimize.Location = new System.Drawing.Point(260, 7);
        btnIndexOptimize.Name = "btnIndexOptimize";
        btnIndexOptimize.Size = new System.Drawing.Size(120, 22);
        btnIndexOptimize.TabIndex = 2;
        btnIndexOptimize.Text = Properties.Resources.IndexOptimize;
        // 
        // progressBar
        // 
        progressBar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        progressBar.Location = new System.Drawing.Point(386, 9);
        progressBar.Name = "progressBar";
        progressBar.Size = new System.Drawing.Size(126, 18);
        progressBar.TabIndex = 3;
        progressBar.Visible = false;
        // 
        // groupFragmentation
        // 
        groupFragmentation.Controls.Add(gridFragmentation);
        groupFragmentation.Dock = System.Windows.Forms.DockStyle.Fill;
        groupFragmentation.Location = new System.Drawing.Point(0, 176);
        groupFragmentation.Name = "groupFragmentation";
        groupFragmentation.Size = new System.Drawing.Size(520, 264);
        groupFragmentation.TabIndex = 2;
        groupFragmentation.Text = Properties.Resources.IndexesFragmentationOk;
        // 
        // gridFragmentation
        // 
        gridFragmentation.Dock = System.Windows.Forms.DockStyle.Fill;
        gridFragmentation.Location = new System.Drawing.Point(2, 21);
        gridFragmentation.MainView = gridViewFragmentation;
        gridFragmentation.Name = "gridFragmentation";
        gridFragmentation.Size = new System.Drawing.Size(516, 241);
        gridFragmentation.TabIndex = 0;
        gridFragmentation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridViewFragmentation});
        // 
        // gridViewFragmentation
        // 
        gridViewFragmentation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colTableName,
            colIndexName,
            colFragPercent});
        gridViewFragmentation.GridControl = gridFragmentation;
        gridViewFragmentation.Name = "gridViewFragmentation";
        gridViewFragmentation.OptionsBehavior.Editable = false;
        gridViewFragmentation.OptionsView.ShowGroupPanel = false;
        // 
        // colTableName
        // 
        colTableName.Caption = Properties.Resources.Table;
        colTableName.FieldName = "TableName";
        colTableName.Name = "colTableName";
        colTableName.Visible = true;
        colTableName.VisibleIndex = 0;
        // 
        // colIndexName
        // 
        colIndexName.Caption = Properties.Resources.Index;
        colIndexName.FieldName = "IndexName";
        colIndexName.Name = "colIndexName";
        colIndexName.Visible = true;
        colIndexName.VisibleIndex = 1;
        // 
        // colFragPercent
        // 
        colFragPercent.Caption = Properties.Resources.FragmentationPercent;
        colFragPercent.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        colFragPercent.DisplayFormat.FormatString = "n2";
        colFragPercent.FieldName = "FragPercent";
        colFragPercent.Name = "colFragPercent";
        colFragPercent.Visible = true;
        colFragPercent.VisibleIndex = 2;
        // 
        // DatabaseOptimizationView
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(groupFragmentation);
        Controls.Add(panelButtons);
        Controls.Add(groupDatabase);
        Name = "DatabaseOptimizationView";
        Size = new System.Drawing.Size(520, 440);
        ((System.ComponentModel.ISupportInitialize)groupDatabase).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupFragmentation).EndInit();
        ((System.ComponentModel.ISupportInitialize)panelButtons).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridFragmentation).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridViewFragmentation).EndInit();
        groupDatabase.ResumeLayout(false);
        groupFragmentation.ResumeLayout(false);
        panelButtons.ResumeLayout(false);
        ResumeLayout(false);
    }
}
