namespace Misazo.MeldeVan.Module.Views.Budgeting.Descriptions;

partial class DescriptionsView
{
    private void InitializeComponent()
    {
        tabControl = new DevExpress.XtraTab.XtraTabControl();
        tabPageDescription = new DevExpress.XtraTab.XtraTabPage();
        richDescription = new DevExpress.XtraRichEdit.RichEditControl();
        panelDescriptionButtons = new DevExpress.XtraEditors.PanelControl();
        btnRegenerateDescription = new DevExpress.XtraEditors.SimpleButton();
        btnEditWorkCodeText = new DevExpress.XtraEditors.SimpleButton();
        tabPageNotes = new DevExpress.XtraTab.XtraTabPage();
        tabPageExternalNotes = new DevExpress.XtraTab.XtraTabPage();
        richExternalNotes = new DevExpress.XtraRichEdit.RichEditControl();
        tabPageSubQuantities = new DevExpress.XtraTab.XtraTabPage();
        ((System.ComponentModel.ISupportInitialize)richDescription).BeginInit();
        ((System.ComponentModel.ISupportInitialize)richExternalNotes).BeginInit();
        tabPageDescription.SuspendLayout();
        panelDescriptionButtons.SuspendLayout();
        tabPageExternalNotes.SuspendLayout();
        SuspendLayout();
        // 
        // tabControl
        // 
        tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        tabControl.Name = "tabControl";
        tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { tabPageDescription, tabPageNotes, tabPageExternalNotes, tabPageSubQuantities });
        // 
        // tabPageDescription
        // 
        tabPageDescription.Controls.Add(richDescription);
        tabPageDescription.Controls.Add(panelDescriptionButtons);
        tabPageDescription.Name = "tabPageDescription";
        // 
        // richDescription
        // 
        richDescription.Dock = System.Windows.Forms.DockStyle.Fill;
        richDescription.Name = "richDescription";
        richDescription.ReadOnly = true;
        // 
        // panelDescriptionButtons
        // 
        panelDescriptionButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        panelDescriptionButtons.Controls.Add(btnRegenerateDescription);
        panelDescriptionButtons.Controls.Add(btnEditWorkCodeText);
        panelDescriptionButtons.Dock = System.Windows.Forms.DockStyle.Top;
        panelDescriptionButtons.Height = 30;
        panelDescriptionButtons.Name = "panelDescriptionButtons";
        // 
        // btnRegenerateDescription
        // 
        btnRegenerateDescription.Dock = System.Windows.Forms.DockStyle.Left;
        btnRegenerateDescription.Enabled = false;
        btnRegenerateDescription.Name = "btnRegenerateDescription";
        btnRegenerateDescription.Width = 140;
        // 
        // btnEditWorkCodeText
        // 
        btnEditWorkCodeText.Dock = System.Windows.Forms.DockStyle.Left;
        btnEditWorkCodeText.Enabled = false;
        btnEditWorkCodeText.Name = "btnEditWorkCodeText";
        btnEditWorkCodeText.Width = 100;
        // 
        // tabPageNotes
        // 
        tabPageNotes.Name = "tabPageNotes";
        // 
        // tabPageExternalNotes
        // 
        tabPageExternalNotes.Controls.Add(richExternalNotes);
        tabPageExternalNotes.Name = "tabPageExternalNotes";
        // 
        // richExternalNotes
        // 
        richExternalNotes.Dock = System.Windows.Forms.DockStyle.Fill;
        richExternalNotes.Name = "richExternalNotes";
        richExternalNotes.ReadOnly = true;
        // 
        // tabPageSubQuantities
        // 
        tabPageSubQuantities.Name = "tabPageSubQuantities";
        // 
        // DescriptionsView
        // 
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(tabControl);
        Name = "DescriptionsView";
        ((System.ComponentModel.ISupportInitialize)richDescription).EndInit();
        ((System.ComponentModel.ISupportInitialize)richExternalNotes).EndInit();
        tabPageDescription.ResumeLayout(false);
        panelDescriptionButtons.ResumeLayout(false);
        tabPageExternalNotes.ResumeLayout(false);
        ResumeLayout(false);
    }

    private DevExpress.XtraTab.XtraTabControl tabControl;
    private DevExpress.XtraTab.XtraTabPage tabPageDescription;
    private DevExpress.XtraRichEdit.RichEditControl richDescription;
    private DevExpress.XtraEditors.PanelControl panelDescriptionButtons;
    private DevExpress.XtraEditors.SimpleButton btnRegenerateDescription;
    private DevExpress.XtraEditors.SimpleButton btnEditWorkCodeText;
    private DevExpress.XtraTab.XtraTabPage tabPageNotes;
    private DevExpress.XtraTab.XtraTabPage tabPageExternalNotes;
    private DevExpress.XtraRichEdit.RichEditControl richExternalNotes;
    private DevExpress.XtraTab.XtraTabPage tabPageSubQuantities;
}
