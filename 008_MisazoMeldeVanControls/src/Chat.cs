/*
 * Provides a chat panel with a read-only transcript above an input box. Add appends the trimmed
 * input to the transcript and raises Added, and Clear empties the input.
 */
using System;
using System.Windows.Forms;
using Misazo.MeldeVan.Localization;

#nullable disable

namespace Misazo.MeldeVan.Controls;

[Localization("33da2813-feda-41b1-92ca-8064a2d09b00")]
public partial class Chat : UserControlEx
{
    /// <summary>
    /// Called on each add; its result is written just before the message text.
    /// </summary>
    public Func<string> MessagePrefix = () => string.Empty;

    public Chat()
    {
        InitializeComponent();

        butAdd.Enabled = butClear.Enabled = false;

        memoInput.TextChanged += MemoInput_TextChanged;
    }

    public override string Text
    {
        get => memoChat.Text;
        set => memoChat.Text = value;
    }

    public bool ReadOnly
    {
        set
        {
            // Read-only mode hides the buttons and the input panel, leaving only the transcript.
            panelControl1.Visible = !value;
            splitContainerControl1.PanelVisibility = value ? 
                DevExpress.XtraEditors.SplitPanelVisibility.Panel1 : 
                DevExpress.XtraEditors.SplitPanelVisibility.Both;
        }
    }

    public event EventHandler Added;

    public void Bind(BindingSource src, string property)
    {
        memoChat.DataBindings.Add(new Binding("EditValue", src, property, true, DataSourceUpdateMode.OnPropertyChanged));
    }

    private void butClear_Click(object sender, EventArgs e)
    {
        memoInput.Text = string.Empty;
    }
    
    private void butAdd_Click(object sender, EventArgs e)
    {
        // Whitespace-only input enables the buttons, but clicking Add does not append it.
        if (string.IsNullOrWhiteSpace(memoInput.Text)) return;
        
        // With prefix "A: " and input " hi ", this appends "A: hi" followed by two line breaks.
        memoChat.Text = memoChat.Text + MessagePrefix() + memoInput.Text.Trim() + Environment.NewLine + Environment.NewLine;

        memoInput.Text = string.Empty;

        Added?.Invoke(this, EventArgs.Empty);
    }

    private void MemoInput_TextChanged(object sender, EventArgs e)
    {
        butAdd.Enabled = butClear.Enabled = !string.IsNullOrEmpty(memoInput.Text);
    }
}
