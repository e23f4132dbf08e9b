/*
 * Implements the IView members explicitly by forwarding each one to the member of the same name on
 * the control itself. Code that holds only an IView therefore reads and changes the real control's
 * size, readiness and disposal.
 */
#region Using directives

#pragma warning disable SA1124
#pragma warning restore SA1124

#endregion







using DevExpress.XtraBars;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports;

#pragma warning disable SA1001
using DevExpress.Spreadsheet;
using DevExpress.XtraRichEdit;
using DevExpress.XtraSpreadsheet;
using Misazo.MeldeVan.Application;
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

using Form = System.Windows.Forms.Form;
using LinkLabel = System.Windows.Forms.LinkLabel;

#pragma warning restore SA1001

namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice;

#nullable enable

public partial class OutgoingInvoiceView : UserControlWithProgressBar, IOutgoingInvoiceView, IViewWithCommand<IOutgoingInvoiceViewCommand>, IView {
    #region IView members
    /// <summary>
    /// Size is read-only through IView, so resizing goes through Width and Height instead.
    /// </summary>
    Size IView.Size => Size;
    /// <summary>
    /// The setter writes straight to the control's own Width, so a change made through IView
    /// resizes this control.
    /// </summary>
    int IView.Width {
        get => Width;
        set => Width = value;
    }
    int IView.Height {
        get => Height;
        set => Height = value;
    }
    bool IView.IsViewReady => IsViewReady;
    /// <summary>
    /// Forwards to Control.CreateControl, which creates the control and its child controls if they
    /// do not exist yet.
    /// </summary>
    void IView.CreateControl() => CreateControl();
    /// <summary>
    /// The array is passed on unchanged, and the class's own DisposeWith decides what happens to
    /// its items.
    /// </summary>
    void IView.DisposeWith(IDisposable[] disposables) => DisposeWith(disposables);
    #endregion
}
