namespace Misazo.MeldeVan.Invoicing.Views.Addition.Forms
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Misazo.MeldeVan.Controls;
    using Misazo.MeldeVan.Controls.Extensions;
    using Misazo.MeldeVan.Domain.Extensions;
    using Misazo.MeldeVan.Invoicing.Properties;
    using Misazo.MeldeVan.Localization;

    [Localization("ec7ab829-aaec-4bb3-9803-0e0ed678c2dc")]
    public class CopyAdditionDialog : MeldeVanDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit1;
        private DevExpress.XtraEditors.TextEdit txtNumber;
        private DevExpress.XtraEditors.TextEdit newNameTxt;
        private System.Windows.Forms.BindingSource bindSrcAdditionType;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit chkCopyDocs;
        private DevExpress.XtraLayout.LayoutControlItem itemCopyDocs;
        private DevExpress.XtraEditors.CheckEdit chkNewRevision;
        private DevExpress.XtraLayout.LayoutControlItem itemNewRevision;
        public string NewName
        {
            get { return this.newNameTxt.Text; }
        }
        public string NewNumber
        {
            get { return this.txtNumber.Text.Trim(); }
        }
        public Domain.Enums.AdditionType NewType
        {
            get { return (lookUpEdit1.EditValue as Domain.Enums.AdditionType?) ?? default; }
        }
        public bool CopyDocs
        {
            get { return chkCopyDocs.Checked; }
        }
        public Misazo.MeldeVan.Domain.Enums.AdditionType DefaultType { get; init; }
        public Func<Domain.Enums.AdditionType, Task<int>> GetNumber { get; init; }
        public Domain.Entities.Addition SourceAddition { get; init; }
        public CopyAdditionDialog(bool create, bool simpleMode = false, bool newVersion = false)
        {
            this.InitializeComponent();
            if (create | newVersion)
            {
                itemCopyDocs.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                Height -= 20;
            }
            if (create || !newVersion)
            {
                this.itemNewRevision.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                Height -= 20;
            }

            this.CreateButtons(new[] { System.Windows.Forms.DialogResult.OK, System.Windows.Forms.DialogResult.Cancel }, buttons =>
            {
                buttons[System.Windows.Forms.DialogResult.OK].Enabled = false;
                buttons[System.Windows.Forms.DialogResult.OK].Click += delegate
                {
                    if (newVersion)
                        if (!this.ShowYesNoWarning(Resources.CreateAdditionVersionWarning))
                            DialogResult = System.Windows.Forms.DialogResult.None;
                };
            });
            var types = Domain.Enums.AdditionType.None.ToOrderedListItem();
            if (simpleMode == false)
            {
                // Remove Simple Addition item
                types.RemoveAll(p => (Domain.Enums.AdditionType)p.Value == Domain.Enums.AdditionType.Simple);
            }
            this.bindSrcAdditionType.DataSource = types;
            this.lookUpEdit1.ReadOnly = simpleMode;
            chkNewRevision.CheckedChanged += ChkNewRevision_CheckedChanged;
        }


        protected override Task ViewReadyAsync()
        {
            lookUpEdit1.EditValue = DefaultType;
            lookUpEdit1.OnAsyncEditValueChanged(lookUpEdit1_EditValueChangedAsync);
            return SetAddNumberAsync();
        }
        private void newNameTxt_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (IsHandleCreated) BeginInvoke(new Action(CheckOkButton)); else CheckOkButton();
        }
        private void txtNumber_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (IsHandleCreated) BeginInvoke(new Action(CheckOkButton)); else CheckOkButton();
        }
        private async Task lookUpEdit1_EditValueChangedAsync(object sender, EventArgs e)
        {
            await SetAddNumberAsync();
            CheckOkButton();
        }
        private void ChkNewRevision_CheckedChanged(object sender, EventArgs e)
        {
            if (chkNewRevision.Checked)
            {
                var number = SourceAddition.Versions.FirstOrDefault()?.Number ?? SourceAddition.Number;
                var count = SourceAddition.Versions.Count;
               
                newNameTxt.Text = SourceAddition.Name;
                lookUpEdit1.EditValue = SourceAddition.AdditionType;
                txtNumber.Text = $"{number}-rev{(count == 0 ? 1 : count)}";
            }
            else
            {
                newNameTxt.Text = string.Empty;
                txtNumber.Text = string.Empty;
                this.lookUpEdit1.EditValue = null;
                lookUpEdit1.EditValue = DefaultType;
            }


        }
        private void CheckOkButton()
        {
            bool allowOk = true;
            if (string.IsNullOrEmpty(this.newNameTxt.Text.Trim()))
                allowOk = false;
            if (allowOk && string.IsNullOrEmpty(this.txtNumber.Text.Trim()))
                allowOk = false;
            if (allowOk && this.NewType == Domain.Enums.AdditionType.None)
                allowOk = false;
            if (Buttons != null)
                Buttons[System.Windows.Forms.DialogResult.OK].Enabled = allowOk;
        }
        private async Task SetAddNumberAsync()  
        {
            if (NewType != Domain.Enums.AdditionType.None && chkNewRevision.Checked == false)
            {
                var currentNumber = await GetNumber(this.NewType);
                this.txtNumber.Text = currentNumber.ToString();
            }
        }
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
            components = new System.ComponentModel.Container();
            var resources = new LocalizedComponentResourceManager(typeof(CopyAdditionDialog));
            lookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            bindSrcAdditionType = new System.Windows.Forms.BindingSource(components);
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            chkCopyDocs = new DevExpress.XtraEditors.CheckEdit();
            newNameTxt = new DevExpress.XtraEditors.TextEdit();
            txtNumber = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            itemCopyDocs = new DevExpress.XtraLayout.LayoutControlItem();
            chkNewRevision = new DevExpress.XtraEditors.CheckEdit();
            itemNewRevision = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)chkCopyDocs.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)newNameTxt.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtNumber.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemCopyDocs).BeginInit();
            ((System.ComponentModel.ISupportInitialize)chkNewRevision.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)itemNewRevision).BeginInit();
            SuspendLayout();
            // 
            // lookUpEdit1
            // 
            resources.ApplyResources(lookUpEdit1, "lookUpEdit1");
            lookUpEdit1.Name = "lookUpEdit1";
            lookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("lookUpEdit1.Properties.Buttons")) });
            lookUpEdit1.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lookUpEdit1.Properties.Columns"), resources.GetString("lookUpEdit1.Properties.Columns1"), (int)resources.GetObject("lookUpEdit1.Properties.Columns2"), (DevExpress.Utils.FormatType)resources.GetObject("lookUpEdit1.Properties.Columns3"), resources.GetString("lookUpEdit1.Properties.Columns4"), (bool)resources.GetObject("lookUpEdit1.Properties.Columns5"), (DevExpress.Utils.HorzAlignment)resources.GetObject("lookUpEdit1.Properties.Columns6"), (DevExpress.Data.ColumnSortOrder)resources.GetObject("lookUpEdit1.Properties.Columns7"), (DevExpress.Utils.DefaultBoolean)resources.GetObject("lookUpEdit1.Properties.Columns8")) });
            lookUpEdit1.Properties.DataSource = bindSrcAdditionType;
            lookUpEdit1.Properties.DisplayMember = "Text";
            lookUpEdit1.Properties.ShowFooter = false;
            lookUpEdit1.Properties.ShowHeader = false;
            lookUpEdit1.Properties.ValueMember = "Value";
            lookUpEdit1.StyleController = layoutControl1;
            // 
            // bindSrcAdditionType
            // 
            bindSrcAdditionType.DataSource = typeof(Domain.Custom.ListItem);
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(chkNewRevision);
            layoutControl1.Controls.Add(chkCopyDocs);
            layoutControl1.Controls.Add(lookUpEdit1);
            layoutControl1.Controls.Add(newNameTxt);
            layoutControl1.Controls.Add(txtNumber);
            resources.ApplyResources(layoutControl1, "layoutControl1");
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = layoutControlGroup1;
            // 
            // chkCopyDocs
            // 
            resources.ApplyResources(chkCopyDocs, "chkCopyDocs");
            chkCopyDocs.Name = "chkCopyDocs";
            chkCopyDocs.Properties.Caption = resources.GetString("chkCopyDocs.Properties.Caption");
            chkCopyDocs.StyleController = layoutControl1;
            // 
            // newNameTxt
            // 
            resources.ApplyResources(newNameTxt, "newNameTxt");
            newNameTxt.Name = "newNameTxt";
            newNameTxt.StyleController = layoutControl1;
            newNameTxt.EditValueChanging += newNameTxt_EditValueChanging;
            // 
            // txtNumber
            // 
            resources.ApplyResources(txtNumber, "txtNumber");
            txtNumber.Name = "txtNumber";
            txtNumber.Properties.MaxLength = 10;
            txtNumber.StyleController = layoutControl1;
            txtNumber.EditValueChanging += txtNumber_EditValueChanging;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, itemCopyDocs, itemNewRevision });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.OptionsItemText.AlignControlsWithHiddenText = true;
            layoutControlGroup1.Size = new System.Drawing.Size(400, 150);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = lookUpEdit1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem1.Size = new System.Drawing.Size(380, 26);
            resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
            layoutControlItem1.TextSize = new System.Drawing.Size(37, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = txtNumber;
            layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem2.Size = new System.Drawing.Size(380, 26);
            resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
            layoutControlItem2.TextSize = new System.Drawing.Size(37, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = newNameTxt;
            layoutControlItem3.Location = new System.Drawing.Point(0, 52);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            layoutControlItem3.Size = new System.Drawing.Size(380, 26);
            resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
            layoutControlItem3.TextSize = new System.Drawing.Size(37, 13);
            // 
            // itemCopyDocs
            // 
            itemCopyDocs.Control = chkCopyDocs;
            itemCopyDocs.Location = new System.Drawing.Point(0, 78);
            itemCopyDocs.Name = "itemCopyDocs";
            itemCopyDocs.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            itemCopyDocs.Size = new System.Drawing.Size(380, 25);
            itemCopyDocs.TextSize = new System.Drawing.Size(37, 0);
            itemCopyDocs.TextVisible = false;
            // 
            // chkNewRevision
            // 
            resources.ApplyResources(chkNewRevision, "chkNewRevision");
            chkNewRevision.Name = "chkNewRevision";
            chkNewRevision.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            chkNewRevision.StyleController = layoutControl1;
            // 
            // itemNewRevision
            // 
            itemNewRevision.Control = chkNewRevision;
            itemNewRevision.Location = new System.Drawing.Point(0, 103);
            itemNewRevision.Name = "itemNewRevision";
            itemNewRevision.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            itemNewRevision.Size = new System.Drawing.Size(380, 27);
            itemNewRevision.TextSize = new System.Drawing.Size(37, 0);
            itemNewRevision.TextVisible = false;
            // 
            // CopyAdditionDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "CopyAdditionDialog";
            ((System.ComponentModel.ISupportInitialize)lookUpEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)bindSrcAdditionType).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)chkCopyDocs.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)newNameTxt.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtNumber.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemCopyDocs).EndInit();
            ((System.ComponentModel.ISupportInitialize)chkNewRevision.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)itemNewRevision).EndInit();
            ResumeLayout(false);
        }

        #endregion


    }
}
