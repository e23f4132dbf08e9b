using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Revision
{
	public partial class RevisionView : UserControlWithProgressBar, IRevisionView
	{
		#region Designer components
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.BindingSource bindingSource_Revision;
		private BarManager barManager1;
		private Bar bar1;
		private BarSubItem barSubItem1;
		private BarCheckItem barCheckItem1;
		private BarCheckItem barCheckItem2;
		private BarCheckItem barCheckItem4;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private GridControl gridControl1;
		private BarButtonItem cancelRevB;
		private GridColumn colXMLProjectName;
		private GridColumn colRevisionNr;
		private GridColumn colRevisionDateTime;
		private GridColumn colTotalPosts;
		private GridColumn colRepeatedPosts;
		private GridColumn colExpiredPosts;
		private GridColumn colNewPosts;
		private GridColumn colChangedPosts;
		private GridColumn colXMLProjectID;
		private GridColumn colSequenceNr;
		private BarButtonItem btnPrint;
		private Misazo.MeldeVan.Controls.GridView gridView1;
		private GridColumn colXmlProgramName;
		private GridColumn colXmlProgramVersion;
		private GridColumn colXmlStandardVersion;
		private GridColumn colSenderName;
		private GridColumn colCompanyName;
		private BarButtonItem btnOpenXml;
		private BarButtonItem btnEliminateRevisions;
		private BarSubItem barSubItem2;
		private BarCheckItem barCheckItem3;
		private GridColumn colInfo;
		private RepositoryItemButtonEdit repositoryWarning;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(RevisionView));
			DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
			this.bindingSource_Revision = new System.Windows.Forms.BindingSource(this.components);
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.bar1 = new DevExpress.XtraBars.Bar();
			this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
			this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem4 = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
			this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
			this.cancelRevB = new DevExpress.XtraBars.BarButtonItem();
			this.btnEliminateRevisions = new DevExpress.XtraBars.BarButtonItem();
			this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
			this.btnOpenXml = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new Misazo.MeldeVan.Controls.GridView();
			this.colXMLProjectName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRevisionNr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRevisionDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTotalPosts = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colRepeatedPosts = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colExpiredPosts = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNewPosts = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colChangedPosts = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colXMLProjectID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSequenceNr = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colXmlProgramName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colXmlProgramVersion = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colXmlStandardVersion = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSenderName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCompanyName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colInfo = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryWarning = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Revision)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryWarning)).BeginInit();
			this.SuspendLayout();
			// 
			// bindingSource_Revision
			// 
			this.bindingSource_Revision.DataSource = typeof(Misazo.MeldeVan.Domain.Entities.Revision);
			// 
			// barManager1
			// 
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItem1,
            this.barCheckItem4,
            this.barCheckItem1,
            this.barCheckItem2,
            this.cancelRevB,
            this.btnPrint,
            this.btnOpenXml,
            this.btnEliminateRevisions,
            this.barSubItem2,
            this.barCheckItem3});
			this.barManager1.MaxItemId = 14;
			// 
			// bar1
			// 
			this.bar1.BarName = "Tools";
			this.bar1.DockCol = 0;
			this.bar1.DockRow = 0;
			this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenXml)});
			this.bar1.OptionsBar.AllowQuickCustomization = false;
			this.bar1.OptionsBar.DisableCustomization = true;
			this.bar1.OptionsBar.DrawDragBorder = false;
			this.bar1.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.bar1, "bar1");
			// 
			// barSubItem1
			// 
			resources.ApplyResources(this.barSubItem1, "barSubItem1");
			this.barSubItem1.Id = 4;
			this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem4),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem3)});
			this.barSubItem1.Name = "barSubItem1";
			// 
			// barCheckItem1
			// 
			resources.ApplyResources(this.barCheckItem1, "barCheckItem1");
			this.barCheckItem1.Id = 6;
			this.barCheckItem1.Name = "barCheckItem1";
			// 
			// barCheckItem2
			// 
			resources.ApplyResources(this.barCheckItem2, "barCheckItem2");
			this.barCheckItem2.Id = 7;
			this.barCheckItem2.Name = "barCheckItem2";
			// 
			// barCheckItem4
			// 
			resources.ApplyResources(this.barCheckItem4, "barCheckItem4");
			this.barCheckItem4.Id = 5;
			this.barCheckItem4.Name = "barCheckItem4";
			// 
			// barCheckItem3
			// 
			resources.ApplyResources(this.barCheckItem3, "barCheckItem3");
			this.barCheckItem3.Id = 13;
			this.barCheckItem3.Name = "barCheckItem3";
			// 
			// barSubItem2
			// 
			resources.ApplyResources(this.barSubItem2, "barSubItem2");
			this.barSubItem2.Id = 12;
			this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.cancelRevB),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEliminateRevisions)});
			this.barSubItem2.Name = "barSubItem2";
			// 
			// cancelRevB
			// 
			resources.ApplyResources(this.cancelRevB, "cancelRevB");
			this.cancelRevB.Id = 8;
			this.cancelRevB.Name = "cancelRevB";
			// 
			// btnEliminateRevisions
			// 
			resources.ApplyResources(this.btnEliminateRevisions, "btnEliminateRevisions");
			this.btnEliminateRevisions.Id = 11;
			this.btnEliminateRevisions.Name = "btnEliminateRevisions";
			// 
			// btnPrint
			// 
			this.btnPrint.Id = 9;
			this.btnPrint.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.ImageOptions.Image")));
			this.btnPrint.Name = "btnPrint";
			// 
			// btnOpenXml
			// 
			this.btnOpenXml.Id = 10;
			this.btnOpenXml.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenXml.ImageOptions.Image")));
			this.btnOpenXml.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("btnOpenXml.ImageOptions.LargeImage")));
			this.btnOpenXml.Name = "btnOpenXml";
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
			this.barDockControlTop.Manager = this.barManager1;
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
			this.barDockControlBottom.Manager = this.barManager1;
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
			this.barDockControlLeft.Manager = this.barManager1;
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
			this.barDockControlRight.Manager = this.barManager1;
			// 
			// gridControl1
			// 
			this.gridControl1.DataSource = this.bindingSource_Revision;
			resources.ApplyResources(this.gridControl1, "gridControl1");
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.MenuManager = this.barManager1;
			this.gridControl1.Name = "gridControl1";
			this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryWarning});
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colXMLProjectName,
            this.colRevisionNr,
            this.colRevisionDateTime,
            this.colTotalPosts,
            this.colRepeatedPosts,
            this.colExpiredPosts,
            this.colNewPosts,
            this.colChangedPosts,
            this.colXMLProjectID,
            this.colSequenceNr,
            this.colXmlProgramName,
            this.colXmlProgramVersion,
            this.colXmlStandardVersion,
            this.colSenderName,
            this.colCompanyName,
            this.colInfo});
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = "gridView1";
			this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSequenceNr, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gridView1.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView1_ShowingEditor);
			this.gridView1.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView1_CustomRowCellEdit);
			// 
			// colXMLProjectName
			// 
			resources.ApplyResources(this.colXMLProjectName, "colXMLProjectName");
			this.colXMLProjectName.FieldName = "XmlProjectName";
			this.colXMLProjectName.Name = "colXMLProjectName";
			this.colXMLProjectName.OptionsColumn.AllowEdit = false;
			this.colXMLProjectName.OptionsColumn.ReadOnly = true;
			// 
			// colRevisionNr
			// 
			resources.ApplyResources(this.colRevisionNr, "colRevisionNr");
			this.colRevisionNr.FieldName = "RevisionNr";
			this.colRevisionNr.Name = "colRevisionNr";
			this.colRevisionNr.OptionsColumn.AllowEdit = false;
			this.colRevisionNr.OptionsColumn.ReadOnly = true;
			// 
			// colRevisionDateTime
			// 
			resources.ApplyResources(this.colRevisionDateTime, "colRevisionDateTime");
			this.colRevisionDateTime.FieldName = "Created";
			this.colRevisionDateTime.Name = "colRevisionDateTime";
			this.colRevisionDateTime.OptionsColumn.AllowEdit = false;
			this.colRevisionDateTime.OptionsColumn.ReadOnly = true;
			// 
			// colTotalPosts
			// 
			resources.ApplyResources(this.colTotalPosts, "colTotalPosts");
			this.colTotalPosts.FieldName = "TotalPosts";
			this.colTotalPosts.Name = "colTotalPosts";
			this.colTotalPosts.OptionsColumn.AllowEdit = false;
			this.colTotalPosts.OptionsColumn.ReadOnly = true;
			// 
			// colRepeatedPosts
			// 
			resources.ApplyResources(this.colRepeatedPosts, "colRepeatedPosts");
			this.colRepeatedPosts.FieldName = "RepeatedPosts";
			this.colRepeatedPosts.Name = "colRepeatedPosts";
			this.colRepeatedPosts.OptionsColumn.AllowEdit = false;
			this.colRepeatedPosts.OptionsColumn.ReadOnly = true;
			// 
			// colExpiredPosts
			// 
			resources.ApplyResources(this.colExpiredPosts, "colExpiredPosts");
			this.colExpiredPosts.FieldName = "ExpiredPosts";
			this.colExpiredPosts.Name = "colExpiredPosts";
			this.colExpiredPosts.OptionsColumn.AllowEdit = false;
			this.colExpiredPosts.OptionsColumn.ReadOnly = true;
			// 
			// colNewPosts
			// 
			resources.ApplyResources(this.colNewPosts, "colNewPosts");
			this.colNewPosts.FieldName = "NewPosts";
			this.colNewPosts.Name = "colNewPosts";
			this.colNewPosts.OptionsColumn.AllowEdit = false;
			this.colNewPosts.OptionsColumn.ReadOnly = true;
			// 
			// colChangedPosts
			// 
			resources.ApplyResources(this.colChangedPosts, "colChangedPosts");
			this.colChangedPosts.FieldName = "ChangedPosts";
			this.colChangedPosts.Name = "colChangedPosts";
			this.colChangedPosts.OptionsColumn.AllowEdit = false;
			this.colChangedPosts.OptionsColumn.ReadOnly = true;
			// 
			// colXMLProjectID
			// 
			resources.ApplyResources(this.colXMLProjectID, "colXMLProjectID");
			this.colXMLProjectID.FieldName = "XmlProjectId";
			this.colXMLProjectID.Name = "colXMLProjectID";
			this.colXMLProjectID.OptionsColumn.AllowEdit = false;
			this.colXMLProjectID.OptionsColumn.ReadOnly = true;
			// 
			// colSequenceNr
			// 
			resources.ApplyResources(this.colSequenceNr, "colSequenceNr");
			this.colSequenceNr.FieldName = "SequenceNr";
			this.colSequenceNr.Name = "colSequenceNr";
			this.colSequenceNr.OptionsColumn.AllowEdit = false;
			this.colSequenceNr.OptionsColumn.ReadOnly = true;
			// 
			// colXmlProgramName
			// 
			resources.ApplyResources(this.colXmlProgramName, "colXmlProgramName");
			this.colXmlProgramName.FieldName = "XmlProgramName";
			this.colXmlProgramName.Name = "colXmlProgramName";
			this.colXmlProgramName.OptionsColumn.AllowEdit = false;
			this.colXmlProgramName.OptionsColumn.ReadOnly = true;
			// 
			// colXmlProgramVersion
			// 
			resources.ApplyResources(this.colXmlProgramVersion, "colXmlProgramVersion");
			this.colXmlProgramVersion.FieldName = "XmlProgramVersion";
			this.colXmlProgramVersion.Name = "colXmlProgramVersion";
			this.colXmlProgramVersion.OptionsColumn.AllowEdit = false;
			this.colXmlProgramVersion.OptionsColumn.ReadOnly = true;
			// 
			// colXmlStandardVersion
			// 
			resources.ApplyResources(this.colXmlStandardVersion, "colXmlStandardVersion");
			this.colXmlStandardVersion.FieldName = "XmlStandardVersion";
			this.colXmlStandardVersion.Name = "colXmlStandardVersion";
			this.colXmlStandardVersion.OptionsColumn.AllowEdit = false;
			this.colXmlStandardVersion.OptionsColumn.ReadOnly = true;
			// 
			// colSenderName
			// 
			resources.ApplyResources(this.colSenderName, "colSenderName");
			this.colSenderName.FieldName = "SenderName";
			this.colSenderName.Name = "colSenderName";
			this.colSenderName.OptionsColumn.AllowEdit = false;
			this.colSenderName.OptionsColumn.ReadOnly = true;
			// 
			// colCompanyName
			// 
			resources.ApplyResources(this.colCompanyName, "colCompanyName");
			this.colCompanyName.FieldName = "CompanyName";
			this.colCompanyName.Name = "colCompanyName";
			this.colCompanyName.OptionsColumn.AllowEdit = false;
			this.colCompanyName.OptionsColumn.ReadOnly = true;
			// 
			// colInfo
			// 
			this.colInfo.MinWidth = 25;
			this.colInfo.Name = "colInfo";
			this.colInfo.OptionsColumn.AllowShowHide = false;
			this.colInfo.OptionsColumn.FixedWidth = true;
			this.colInfo.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
			resources.ApplyResources(this.colInfo, "colInfo");
			// 
			// repositoryWarning
			// 
			resources.ApplyResources(this.repositoryWarning, "repositoryWarning");
			resources.ApplyResources(editorButtonImageOptions1, "editorButtonImageOptions1");
			this.repositoryWarning.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryWarning.Buttons"))), resources.GetString("repositoryWarning.Buttons1"), ((int)(resources.GetObject("repositoryWarning.Buttons2"))), ((bool)(resources.GetObject("repositoryWarning.Buttons3"))), ((bool)(resources.GetObject("repositoryWarning.Buttons4"))), ((bool)(resources.GetObject("repositoryWarning.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryWarning.Buttons6"), resources.GetObject("repositoryWarning.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryWarning.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryWarning.Buttons9"))))});
			this.repositoryWarning.Name = "repositoryWarning";
			this.repositoryWarning.TextEditStyle = TextEditStyles.DisableTextEditor;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "RevisionView";
			((System.ComponentModel.ISupportInitialize)(this.bindingSource_Revision)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryWarning)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Show yes/no question to the user.
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="title"></param>
		/// <returns>True if user choosed YES</returns>
		bool IRevisionView.ShowYesNoWarning(string msg, string title = null)
		{
			return base.ShowYesNoWarning(msg, title);
		}

		System.Drawing.Size IView.Size => base.Size;

		#region IView compatibility methods and properties

		int IView.Width
		{
			get { return base.Width; }
			set { base.Width = value; }
		}

		int IView.Height
		{
			get { return base.Height; }
			set { base.Height = value; }
		}

		bool IView.IsViewReady => base.IsViewReady;

		void IView.CreateControl()
		{
			base.CreateControl();
		}

		void IView.DisposeWith(IDisposable[] disposables)
		{
			base.DisposeWith(disposables);
		}
		#endregion
	}
}
