/*
 * Displays a growing log of request messages in a grid and lets the user clear or export it. Rows
 * arrive only through AddRequestMessage, which appends them to the binding source. Clear empties
 * the list, and Export writes the grid to an xlsx file chosen by the user and then offers to open
 * it. Toggle reports whether the trace switch is on.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Properties;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Module.Views.MediatorMessaging.Models;

namespace Misazo.MeldeVan.Module.Views.MediatorMessaging;

[Localization("925bb0d8-2cb0-401e-8829-0e22140e5597")]
public partial class MediatorMessagingView : UserControlEx, IMediatorMessagingView, IViewWithCommand<IMediatorMessagingViewCommand>
{
    #region Fields

    private IMediatorMessagingViewCommand _command;

    #endregion

    #region Properties

    public void WithCommand(IMediatorMessagingViewCommand command)
    {
        _command = command;
    }

    public bool Toggle
    {
        get { return btnTrace.Checked; }
    }

    #endregion

    #region Constructors

    public MediatorMessagingView(IMediatorMessagingViewCommand viewCommand)
    {
        _command = viewCommand;
        InitializeComponent();
    }

    #endregion

    #region Events

    private void btnClear_ItemClick(object sender, ItemClickEventArgs e)
    {
        // Removes every row from the bound list and leaves the trace toggle as it is.
        bindSrcRequestMessage.Clear();
    }

    /// <summary>
    /// Only duration cells holding a TimeSpan are rewritten as total seconds with invariant
    /// formatting, so 1.5 seconds shows as 1.5 in every locale. Any other value keeps the grid's
    /// default text.
    /// </summary>
    private void grdvRequestMessage_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
        if (e.Column == colDuration)
        {
            object value = e.Value;
            if (value is TimeSpan duration)
            {
                e.DisplayText = duration.TotalSeconds.ToString(CultureInfo.InvariantCulture);
            }
        }
    }

    private void btnExport_ItemClick(object sender, ItemClickEventArgs e)
    {
        using SaveFileDialog saveFileDialog = new SaveFileDialog();
        // This is only the suggested name; the user can change it before saving.
        saveFileDialog.FileName = "trace.xlsx";
        // Nothing is written if the dialog is cancelled. After an export, the file opens only if
        // the user answers yes.
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            grdvRequestMessage.ExportToXlsx(saveFileDialog.FileName);
            if (ShowYesNoQuestion(Resources.DoYouWantOpenFile))
            {
                OpenLink(saveFileDialog.FileName);
            }
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Each message is added at the end of the bound list and appears in the grid through the
    /// binding source.
    /// </summary>
    public void AddRequestMessage(RequestMessage message)
    {
        bindSrcRequestMessage.Add(message);
    }

    #endregion
}
