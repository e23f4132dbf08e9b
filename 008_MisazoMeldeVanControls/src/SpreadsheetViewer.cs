/*
 * Shows a spreadsheet in a maximized DevExpress form that has a fixed top toolbar of eleven
 * built-in file, print, undo/redo, encrypt and document-properties commands. The constructor
 * builds the controls. Callers then pass a stream to LoadFromStream, which fills the spreadsheet
 * and sets the name that saving will use. A SpreadsheetBarController binds the buttons to the
 * spreadsheet control, so they run the control's own commands and this class handles no clicks.
 */
#nullable disable
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet.Commands;
using DevExpress.XtraSpreadsheet.UI;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Misazo.MeldeVan.Images.Properties;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Controls;

[Localization("9ca1ab40-4914-4a8a-9884-a7c88fd911ab")]
public class SpreadsheetViewer : XtraForm
{
    private SpreadsheetControl spreadsheetControl1;
    private BarManager barManager1;
    private IContainer components;
    private CommonBar commonBar1;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem1;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem2;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem3;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem4;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem5;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem6;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem7;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem8;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem9;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem10;
    private SpreadsheetCommandBarButtonItem spreadsheetCommandBarButtonItem11;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private SpreadsheetBarController spreadsheetBarController1;

    public SpreadsheetViewer()
    {
        InitializeComponent();
        IconOptions.Icon = Resources.meldevan;
    }

    public void LoadFromStream(Stream s, string saveFileName)
    {
        // The stream is read by the control as it loads the document.
        spreadsheetControl1.LoadDocument(s);
        // This is set after LoadDocument so it applies to the document just loaded, which the save
        // commands then target.
        spreadsheetControl1.Document.Options.Save.CurrentFileName = saveFileName;
    }

