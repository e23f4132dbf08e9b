/*
 * Shows a two-field dialog that collects a chapter code in the first text box and a chapter name
 * in the second. OK stays disabled until both fields hold non-whitespace text, and this is
 * rechecked on every edit. Pressing Enter accepts the dialog when OK is enabled; otherwise it
 * moves focus to the other field. After the dialog closes, callers read the trimmed values through
 * GetChapterCode and GetChapterName.
 */
namespace Misazo.MeldeVan.Module.Views.PostnrEditor
{
    using Localization;
    using System;
    using System.Windows.Forms;
    using Misazo.MeldeVan.Controls;

    [LocalizationAttribute("5a17d54e-e9fc-4a22-8653-53dabc7d476c")]
    public class InputDialog : MeldeVanDialog
    {
        /// <summary>
        /// Designer container; checked for null on disposal because InitializeComponent never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        /// <summary>
        /// Initializes a new instance of the <see cref="InputDialog"/> class.
        /// </summary>
        public InputDialog()
        {
            // Must run first, because the statements after it use the controls created here.
            this.InitializeComponent();
            // OK starts disabled because both fields are empty at this point; EnableOk turns it on
            // later.
            this.CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel }, (buttons) => { buttons[DialogResult.OK].Enabled = false; });
            // Fixed tab order: code first, then name, so Tab follows the same path as the Enter
            // handlers.
            this.textEdit1.TabIndex = 0;
            this.textEdit2.TabIndex = 1;
            this.textEdit1.Focus();
            this.textEdit1.ScrollToCaret();
            this.textEdit1.KeyDown += new KeyEventHandler(this.textEdit1_KeyDown);
            this.textEdit2.KeyDown += new KeyEventHandler(this.textEdit2_KeyDown);
        }

        /// <summary>
        /// Key down on TextEdit2.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void textEdit2_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the name field either accepts the dialog or sends the user back to the code
            // field while the code is still blank.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.Buttons[DialogResult.OK].Enabled)
                {
                    // Setting DialogResult on a modal form closes it with OK.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.textEdit1.Focus();
                    this.textEdit1.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Key down on TextEdit1.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">The <see cref="KeyEventArgs"/> instance containing the event data.</param>
        private void textEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            // Same pattern as the name field: Enter accepts when OK is enabled, otherwise moves
            // focus to the name field.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.Buttons[DialogResult.OK].Enabled)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.textEdit2.Focus();
                    this.textEdit2.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Gets the chapter name.
        /// </summary>
        /// <returns>The Chapter name.</returns>
        public string GetChapterName()
        {
            // Trimmed, so a name typed as "  Walls " is returned as "Walls".
            return this.textEdit2.Text.Trim();
        }

        /// <summary>
        /// Gets the chapter code.
        /// </summary>
        /// <returns>The chapter code.</returns>
        public string GetChapterCode()
        {
            return this.textEdit1.Text.Trim();
        }

        /// <summary>
        /// Edit value changes for the Text Edit 1,
        /// If the value is not empty value, the OK button is enabled.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ChangingEventArgs"/> instance containing the event data.</param>
        private void textEdit1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Uses e.NewValue because during a Changing event Text still holds the old value; the
            // other field's current Text is used as is.
            this.EnableOk(e.NewValue?.ToString(), this.textEdit2.Text);
        }

        /// <summary>
        /// Edit value changes for the Text Edit 2,
        /// If the value is not empty value, the OK button is enabled.
        /// </summary>
        /// <param name="sender">sender object.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ChangingEventArgs"/> instance containing the event data.</param>
        private void textEdit2_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Mirrors the code-field handler with the roles of the two fields swapped.
            this.EnableOk(this.textEdit1.Text, e.NewValue?.ToString());
        }

        /// <summary>
        /// Enables the OK button for the given code and name.
        /// </summary>
        /// <param name="code">The chapter code.</param>
        /// <param name="name">The chapter name.</param>
        private void EnableOk(string? code, string? name)
        {
            // Skips calls made before CreateButtons has built the button set.
            if (this.Buttons is not null)
            {
                // Whitespace counts as empty, so code "  " with name "A" leaves OK disabled.
                this.Buttons[DialogResult.OK].Enabled = !string.IsNullOrWhiteSpace(code) && !string.IsNullOrWhiteSpace(name);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal and only if one exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both editors inside a borderless layout group, with the code field at the top and
        /// the name field below it, and applies localized text and sizes from resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(InputDialog));
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.StyleController = this.layoutControl1;
            this.textEdit1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit1_EditValueChanging);

            this.layoutControl1.Controls.Add(this.textEdit1);
            this.layoutControl1.Controls.Add(this.textEdit2);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;

            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.StyleController = this.layoutControl1;
            this.textEdit2.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.textEdit2_EditValueChanging);

            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                this.layoutControlItem1,
                this.layoutControlItem2
            });
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(400, 79);
            this.layoutControlGroup1.TextVisible = false;

            this.layoutControlItem1.Control = this.textEdit1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem1.Size = new System.Drawing.Size(380, 26);
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.TextSize = new System.Drawing.Size(68, 13);

            this.layoutControlItem2.Control = this.textEdit2;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlItem2.Size = new System.Drawing.Size(380, 33);
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.TextSize = new System.Drawing.Size(68, 13);

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "InputDialog";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
