using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.CopyProject
{
  public partial class CopyProjectView
  {
    private IContainer components;
    private TextEdit editProjectName;
    private CheckEdit chkCopyDescription;
    private CheckEdit chkCopyCalculation;
    private CheckEdit chkCopyNotes;
    private CheckEdit chkCopySubcontracting;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlItem layoutControlItem1;
    private LayoutControlItem layoutControlItem2;
    private LayoutControlItem layoutControlItem3;
    private LayoutControlItem layoutControlItem4;
    private LayoutControlItem layoutControlItem5;
    private CheckEdit chkCopyProjectUsers;
    private LayoutControlItem layoutControlItem6;
    private CheckEdit chkCopyMeasureSettings;
    private LayoutControlItem layoutControlItem7;
    private CheckEdit chkCopyMeasurements;
    private LayoutControlItem layoutControlItem8;
    private RadioGroup radioMode;
    private LayoutControlItem layoutControlItem9;
    private CheckEdit chkCopyRevision;
    private LayoutControlItem layoutControlItem10;

    protected override void Dispose(bool disposing)
    {
      if(disposing && components != null)
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      ComponentResourceManager resources = new LocalizedComponentResourceManager(typeof(CopyProjectView));
      editProjectName = new TextEdit();
      layoutControl1 = new LayoutControl();
      chkCopyRevision = new CheckEdit();
      radioMode = new RadioGroup();
      chkCopyMeasurements = new CheckEdit();
      chkCopyMeasureSettings = new CheckEdit();
      chkCopyProjectUsers = new CheckEdit();
      chkCopySubcontracting = new CheckEdit();
      chkCopyNotes = new CheckEdit();
      chkCopyCalculation = new CheckEdit();
      chkCopyDescription = new CheckEdit();
      layoutControlGroup1 = new LayoutControlGroup();
      layoutControlItem1 = new LayoutControlItem();
      layoutControlItem2 = new LayoutControlItem();
      layoutControlItem3 = new LayoutControlItem();
      layoutControlItem4 = new LayoutControlItem();
      layoutControlItem5 = new LayoutControlItem();
      layoutControlItem6 = new LayoutControlItem();
      layoutControlItem7 = new LayoutControlItem();
      layoutControlItem8 = new LayoutControlItem();
      layoutControlItem9 = new LayoutControlItem();
      layoutControlItem10 = new LayoutControlItem();
      ((ISupportInitialize)editProjectName.Properties).BeginInit();
      ((ISupportInitialize)layoutControl1).BeginInit();
      layoutControl1.SuspendLayout();
      ((ISupportInitialize)chkCopyRevision.Properties).BeginInit();
      ((ISupportInitialize)radioMode.Properties).BeginInit();
      ((ISupportInitialize)chkCopyMeasurements.Properties).BeginInit();
      ((ISupportInitialize)chkCopyMeasureSettings.Properties).BeginInit();
      ((ISupportInitialize)chkCopyProjectUsers.Properties).BeginInit();
      ((ISupportInitialize)chkCopySubcontracting.Properties).BeginInit();
      ((ISupportInitialize)chkCopyNotes.Properties).BeginInit();
      ((ISupportInitialize)chkCopyCalculation.Properties).BeginInit();
      ((ISupportInitialize)chkCopyDescription.Properties).BeginInit();
      ((ISupportInitialize)layoutControlGroup1).BeginInit();
      ((ISupportInitialize)layoutControlItem1).BeginInit();
      ((ISupportInitialize)layoutControlItem2).BeginInit();
      ((ISupportInitialize)layoutControlItem3).BeginInit();
      ((ISupportInitialize)layoutControlItem4).BeginInit();
      ((ISupportInitialize)layoutControlItem5).BeginInit();
      ((ISupportInitialize)layoutControlItem6).BeginInit();
      ((ISupportInitialize)layoutControlItem7).BeginInit();
      ((ISupportInitialize)layoutControlItem8).BeginInit();
      ((ISupportInitialize)layoutControlItem9).BeginInit();
      ((ISupportInitialize)layoutControlItem10).BeginInit();
      SuspendLayout();
      // 
      // editProjectName
      // 
      resources.ApplyResources(editProjectName, "editProjectName");
      editProjectName.Name = "editProjectName";
      editProjectName.StyleController = layoutControl1;
      editProjectName.EditValueChanging += editProjectName_EditValueChanging;
      // 
      // layoutControl1
      // 
      layoutControl1.Controls.Add(chkCopyRevision);
      layoutControl1.Controls.Add(radioMode);
      layoutControl1.Controls.Add(chkCopyMeasurements);
      layoutControl1.Controls.Add(chkCopyMeasureSettings);
      layoutControl1.Controls.Add(chkCopyProjectUsers);
      layoutControl1.Controls.Add(chkCopySubcontracting);
      layoutControl1.Controls.Add(chkCopyNotes);
      layoutControl1.Controls.Add(chkCopyCalculation);
      layoutControl1.Controls.Add(chkCopyDescription);
      layoutControl1.Controls.Add(editProjectName);
      resources.ApplyResources(layoutControl1, "layoutControl1");
      layoutControl1.Name = "layoutControl1";
      layoutControl1.Root = layoutControlGroup1;
      // 
      // chkCopyRevision
      // 
      resources.ApplyResources(chkCopyRevision, "chkCopyRevision");
      chkCopyRevision.Name = "chkCopyRevision";
      chkCopyRevision.Properties.Caption = resources.GetString("chkCopyRevision.Properties.Caption");
      chkCopyRevision.StyleController = layoutControl1;
      // 
      // radioMode
      // 
      resources.ApplyResources(radioMode, "radioMode");
      radioMode.Name = "radioMode";
      radioMode.Properties.Appearance.BackColor = Color.Transparent;
      radioMode.Properties.Appearance.Options.UseBackColor = true;
      radioMode.Properties.BorderStyle = BorderStyles.NoBorder;
      radioMode.Properties.Items.AddRange(new[]
      {
        new RadioGroupItem(resources.GetString("radioMode.Properties.Items"), resources.GetString("radioMode.Properties.Items1")),
        new RadioGroupItem(resources.GetString("radioMode.Properties.Items2"), resources.GetString("radioMode.Properties.Items3"))
      });
      radioMode.StyleController = layoutControl1;
      // 
      // chkCopyMeasurements
      // 
      resources.ApplyResources(chkCopyMeasurements, "chkCopyMeasurements");
      chkCopyMeasurements.Name = "chkCopyMeasurements";
      chkCopyMeasurements.Properties.Caption = resources.GetString("chkCopyMeasurements.Properties.Caption");
      chkCopyMeasurements.StyleController = layoutControl1;
      // 
      // chkCopyMeasureSettings
      // 
      resources.ApplyResources(chkCopyMeasureSettings, "chkCopyMeasureSettings");
      chkCopyMeasureSettings.Name = "chkCopyMeasureSettings";
      chkCopyMeasureSettings.Properties.Caption = resources.GetString("chkCopyMeasureSettings.Properties.Caption");
      chkCopyMeasureSettings.StyleController = layoutControl1;
      // 
      // chkCopyProjectUsers
      // 
      resources.ApplyResources(chkCopyProjectUsers, "chkCopyProjectUsers");
      chkCopyProjectUsers.Name = "chkCopyProjectUsers";
      chkCopyProjectUsers.Properties.Caption = resources.GetString("chkCopyProjectUsers.Properties.Caption");
      chkCopyProjectUsers.StyleController = layoutControl1;
      // 
      // chkCopySubcontracting
      // 
      resources.ApplyResources(chkCopySubcontracting, "chkCopySubcontracting");
      chkCopySubcontracting.Name = "chkCopySubcontracting";
      chkCopySubcontracting.Properties.Caption = resources.GetString("chkCopySubcontracting.Properties.Caption");
      chkCopySubcontracting.StyleController = layoutControl1;
      // 
      // chkCopyNotes
      // 
      resources.ApplyResources(chkCopyNotes, "chkCopyNotes");
      chkCopyNotes.Name = "chkCopyNotes";
      chkCopyNotes.Properties.Caption = resources.GetString("chkCopyNotes.Properties.Caption");
      chkCopyNotes.StyleController = layoutControl1;
      // 
      // chkCopyCalculation
      // 
      resources.ApplyResources(chkCopyCalculation, "chkCopyCalculation");
      chkCopyCalculation.Name = "chkCopyCalculation";
      chkCopyCalculation.Properties.Caption = resources.GetString("chkCopyCalculation.Properties.Caption");
      chkCopyCalculation.StyleController = layoutControl1;
      // 
      // chkCopyDescription
      // 
      resources.ApplyResources(chkCopyDescription, "chkCopyDescription");
      chkCopyDescription.Name = "chkCopyDescription";
      chkCopyDescription.Properties.Caption = resources.GetString("chkCopyDescription.Properties.Caption");
      chkCopyDescription.Properties.ReadOnly = true;
      chkCopyDescription.StyleController = layoutControl1;
      // 
      // layoutControlGroup1
      // 
      layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
      layoutControlGroup1.GroupBordersVisible = false;
      layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
      {
        layoutControlItem1,
        layoutControlItem2,
        layoutControlItem3,
        layoutControlItem4,
        layoutControlItem5,
        layoutControlItem6,
        layoutControlItem7,
        layoutControlItem8,
        layoutControlItem9,
        layoutControlItem10
      });
      layoutControlGroup1.Name = "layoutControlGroup1";
      layoutControlGroup1.Size = new Size(400, 294);
      layoutControlGroup1.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      layoutControlItem1.Control = editProjectName;
      layoutControlItem1.Location = new Point(0, 0);
      layoutControlItem1.Name = "layoutControlItem1";
      layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
      layoutControlItem1.Size = new Size(380, 26);
      resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
      layoutControlItem1.TextSize = new Size(63, 13);
      // 
      // layoutControlItem2
      // 
      layoutControlItem2.Control = chkCopyDescription;
      layoutControlItem2.Location = new Point(0, 72);
      layoutControlItem2.Name = "layoutControlItem2";
      layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
      layoutControlItem2.Size = new Size(380, 26);
      resources.ApplyResources(layoutControlItem2, "layoutControlItem2");
      layoutControlItem2.TextSize = new Size(63, 13);
      // 
      // layoutControlItem3
      // 
      layoutControlItem3.Control = chkCopyCalculation;
      layoutControlItem3.Location = new Point(0, 98);
      layoutControlItem3.Name = "layoutControlItem3";
      layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
      layoutControlItem3.Size = new Size(380, 26);
      resources.ApplyResources(layoutControlItem3, "layoutControlItem3");
      layoutControlItem3.TextSize = new Size(63, 13);
      // 
      // layoutControlItem4
      // 
      layoutControlItem4.Control = chkCopyNotes;
      layoutControlItem4.Location = new Point(0, 124);
      layoutControlItem4.Name = "layoutControlItem4";
      layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
      layoutControlItem4.Size = new Size(380, 26);
      resources.ApplyResources(layoutControlItem4, "layoutControlItem4");
      layoutControlItem4.TextSize = new Size(63, 13);
      // 
      // layoutControlItem5
      // 
      layoutControlItem5.Control = chkCopySubcontracting;
      layoutControlItem5.Location = new Point(0, 150);
      layoutControlItem5.Name = "layoutControlItem5";
      layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
      layoutControlItem5.Size = new Size(380, 26);
      resources.ApplyResources(layoutControlItem5, "layoutControlItem5");
      layoutControlItem5.TextSize = new Size(63, 13);
      // 
      // layoutControlItem6
      // 
      layoutControlItem6.Control = chkCopyProjectUsers;
      layoutControlItem6.Location = new Point(0, 176);
      layoutControlItem6.Name = "layoutControlItem6";
      layoutControlItem6.Size = new Size(380, 24);
      resources.ApplyResources(layoutControlItem6, "layoutControlItem6");
      layoutControlItem6.TextSize = new Size(63, 13);
      // 
      // layoutControlItem7
      // 
      layoutControlItem7.Control = chkCopyMeasureSettings;
      layoutControlItem7.Location = new Point(0, 200);
      layoutControlItem7.Name = "layoutControlItem7";
      layoutControlItem7.Size = new Size(380, 24);
      resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
      layoutControlItem7.TextSize = new Size(63, 13);
      // 
      // layoutControlItem8
      // 
      layoutControlItem8.Control = chkCopyMeasurements;
      layoutControlItem8.Location = new Point(0, 224);
      layoutControlItem8.Name = "layoutControlItem8";
      layoutControlItem8.Size = new Size(380, 24);
      resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
      layoutControlItem8.TextSize = new Size(63, 13);
      // 
      // layoutControlItem9
      // 
      layoutControlItem9.Control = radioMode;
      layoutControlItem9.Location = new Point(0, 26);
      layoutControlItem9.Name = "layoutControlItem9";
      layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
      layoutControlItem9.Size = new Size(380, 46);
      resources.ApplyResources(layoutControlItem9, "layoutControlItem9");
      layoutControlItem9.TextSize = new Size(63, 13);
      layoutControlItem9.Visibility = LayoutVisibility.Never;
      // 
      // layoutControlItem10
      // 
      layoutControlItem10.Control = chkCopyRevision;
      layoutControlItem10.Location = new Point(0, 248);
      layoutControlItem10.Name = "layoutControlItem10";
      layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
      layoutControlItem10.Size = new Size(380, 26);
      resources.ApplyResources(layoutControlItem10, "layoutControlItem10");
      layoutControlItem10.TextSize = new Size(63, 13);
      // 
      // CopyProjectView
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(layoutControl1);
      Name = "CopyProjectView";
      ((ISupportInitialize)editProjectName.Properties).EndInit();
      ((ISupportInitialize)layoutControl1).EndInit();
      layoutControl1.ResumeLayout(false);
      ((ISupportInitialize)chkCopyRevision.Properties).EndInit();
      ((ISupportInitialize)radioMode.Properties).EndInit();
      ((ISupportInitialize)chkCopyMeasurements.Properties).EndInit();
      ((ISupportInitialize)chkCopyMeasureSettings.Properties).EndInit();
      ((ISupportInitialize)chkCopyProjectUsers.Properties).EndInit();
      ((ISupportInitialize)chkCopySubcontracting.Properties).EndInit();
      ((ISupportInitialize)chkCopyNotes.Properties).EndInit();
      ((ISupportInitialize)chkCopyCalculation.Properties).EndInit();
      ((ISupportInitialize)chkCopyDescription.Properties).EndInit();
      ((ISupportInitialize)layoutControlGroup1).EndInit();
      ((ISupportInitialize)layoutControlItem1).EndInit();
      ((ISupportInitialize)layoutControlItem2).EndInit();
      ((ISupportInitialize)layoutControlItem3).EndInit();
      ((ISupportInitialize)layoutControlItem4).EndInit();
      ((ISupportInitialize)layoutControlItem5).EndInit();
      ((ISupportInitialize)layoutControlItem6).EndInit();
      ((ISupportInitialize)layoutControlItem7).EndInit();
      ((ISupportInitialize)layoutControlItem8).EndInit();
      ((ISupportInitialize)layoutControlItem9).EndInit();
      ((ISupportInitialize)layoutControlItem10).EndInit();
      ResumeLayout(false);
    }
  }
}
