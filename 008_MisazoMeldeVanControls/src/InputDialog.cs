/*
 * Prompts for one line of text in a MeldeVanDialog with OK and Cancel buttons, with the text
 * editor placed in a borderless layout group whose label defaults to the Name resource. Callers
 * set Caption, Label and InputValue, call Show to get the result, then read InputValue. OK is
 * enabled only while the editor text is non-empty. The width is computed once, from the default
 * label.
 */
using Misazo.MeldeVan.Controls.Properties;
using ImageResources = Misazo.MeldeVan.Images.Properties.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Controls
{
    public class InputDialog : IDisposable
    {
        public string Caption
        {
            get => _dialog.Caption;
            set => _dialog.Caption = value;
        }

        public string Label
        {
            get => _layoutControlItem.Text;
            set => _layoutControlItem.Text = value;
        }

        public string? InputValue
        {
            // Returns null whenever the edit value is not a string.
            get => _editor.EditValue as string;
            set => _editor.EditValue = value;
        }

        private readonly BaseEdit _editor;
        private readonly LayoutControlGroup _layoutGroup;
        private readonly LayoutControl _layoutControl;
        private readonly LayoutControlItem _layoutControlItem;
        private readonly MeldeVanDialog _dialog;

        public InputDialog()
        {
            _editor = new TextEdit();

            _layoutGroup = new LayoutControlGroup
            {
                TextVisible = false,
                GroupBordersVisible = false,
                EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True,
            };

            _layoutControl = new LayoutControl
            {
                Root = _layoutGroup,
                Dock = DockStyle.Fill,
            };

            _layoutControlItem = new LayoutControlItem(_layoutControl, _editor)
            {
                Text = Resources.Name,
            };

            _layoutControl.AddItem(_layoutControlItem);

            _dialog = new MeldeVanDialog
            {
                Icon = ImageResources.meldevan,
            };
            // OK is enabled only when the editor text is non-empty. The callback subscribes OK to
            // text changes and also sets its state once, since no change event fires before the
            // first edit. For example, an empty editor starts with OK disabled, typing "a" enables
            // it, and clearing the text disables it again.
            _dialog.CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
            {
                _editor.EditValueChanged += (_, _) =>
                {
                    buttons[DialogResult.OK].Enabled = !string.IsNullOrEmpty(_editor.Text);
                };
                buttons[DialogResult.OK].Enabled = !string.IsNullOrEmpty(_editor.Text);
            });
            _dialog.Controls.Add(_layoutControl);

            // Width is the measured width of the default label plus 450 pixels, and height is the
            // editor height plus 27. For example, a label 40 pixels wide gives a width of 490. A
            // Label set later does not resize the dialog.
            using (var g = _layoutControl.CreateGraphics())
            {
                var szF = g.MeasureString(_layoutControlItem.Text, _layoutControl.Font);
                _dialog.Width = (int)szF.Width + 450;
                _dialog.Height = _editor.Height + 27;
            }
        }

        public DialogResult Show()
        {
            // Hides the label area when Label is empty, so the editor is shown without a caption.
            _layoutControlItem.TextVisible = !string.IsNullOrEmpty(Label);
            return _dialog.Show();
        }
        public void Dispose()
        {
            _editor.Dispose();
            _layoutGroup.Dispose();
            _layoutControl.Dispose();
            _layoutControlItem.Dispose();
            _dialog.Dispose();
        }
    }
}
