namespace Misazo.MeldeVan.Module.Views.Budgeting.Notes;

partial class NotesView {

    private System.ComponentModel.IContainer components;

    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new Misazo.MeldeVan.Localization.LocalizedComponentResourceManager(typeof(NotesView));
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        colPostNr = new DevExpress.XtraGrid.Columns.GridColumn();
        colNote = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
        colUnread = new DevExpress.XtraGrid.Columns.GridColumn();
        repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
        emptyRepositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
        barManager1 = new DevExpress.XtraBars.BarManager(components);
        bar1 = new DevExpress.XtraBars.Bar();
        editDate1 = new DevExpress.XtraBars.BarEditItem();
        repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        editDate2 = new DevExpress.XtraBars.BarEditItem();
        repositoryItemDateEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
        radioAll = new DevExpress.XtraBars.BarCheckItem();
        radioMy = new DevExpress.XtraBars.BarCheckItem();
        radioUnread = new DevExpress.XtraBars.BarCheckItem();
        barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)emptyRepositoryItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).BeginInit();
        SuspendLayout();
        // 
        // gridControl1
        // 
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.MainView = gridView1;
        gridControl1.Name = "gridControl1";
        gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemMemoEdit1, emptyRepositoryItem, repositoryItemCheckEdit1 });
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
        // 
        // gridView1
        // 
        gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colPostNr, colNote, colUnread });
        gridView1.GridControl = gridControl1;
        gridView1.Name = "gridView1";
        gridView1.OptionsCustomization.AllowQuickHideColumns = false;
        gridView1.OptionsCustomization.AllowSort = false;
        gridView1.OptionsView.RowAutoHeight = true;
        gridView1.OptionsView.ShowGroupPanel = false;
        // 
        // colPostNr
        // 
        resources.ApplyResources(colPostNr, "colPostNr");
        colPostNr.FieldName = "PostNr";
        colPostNr.Name = "colPostNr";
        colPostNr.OptionsColumn.AllowEdit = false;
        colPostNr.OptionsColumn.ReadOnly = true;
        // 
        // colNote
        // 
        resources.ApplyResources(colNote, "colNote");
        colNote.ColumnEdit = repositoryItemMemoEdit1;
        colNote.FieldName = "Note";
        colNote.Name = "colNote";
        colNote.OptionsColumn.AllowEdit = false;
        colNote.OptionsColumn.ReadOnly = true;
        // 
        // repositoryItemMemoEdit1
        // 
        repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
        // 
        // colUnread
        // 
        resources.ApplyResources(colUnread, "colUnread");
        colUnread.ColumnEdit = repositoryItemCheckEdit1;
        colUnread.FieldName = "Unread";
        colUnread.Name = "colUnread";
        // 
        // repositoryItemCheckEdit1
        // 
        resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
        repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
        // 
        // emptyRepositoryItem
        // 
        resources.ApplyResources(emptyRepositoryItem, "emptyRepositoryItem");
        emptyRepositoryItem.Name = "emptyRepositoryItem";
        emptyRepositoryItem.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
        // 
        // barManager1
        // 
        barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { editDate1, radioMy, editDate2, radioUnread, radioAll });
        barManager1.MaxItemId = 6;
        barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemDateEdit1, repositoryItemDateEdit2 });
        // 
        // bar1
        // 
        bar1.BarName = "Custom 2";
        bar1.DockCol = 0;
        bar1.DockRow = 0;
        bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
        bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(editDate1),
            new DevExpress.XtraBars.LinkPersistInfo(editDate2),
            new DevExpress.XtraBars.LinkPersistInfo(radioAll),
            new DevExpress.XtraBars.LinkPersistInfo(radioMy),
            new DevExpress.XtraBars.LinkPersistInfo(radioUnread) });
        bar1.OptionsBar.AllowQuickCustomization = false;
        bar1.OptionsBar.DisableClose = true;
        bar1.OptionsBar.DisableCustomization = true;
        bar1.OptionsBar.DrawDragBorder = false;
        bar1.OptionsBar.MultiLine = true;
        bar1.OptionsBar.UseWholeRow = true;
        resources.ApplyResources(bar1, "bar1");
        // 
        // editDate1
        // 
        resources.ApplyResources(editDate1, "editDate1");
        editDate1.Edit = repositoryItemDateEdit1;
        editDate1.Id = 0;
        editDate1.Name = "editDate1";
        editDate1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        // 
        // repositoryItemDateEdit1
        // 
        resources.ApplyResources(repositoryItemDateEdit1, "repositoryItemDateEdit1");
        repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit1.Buttons")) });
        repositoryItemDateEdit1.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit1.CalendarTimeProperties.Buttons")) });
        repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
        // 
        // editDate2
        // 
        resources.ApplyResources(editDate2, "editDate2");
        editDate2.Edit = repositoryItemDateEdit2;
        editDate2.Id = 2;
        editDate2.Name = "editDate2";
        editDate2.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
        // 
        // repositoryItemDateEdit2
        // 
        resources.ApplyResources(repositoryItemDateEdit2, "repositoryItemDateEdit2");
        repositoryItemDateEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit2.Buttons")) });
        repositoryItemDateEdit2.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemDateEdit2.CalendarTimeProperties.Buttons")) });
        repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
        // 
        // radioAll
        // 
        radioAll.BindableChecked = true;
        resources.ApplyResources(radioAll, "radioAll");
        radioAll.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        radioAll.Checked = true;
        radioAll.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
        radioAll.GroupIndex = 1;
        radioAll.Id = 5;
        radioAll.Name = "radioAll";
        // 
        // radioMy
        // 
        resources.ApplyResources(radioMy, "radioMy");
        radioMy.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        radioMy.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
        radioMy.GroupIndex = 1;
        radioMy.Id = 1;
        radioMy.Name = "radioMy";
        // 
        // radioUnread
        // 
        resources.ApplyResources(radioUnread, "radioUnread");
        radioUnread.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
        radioUnread.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
        radioUnread.GroupIndex = 1;
        radioUnread.Id = 3;
        radioUnread.Name = "radioUnread";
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
        // NotesView
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(gridControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "NotesView";
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemMemoEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)emptyRepositoryItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit1).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2.CalendarTimeProperties).EndInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemDateEdit2).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraGrid.Columns.GridColumn colPostNr;
    private DevExpress.XtraGrid.Columns.GridColumn colNote;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraBars.Bar bar1;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraBars.BarEditItem editDate1;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
    private DevExpress.XtraGrid.Columns.GridColumn colUnread;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit emptyRepositoryItem;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private DevExpress.XtraBars.BarCheckItem radioMy;
    private DevExpress.XtraBars.BarEditItem editDate2;
    private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit2;
    private DevExpress.XtraBars.BarCheckItem radioUnread;
    private DevExpress.XtraBars.BarCheckItem radioAll;
}
