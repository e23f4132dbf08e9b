namespace Misazo.MeldeVan.Module.Views.InternalSettings
{
	using DevExpress.Utils;

	partial class InternalSettingsView
	{

		#region Component Designer generated code (t:1, v:2)

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(InternalSettingsView));
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.bindSrcListItem = new System.Windows.Forms.BindingSource(this.components);
			this.gridView1 = new Misazo.MeldeVan.Controls.GridView();
			this.colText = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colValue = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcListItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl1
			// 
			this.gridControl1.DataSource = this.bindSrcListItem;
			resources.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// bindSrcListItem
			// 
			this.bindSrcListItem.DataSource = typeof(Misazo.MeldeVan.Domain.Custom.ListItem);
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colText,
            this.colValue});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsView.ShowGroupPanel = false;
			// 
			// colText
			// 
			this.colText.AppearanceCell.BackColor = ((System.Drawing.Color)(resources.GetObject("colText.AppearanceCell.BackColor")));
			this.colText.AppearanceCell.Options.UseBackColor = true;
			resources.ApplyResources(this.colText, "colText");
			this.colText.FieldName = "Text";
			this.colText.Name = "colText";
			this.colText.OptionsColumn.AllowEdit = false;
			this.colText.OptionsColumn.ReadOnly = true;
			// 
			// colValue
			// 
			resources.ApplyResources(this.colValue, "colValue");
			this.colValue.FieldName = "Value";
			this.colValue.Name = "colValue";
			this.colValue.OptionsColumn.AllowEdit = false;
			this.colValue.OptionsColumn.ReadOnly = true;
			// 
			// InternalSettingsView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl1);
			this.Name = "InternalSettingsView";
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindSrcListItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion

		#region Private Member Variables (t:4)

		private DevExpress.XtraGrid.GridControl gridControl1;
		private Controls.GridView gridView1;
		private System.Windows.Forms.BindingSource bindSrcListItem;
		private DevExpress.XtraGrid.Columns.GridColumn colText;
		private DevExpress.XtraGrid.Columns.GridColumn colValue;

		#endregion
	}
}
