namespace Misazo.MeldeVan.Module.Views.Settings.Risk;

partial class RiskView
{
	private System.ComponentModel.IContainer components;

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
		System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(RiskView));
		bindSrcRisk = new System.Windows.Forms.BindingSource(components);
		grdcRisk = new DevExpress.XtraGrid.GridControl();
		grdvRisk = new Misazo.MeldeVan.Controls.GridView();
		colName = new DevExpress.XtraGrid.Columns.GridColumn();
		colUnit = new DevExpress.XtraGrid.Columns.GridColumn();
		repositoryUnitComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
		colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
		groupControl1 = new DevExpress.XtraEditors.GroupControl();
		colIsActive = new DevExpress.XtraGrid.Columns.GridColumn();
		((System.ComponentModel.ISupportInitialize)bindSrcRisk).BeginInit();
		((System.ComponentModel.ISupportInitialize)grdcRisk).BeginInit();
		((System.ComponentModel.ISupportInitialize)grdvRisk).BeginInit();
		((System.ComponentModel.ISupportInitialize)repositoryUnitComboBox).BeginInit();
		((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
		groupControl1.SuspendLayout();
		SuspendLayout();
		// 
		// bindSrcRisk
		// 
		bindSrcRisk.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Risk);
		// 
		// grdcRisk
		// 
		grdcRisk.DataSource = bindSrcRisk;
		resources.ApplyResources(grdcRisk, "grdcRisk");
		grdcRisk.MainView = grdvRisk;
		grdcRisk.Name = "grdcRisk";
		grdcRisk.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryUnitComboBox });
		grdcRisk.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { grdvRisk });
		// 
		// grdvRisk
		// 
		grdvRisk.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colName, colUnit, colPostNr, colIsActive });
		grdvRisk.GridControl = grdcRisk;
		grdvRisk.Name = "grdvRisk";
		grdvRisk.OptionsSelection.MultiSelect = true;
		grdvRisk.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
		grdvRisk.OptionsView.ShowDetailButtons = false;
		grdvRisk.OptionsView.ShowGroupPanel = false;
		grdvRisk.InvalidRowException += grdvRisk_InvalidRowException;
		grdvRisk.ValidateRow += grdvRisk_ValidateRow;
		grdvRisk.ValidatingEditor += grdvRisk_ValidatingEditor;
		// 
		// colName
		// 
		resources.ApplyResources(colName, "colName");
		colName.FieldName = "NativeName";
		colName.Name = "colName";
		// 
		// colUnit
		// 
		resources.ApplyResources(colUnit, "colUnit");
		colUnit.ColumnEdit = repositoryUnitComboBox;
		colUnit.FieldName = "UnitName";
		colUnit.Name = "colUnit";
		// 
		// repositoryUnitComboBox
		// 
		resources.ApplyResources(repositoryUnitComboBox, "repositoryUnitComboBox");
		repositoryUnitComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryUnitComboBox.Buttons")) });
		repositoryUnitComboBox.Name = "repositoryUnitComboBox";
		// 
		// colPostNr
		// 
		resources.ApplyResources(colPostNr, "colPostNr");
		colPostNr.FieldName = "PostNr";
		colPostNr.Name = "colPostNr";
		// 
		// groupControl1
		// 
		groupControl1.Controls.Add(grdcRisk);
		resources.ApplyResources(groupControl1, "groupControl1");
		groupControl1.Name = "groupControl1";
		// 
		// colIsActive
		// 
		resources.ApplyResources(colIsActive, "colIsActive");
		colIsActive.FieldName = "IsActive";
		colIsActive.Name = "colIsActive";
		// 
		// RiskView
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(groupControl1);
		Name = "RiskView";
		((System.ComponentModel.ISupportInitialize)bindSrcRisk).EndInit();
		((System.ComponentModel.ISupportInitialize)grdcRisk).EndInit();
		((System.ComponentModel.ISupportInitialize)grdvRisk).EndInit();
		((System.ComponentModel.ISupportInitialize)repositoryUnitComboBox).EndInit();
		((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
		groupControl1.ResumeLayout(false);
		ResumeLayout(false);
	}

	#endregion

	private System.Windows.Forms.BindingSource bindSrcRisk;
	private DevExpress.XtraGrid.GridControl grdcRisk;
	private DevExpress.XtraGrid.Columns.GridColumn colName;
	private DevExpress.XtraGrid.Columns.GridColumn colUnit;
	private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
	private DevExpress.XtraEditors.GroupControl groupControl1;
	private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryUnitComboBox;
	private Misazo.MeldeVan.Controls.GridView grdvRisk;
	private DevExpress.XtraGrid.Columns.GridColumn colIsActive;
}
