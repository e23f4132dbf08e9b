/*
 * Shows JSON text read-only in a dialog with three filter checkboxes, and buttons to copy that
 * text to the clipboard or save it to a file. Callers set Json and the checkbox states through the
 * properties. Any checkbox change raises FilterChanged with a snapshot of all three states, so a
 * listener can rebuild the text and assign Json again. The constructor creates the two buttons,
 * and ConfigureButtons then sets their captions and click handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Properties;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

[Localization("d9c81ec9-206c-4fe4-be22-3c80152afb4e")]
public class JsonViewer : MeldeVanDialog
{
    public JsonViewer()
    {
        InitializeComponent();
        // The OK and Yes results only supply two buttons; ConfigureButtons gives them Copy and
        // Save captions and handlers.
        CreateButtons([DialogResult.OK, DialogResult.Yes], ConfigureButtons);
        chkDifferential.CheckedChanged += OnCheckedChanged;
        chkCalcDifferential.CheckedChanged += OnCheckedChanged;
        chkTotal.CheckedChanged += OnCheckedChanged;
    }

    public string Json
    {
        get => memoEdit1.Text;
        set => memoEdit1.Text = value;
    }

    public bool DifferentialChecked
    {
        get => chkDifferential.Checked;
        set => chkDifferential.Checked = value;
    }

    public bool CalculatedDifferentialChecked
    {
        get => chkCalcDifferential.Checked;
        set => chkCalcDifferential.Checked = value;
    }

    public bool TotalChecked
    {
        get => chkTotal.Checked;
        set => chkTotal.Checked = value;
    }

    /// <summary>
    /// Starting with an empty delegate lets OnCheckedChanged invoke the event without a null check
    /// when nobody has subscribed.
    /// </summary>
    public event EventHandler<FilterChangedArgs> FilterChanged = delegate { };

    /// <summary>
    /// All three checkboxes share this handler, and the args always carry every state rather than
    /// only the one that changed.
    /// </summary>
    private void OnCheckedChanged(object sender, EventArgs e)
    {
        FilterChanged(this, new FilterChangedArgs
        {
            Differential = DifferentialChecked,
            CalculatedDifferential = CalculatedDifferentialChecked,
            Total = TotalChecked
        });
    }

    private void ConfigureButtons(MessageButtonCollection buttons)
    {
        buttons[DialogResult.OK].Text = Resources.Copy;

        // Copy takes only the current selection, so the whole memo text is selected first.
        buttons[DialogResult.OK].Click += delegate (object _, EventArgs _)
        {
            memoEdit1.SelectAll();
            memoEdit1.Copy();
        };

        buttons[DialogResult.Yes].Text = Resources.Save;

        buttons[DialogResult.Yes].Click += delegate (object _, EventArgs _)
        {
            using var d = new SaveFileDialog();
            // The suggested name is the dialog Caption run through ReplaceFileNameInvalidChars,
            // with ".json" appended.
            d.FileName = Caption.ReplaceFileNameInvalidChars() + ".json";
            // Nothing is written if the save dialog is cancelled; Json is read at click time, so
            // the file holds the text as the last filter left it.
            if (d.ShowDialog() == DialogResult.OK)
                File.WriteAllText(d.FileName, Json);
        };
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Genererad kod från 'Windows Form-designern'

    private System.ComponentModel.IContainer components;

    private void InitializeComponent()
    {
        this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
        this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
        this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
        this.chkDifferential = new DevExpress.XtraEditors.CheckEdit();
        this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        this.chkCalcDifferential = new DevExpress.XtraEditors.CheckEdit();
        this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
        this.chkTotal = new DevExpress.XtraEditors.CheckEdit();
        this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)this.memoEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
        this.layoutControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.chkDifferential.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.chkCalcDifferential.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.chkTotal.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).BeginInit();
        this.SuspendLayout();
        // 
        // memoEdit1
        // 
        this.memoEdit1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.memoEdit1.Location = new System.Drawing.Point(0, 97);
        this.memoEdit1.Name = "memoEdit1";
        this.memoEdit1.Properties.ReadOnly = true;
        this.memoEdit1.Size = new System.Drawing.Size(345, 206);
        this.memoEdit1.TabIndex = 0;
        // 
        // layoutControl1
        // 
        this.layoutControl1.Controls.Add(this.chkTotal);
        this.layoutControl1.Controls.Add(this.chkCalcDifferential);
        this.layoutControl1.Controls.Add(this.chkDifferential);
        this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Top;
        this.layoutControl1.Location = new System.Drawing.Point(0, 0);
        this.layoutControl1.Name = "layoutControl1";
        this.layoutControl1.Root = this.Root;
        this.layoutControl1.Size = new System.Drawing.Size(345, 97);
        this.layoutControl1.TabIndex = 1;
        this.layoutControl1.Text = "layoutControl1";
        // 
        // Root
        // 
        this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
        this.Root.GroupBordersVisible = false;
        this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
        this.Root.Name = "Root";
        this.Root.Size = new System.Drawing.Size(345, 97);
        this.Root.TextVisible = false;
        // 
        // chkDifferential
        // 
        this.chkDifferential.Location = new System.Drawing.Point(102, 13);
        this.chkDifferential.Name = "chkDifferential";
        this.chkDifferential.Properties.Caption = "Differential";
        this.chkDifferential.Size = new System.Drawing.Size(230, 19);
        this.chkDifferential.StyleController = this.layoutControl1;
        this.chkDifferential.TabIndex = 4;
        // 
        // layoutControlItem1
        // 
        this.layoutControlItem1.Control = this.chkDifferential;
        this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        this.layoutControlItem1.Name = "layoutControlItem1";
        this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem1.Size = new System.Drawing.Size(325, 25);
        this.layoutControlItem1.Text = "Measurements";
        this.layoutControlItem1.TextSize = new System.Drawing.Size(85, 13);
        // 
        // chkCalcDifferential
        // 
        this.chkCalcDifferential.Location = new System.Drawing.Point(102, 38);
        this.chkCalcDifferential.Name = "chkCalcDifferential";
        this.chkCalcDifferential.Properties.Caption = "Calculated differential";
        this.chkCalcDifferential.Size = new System.Drawing.Size(230, 19);
        this.chkCalcDifferential.StyleController = this.layoutControl1;
        this.chkCalcDifferential.TabIndex = 5;
        // 
        // layoutControlItem2
        // 
        this.layoutControlItem2.Control = this.chkCalcDifferential;
        this.layoutControlItem2.Location = new System.Drawing.Point(0, 25);
        this.layoutControlItem2.Name = "layoutControlItem2";
        this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem2.Size = new System.Drawing.Size(325, 25);
        this.layoutControlItem2.Text = " ";
        this.layoutControlItem2.TextSize = new System.Drawing.Size(85, 13);
        // 
        // chkTotal
        // 
        this.chkTotal.Location = new System.Drawing.Point(102, 63);
        this.chkTotal.Name = "chkTotal";
        this.chkTotal.Properties.Caption = "Total";
        this.chkTotal.Size = new System.Drawing.Size(230, 19);
        this.chkTotal.StyleController = this.layoutControl1;
        this.chkTotal.TabIndex = 6;
        // 
        // layoutControlItem3
        // 
        this.layoutControlItem3.Control = this.chkTotal;
        this.layoutControlItem3.Location = new System.Drawing.Point(0, 50);
        this.layoutControlItem3.Name = "layoutControlItem3";
        this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
        this.layoutControlItem3.Size = new System.Drawing.Size(325, 27);
        this.layoutControlItem3.Text = " ";
        this.layoutControlItem3.TextSize = new System.Drawing.Size(85, 13);
        // 
        // JsonViewer
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.memoEdit1);
        this.Controls.Add(this.layoutControl1);
        this.Name = "JsonViewer";
        this.Size = new System.Drawing.Size(345, 303);
        ((System.ComponentModel.ISupportInitialize)this.memoEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
        this.layoutControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.chkDifferential.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.layoutControlItem1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.chkCalcDifferential.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.layoutControlItem2).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.chkTotal.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.layoutControlItem3).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraEditors.MemoEdit memoEdit1;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraEditors.CheckEdit chkTotal;
    private DevExpress.XtraEditors.CheckEdit chkCalcDifferential;
    private DevExpress.XtraEditors.CheckEdit chkDifferential;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
}
