namespace Misazo.MeldeVan.Module.Views.Settings.SqlQuery;

partial class SqlQueryView
{
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.GroupControl groupQuery;
    private DevExpress.XtraEditors.MemoEdit memoSql;
    private DevExpress.XtraEditors.SimpleButton btnExecute;
    private DevExpress.XtraGrid.GridControl grdcResult;
    private Misazo.MeldeVan.Controls.GridView grdvResult;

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
        this.components = new System.ComponentModel.Container();
        this.groupQuery = new DevExpress.XtraEditors.GroupControl();
        this.memoSql = new DevExpress.XtraEditors.MemoEdit();
        this.btnExecute = new DevExpress.XtraEditors.SimpleButton();
        this.grdcResult = new DevExpress.XtraGrid.GridControl();
        this.grdvResult = new Misazo.MeldeVan.Controls.GridView();
        ((System.ComponentModel.ISupportInitialize)(this.groupQuery)).BeginInit();
        this.groupQuery.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.grdcResult)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvResult)).BeginInit();
        this.SuspendLayout();
        // 
        // groupQuery
        // 
        this.groupQuery.Controls.Add(this.memoSql);
        this.groupQuery.Controls.Add(this.btnExecute);
        this.groupQuery.Dock = System.Windows.Forms.DockStyle.Top;
        this.groupQuery.Name = "groupQuery";
        this.groupQuery.Size = new System.Drawing.Size(700, 220);
        // 
        // memoSql
        // 
        this.memoSql.Dock = System.Windows.Forms.DockStyle.Fill;
        this.memoSql.Name = "memoSql";
        // 
        // btnExecute
        // 
        this.btnExecute.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.btnExecute.Name = "btnExecute";
        this.btnExecute.Size = new System.Drawing.Size(700, 26);
        // 
        // grdcResult
        // 
        this.grdcResult.Dock = System.Windows.Forms.DockStyle.Fill;
        this.grdcResult.MainView = this.grdvResult;
        this.grdcResult.Name = "grdcResult";
        this.grdcResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.grdvResult });
        // 
        // grdvResult
        // 
        this.grdvResult.GridControl = this.grdcResult;
        this.grdvResult.Name = "grdvResult";
        this.grdvResult.OptionsBehavior.Editable = false;
        this.grdvResult.OptionsView.ShowGroupPanel = false;
        // 
        // SqlQueryView
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.grdcResult);
        this.Controls.Add(this.groupQuery);
        this.Name = "SqlQueryView";
        this.Size = new System.Drawing.Size(700, 600);
        ((System.ComponentModel.ISupportInitialize)(this.groupQuery)).EndInit();
        this.groupQuery.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.grdcResult)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grdvResult)).EndInit();
        this.ResumeLayout(false);
    }
}
