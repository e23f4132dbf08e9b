/*
 * Dialog that shows an error message in a read-only memo filling the window. It has an OK button
 * and a Cancel button relabelled to copy the text. The caption comes from the Error resource, and
 * the resizable border lets the user enlarge the window to read long messages.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Infrastructure;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Controls;

[Localization("865df5f1-93e2-411c-b38c-a2d5220be3c8")]
public class ErrorMessageDialog : MeldeVanDialog
{
    private IContainer components = null;

    private MemoEdit memoException;

    /// <summary>
    /// Only the exception's Message is shown; a null exception passes a null message.
    /// </summary>
    public ErrorMessageDialog(Exception exception)
        : this(exception?.Message)
    {
    }

    public ErrorMessageDialog(string message)
    {
        InitializeComponent();

        Caption = Infrastructure.Properties.Resources.Error;
        memoException.Text = message;
        memoException.Dock = System.Windows.Forms.DockStyle.Fill;
        CreateButtons(new[] { System.Windows.Forms.DialogResult.Cancel, System.Windows.Forms.DialogResult.OK },
            buttons =>
            {
                // The button keeps its Cancel result; its click handler selects all memo text and
                // copies it to the clipboard.
                buttons[System.Windows.Forms.DialogResult.Cancel].Text = Infrastructure.Properties.Resources.CopyAndClose;
                buttons[System.Windows.Forms.DialogResult.Cancel].Width = 100;
                buttons[System.Windows.Forms.DialogResult.Cancel].Click += (_, _) =>
                {
                    memoException.SelectAll();
                    memoException.Copy();
                };
            });

        FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The check skips disposal while components is still null.
        if (disposing && (components != null))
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
        memoException = new MemoEdit();
        ((ISupportInitialize)memoException.Properties).BeginInit();
        SuspendLayout();
        //
        // memoException
        //
        memoException.Location = new System.Drawing.Point(15, 15);
        memoException.Name = "memoException";
        memoException.Properties.ReadOnly = true;
        memoException.Size = new System.Drawing.Size(470, 370);
        memoException.TabIndex = 0;
        //
        // ErrorMessageDialog
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(memoException);
        Name = "ErrorMessageDialog";
        Size = new System.Drawing.Size(500, 400);
        ((ISupportInitialize)memoException.Properties).EndInit();
        ResumeLayout(false);
    }

    #endregion

}
