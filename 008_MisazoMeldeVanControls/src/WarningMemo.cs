/*
 * Dialog that shows a warning label above a read-only, multi-line memo. It offers an OK button and
 * a Save button that writes the memo to a text file. ComposeMemo formats a mapping of names to
 * related items into the memo, and the dialog can be resized.
 */
using System.ComponentModel;
using System.Text;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Controls;

[Localization("8f08422a-fa56-4d1a-831f-898c20e3843f")]
public class WarningMemo : MeldeVanDialog
{
    #region Public methods
    public string Memo { get => memoEdit1.Text; set => memoEdit1.Text = value; }

    /// <summary>
    /// Each key goes on its own line, followed by its values one per line with a leading tab. For
    /// example, {"Orders": ["A","B"]} gives "Orders", "\tA" and "\tB" on three lines. An empty
    /// value array yields the key followed by an empty line.
    /// </summary>
    public void ComposeMemo(Dictionary<string, string[]> relations)
    {
        var stringBuilder = new StringBuilder();

        foreach (KeyValuePair<string, string[]> pair in relations)
        {
            stringBuilder.Append(pair.Key);
            stringBuilder.Append(Environment.NewLine);
            stringBuilder.Append(string.Join(Environment.NewLine, pair.Value.Select(c => "\t" + c)));
            stringBuilder.Append(Environment.NewLine);
        }

        Memo = stringBuilder.ToString();
    }

    /// <summary>
    /// Write-only; it only sets the label text.
    /// </summary>
    public string Warning
    {
        set => labelControl1.Text = value;
    }

    public WarningMemo()
    {
        InitializeComponent();

        CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
        {
            // The Cancel slot is reused as Save: it gets the Save caption and a click handler that
            // writes the memo.
            var saveButton = buttons[DialogResult.Cancel];

            saveButton.Text = Properties.Resources.Save;
            saveButton.Click += (_, _) =>
            {
                using var sfd = new SaveFileDialog();
                // The suggested file name is the dialog caption with characters that are invalid
                // in file names replaced.
                sfd.FileName = Caption.ReplaceFileNameInvalidChars() + ".txt";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(sfd.FileName, Memo);
                }
            };
        });

        // A sizable border lets the user enlarge the dialog to read long memos.
        FormBorderStyle = FormBorderStyle.Sizable;
    }
    #endregion

    #region Private methods
    protected override void Dispose(bool disposing)
    {
        if (disposing && components is not null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            var resources = new LocalizedComponentResourceManager(typeof(WarningMemo));
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControl1.BeginInit();
            layoutControl1.SuspendLayout();
            memoEdit1.Properties.BeginInit();
            Root.BeginInit();
            layoutControlItem1.BeginInit();
            layoutControlItem2.BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(labelControl1);
            layoutControl1.Controls.Add(memoEdit1);
            resources.ApplyResources(layoutControl1, "layoutControl1");
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.ImageAlignToText = ImageAlignToText.LeftCenter;
            labelControl1.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            labelControl1.ImageOptions.Image = ((System.Drawing.Image)resources.GetObject("labelControl1.ImageOptions.Image"));
            labelControl1.Name = "labelControl1";
            labelControl1.StyleController = layoutControl1;
            // 
            // memoEdit1
            // 
            resources.ApplyResources(memoEdit1, "memoEdit1");
            memoEdit1.Name = "memoEdit1";
            memoEdit1.Properties.ReadOnly = true;
            memoEdit1.StyleController = layoutControl1;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(302, 347);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = memoEdit1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 40);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(282, 287);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = labelControl1;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(282, 40);
            layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextToControlDistance = 0;
            layoutControlItem2.TextVisible = false;
            // 
            // WarningMemo
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "WarningMemo";
            layoutControl1.EndInit();
            layoutControl1.ResumeLayout(false);
            memoEdit1.Properties.EndInit();
            Root.EndInit();
            layoutControlItem1.EndInit();
            layoutControlItem2.EndInit();
            ResumeLayout(false);
    }
    #endregion

    private System.ComponentModel.IContainer? components;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private MemoEdit memoEdit1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private LabelControl labelControl1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    #endregion
}