    /// <summary>
    /// The bar manager and controller are wrapped in BeginInit/EndInit so their settings apply
    /// together. MaxItemId is 11, one above the highest button Id of 10.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager componentResourceManager = new LocalizedComponentResourceManager(typeof(SpreadsheetViewer));
        spreadsheetControl1 = new SpreadsheetControl();
        barManager1 = new BarManager(components);
        commonBar1 = new CommonBar();
        spreadsheetCommandBarButtonItem1 = new SpreadsheetCommandBarButtonItem();
        spreadsheetCommandBarButtonItem2 = new SpreadsheetCommandBarButtonItem();
        spreadsheetCommandBarButtonItem3 = new SpreadsheetCommandBarButtonItem();
        spreadsheetCommandBarButtonItem4 = new SpreadsheetCommandBarButtonItem();
        spreadsheetCommandBarButtonItem5 = new SpreadsheetCommandBarButtonItem();
        spreadsheetCommandBarButtonItem6 = new SpreadsheetCommandBarButtonItem();
        spreadsheetCommandBarButtonItem7 = new SpreadsheetCommandBarButtonItem();
        spreadsheetCommandBarButtonItem8 = new SpreadsheetCommandBarButtonItem();
        spreadsheetCommandBarButtonItem9 = new SpreadsheetCommandBarButtonItem();
        spreadsheetCommandBarButtonItem10 = new SpreadsheetCommandBarButtonItem();
        spreadsheetCommandBarButtonItem11 = new SpreadsheetCommandBarButtonItem();
        barDockControlTop = new BarDockControl();
        barDockControlBottom = new BarDockControl();
        barDockControlLeft = new BarDockControl();
        barDockControlRight = new BarDockControl();
        spreadsheetBarController1 = new SpreadsheetBarController(components);
        ((ISupportInitialize)barManager1).BeginInit();
        ((ISupportInitialize)spreadsheetBarController1).BeginInit();
        SuspendLayout();
        componentResourceManager.ApplyResources(spreadsheetControl1, "spreadsheetControl1");
        spreadsheetControl1.MenuManager = barManager1;
        spreadsheetControl1.Name = "spreadsheetControl1";
        barManager1.Bars.AddRange([commonBar1]);
        barManager1.DockControls.Add(barDockControlTop);
        barManager1.DockControls.Add(barDockControlBottom);
        barManager1.DockControls.Add(barDockControlLeft);
        barManager1.DockControls.Add(barDockControlRight);
        barManager1.Form = this;
        barManager1.Items.AddRange([spreadsheetCommandBarButtonItem1, spreadsheetCommandBarButtonItem2, spreadsheetCommandBarButtonItem3, spreadsheetCommandBarButtonItem4, spreadsheetCommandBarButtonItem5, spreadsheetCommandBarButtonItem6, spreadsheetCommandBarButtonItem7, spreadsheetCommandBarButtonItem8, spreadsheetCommandBarButtonItem9, spreadsheetCommandBarButtonItem10, spreadsheetCommandBarButtonItem11]);
        barManager1.MaxItemId = 11;
        commonBar1.Control = spreadsheetControl1;
        commonBar1.DockCol = 0;
        commonBar1.DockRow = 0;
        commonBar1.DockStyle = BarDockStyle.Top;
        commonBar1.LinksPersistInfo.AddRange(new LinkPersistInfo[]
        {
            new (spreadsheetCommandBarButtonItem1),
            new (spreadsheetCommandBarButtonItem2),
            new (spreadsheetCommandBarButtonItem3),
            new (spreadsheetCommandBarButtonItem4),
            new (spreadsheetCommandBarButtonItem5),
            new (spreadsheetCommandBarButtonItem6),
            new (spreadsheetCommandBarButtonItem7),
            new (spreadsheetCommandBarButtonItem8),
            new (spreadsheetCommandBarButtonItem9),
            new (spreadsheetCommandBarButtonItem10),
            new (spreadsheetCommandBarButtonItem11)
        });
        commonBar1.OptionsBar.AllowQuickCustomization = false;
        commonBar1.OptionsBar.DisableClose = true;
        commonBar1.OptionsBar.DisableCustomization = true;
        commonBar1.OptionsBar.DrawDragBorder = false;
        commonBar1.OptionsBar.UseWholeRow = true;
        spreadsheetCommandBarButtonItem1.CommandName = "FileNew";
        spreadsheetCommandBarButtonItem1.Id = 0;
        spreadsheetCommandBarButtonItem1.Name = "spreadsheetCommandBarButtonItem1";
        spreadsheetCommandBarButtonItem2.CommandName = "FileOpen";
        spreadsheetCommandBarButtonItem2.Id = 1;
        spreadsheetCommandBarButtonItem2.Name = "spreadsheetCommandBarButtonItem2";
        spreadsheetCommandBarButtonItem3.CommandName = "FileSave";
        spreadsheetCommandBarButtonItem3.Id = 2;
        spreadsheetCommandBarButtonItem3.Name = "spreadsheetCommandBarButtonItem3";
        spreadsheetCommandBarButtonItem4.CommandName = "FileSaveAs";
        spreadsheetCommandBarButtonItem4.Id = 3;
        spreadsheetCommandBarButtonItem4.Name = "spreadsheetCommandBarButtonItem4";
        spreadsheetCommandBarButtonItem5.CommandName = "FileQuickPrint";
        spreadsheetCommandBarButtonItem5.Id = 4;
        spreadsheetCommandBarButtonItem5.Name = "spreadsheetCommandBarButtonItem5";
        spreadsheetCommandBarButtonItem6.CommandName = "FilePrint";
        spreadsheetCommandBarButtonItem6.Id = 5;
        spreadsheetCommandBarButtonItem6.Name = "spreadsheetCommandBarButtonItem6";
        spreadsheetCommandBarButtonItem7.CommandName = "FilePrintPreview";
        spreadsheetCommandBarButtonItem7.Id = 6;
        spreadsheetCommandBarButtonItem7.Name = "spreadsheetCommandBarButtonItem7";
        spreadsheetCommandBarButtonItem8.CommandName = "FileUndo";
        spreadsheetCommandBarButtonItem8.Id = 7;
        spreadsheetCommandBarButtonItem8.Name = "spreadsheetCommandBarButtonItem8";
        spreadsheetCommandBarButtonItem9.CommandName = "FileRedo";
        spreadsheetCommandBarButtonItem9.Id = 8;
        spreadsheetCommandBarButtonItem9.Name = "spreadsheetCommandBarButtonItem9";
        spreadsheetCommandBarButtonItem10.CommandName = "FileEncrypt";
        spreadsheetCommandBarButtonItem10.Id = 9;
        spreadsheetCommandBarButtonItem10.Name = "spreadsheetCommandBarButtonItem10";
        spreadsheetCommandBarButtonItem11.CommandName = "FileShowDocumentProperties";
        spreadsheetCommandBarButtonItem11.Id = 10;
        spreadsheetCommandBarButtonItem11.Name = "spreadsheetCommandBarButtonItem11";
        barDockControlTop.CausesValidation = false;
        componentResourceManager.ApplyResources(barDockControlTop, "barDockControlTop");
        barDockControlTop.Manager = barManager1;
        barDockControlBottom.CausesValidation = false;
        componentResourceManager.ApplyResources(barDockControlBottom, "barDockControlBottom");
        barDockControlBottom.Manager = barManager1;
        barDockControlLeft.CausesValidation = false;
        componentResourceManager.ApplyResources(barDockControlLeft, "barDockControlLeft");
        barDockControlLeft.Manager = barManager1;
        barDockControlRight.CausesValidation = false;
        componentResourceManager.ApplyResources(barDockControlRight, "barDockControlRight");
        barDockControlRight.Manager = barManager1;
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem1);
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem2);
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem3);
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem4);
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem5);
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem6);
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem7);
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem8);
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem9);
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem10);
        spreadsheetBarController1.BarItems.Add(spreadsheetCommandBarButtonItem11);
        spreadsheetBarController1.Control = spreadsheetControl1;
        componentResourceManager.ApplyResources(this, "$this");
        Controls.Add(spreadsheetControl1);
        Controls.Add(barDockControlLeft);
        Controls.Add(barDockControlRight);
        Controls.Add(barDockControlBottom);
        Controls.Add(barDockControlTop);
        Name = "SpreadsheetViewer";
        WindowState = FormWindowState.Maximized;
        ((ISupportInitialize)barManager1).EndInit();
        ((ISupportInitialize)spreadsheetBarController1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
