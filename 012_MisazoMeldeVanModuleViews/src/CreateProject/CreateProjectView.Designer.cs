using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace Misazo.MeldeVan.Module.Views.CreateProject;

partial class CreateProjectView
{
    private IContainer components = null;
    private LayoutControl layoutControl1;
    private LayoutControlGroup layoutControlGroup1;
    private TextEdit editName;
    private TextEdit editOfferNumber;
    private LookUpEdit editCustomer;
    private TextEdit editPartnerName;
    private TextEdit editPartnerContact;
    private TextEdit editPartnerEmail;
    private RadioGroup radioImport;
    private LayoutControlItem layoutItemName;
    private LayoutControlItem layoutItemOfferNumber;
    private LayoutControlItem layoutItemCustomer;
    private LayoutControlGroup layoutGroupPartner;
    private LayoutControlItem layoutItemPartnerName;
    private LayoutControlItem layoutItemPartnerContact;
    private LayoutControlItem layoutItemPartnerEmail;
    private LayoutControlItem layoutItemImport;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        layoutControl1 = new LayoutControl();
        editName = new TextEdit();
        editOfferNumber = new TextEdit();
        editCustomer = new LookUpEdit();
        editPartnerName = new TextEdit();
        editPartnerContact = new TextEdit();
        editPartnerEmail = new TextEdit();
        radioImport = new RadioGroup();
        layoutControlGroup1 = new LayoutControlGroup();
        layoutItemName = new LayoutControlItem();
        layoutItemOfferNumber = new LayoutControlItem();
        layoutItemCustomer = new LayoutControlItem();
        layoutGroupPartner = new LayoutControlGroup();
        layoutItemPartnerName = new LayoutControlItem();
        layoutItemPartnerContact = new LayoutControlItem();
        layoutItemPartnerEmail = new LayoutControlItem();
        layoutItemImport = new LayoutControlItem();
        ((ISupportInitialize)layoutControl1).BeginInit();
        layoutControl1.SuspendLayout();
        ((ISupportInitialize)editName.Properties).BeginInit();
        ((ISupportInitialize)editOfferNumber.Properties).BeginInit();
        ((ISupportInitialize)editCustomer.Properties).BeginInit();
        ((ISupportInitialize)editPartnerName.Properties).BeginInit();
        ((ISupportInitialize)editPartnerContact.Properties).BeginInit();
        ((ISupportInitialize)editPartnerEmail.Properties).BeginInit();
        ((ISupportInitialize)radioImport.Properties).BeginInit();
        ((ISupportInitialize)layoutControlGroup1).BeginInit();
        ((ISupportInitialize)layoutItemName).BeginInit();
        ((ISupportInitialize)layoutItemOfferNumber).BeginInit();
        ((ISupportInitialize)layoutItemCustomer).BeginInit();
        ((ISupportInitialize)layoutGroupPartner).BeginInit();
        ((ISupportInitialize)layoutItemPartnerName).BeginInit();
        ((ISupportInitialize)layoutItemPartnerContact).BeginInit();
        ((ISupportInitialize)layoutItemPartnerEmail).BeginInit();
        ((ISupportInitialize)layoutItemImport).BeginInit();
        SuspendLayout();
        // 
        // layoutControl1
        // 
        layoutControl1.Controls.Add(editName);
        layoutControl1.Controls.Add(editOfferNumber);
        layoutControl1.Controls.Add(editCustomer);
        layoutControl1.Controls.Add(editPartnerName);
        layoutControl1.Controls.Add(editPartnerContact);
        layoutControl1.Controls.Add(editPartnerEmail);
        layoutControl1.Controls.Add(radioImport);
        layoutControl1.Dock = DockStyle.Fill;
        layoutControl1.Location = new Point(0, 0);
        layoutControl1.Name = "layoutControl1";
        layoutControl1.Root = layoutControlGroup1;
        layoutControl1.Size = new Size(420, 270);
        // 
        // editName
        // 
        editName.Name = "editName";
        editName.StyleController = layoutControl1;
        // 
        // editOfferNumber
        // 
        editOfferNumber.Name = "editOfferNumber";
        editOfferNumber.StyleController = layoutControl1;
        // 
        // editCustomer
        // 
        editCustomer.Name = "editCustomer";
        editCustomer.Properties.Buttons.AddRange(new EditorButton[]
        {
            new EditorButton(ButtonPredefines.Combo),
            new EditorButton(ButtonPredefines.Plus)
        });
        editCustomer.Properties.DisplayMember = "Name";
        editCustomer.Properties.ValueMember = "Id";
        editCustomer.Properties.ShowFooter = false;
        editCustomer.Properties.ShowHeader = false;
        editCustomer.Properties.NullText = string.Empty;
        editCustomer.StyleController = layoutControl1;
        editCustomer.ButtonClick += editCustomer_ButtonClick;
        // 
        // editPartnerName
        // 
        editPartnerName.Name = "editPartnerName";
        editPartnerName.Properties.ReadOnly = true;
        editPartnerName.StyleController = layoutControl1;
        // 
        // editPartnerContact
        // 
        editPartnerContact.Name = "editPartnerContact";
        editPartnerContact.Properties.ReadOnly = true;
        editPartnerContact.StyleController = layoutControl1;
        // 
        // editPartnerEmail
        // 
        editPartnerEmail.Name = "editPartnerEmail";
        editPartnerEmail.Properties.ReadOnly = true;
        editPartnerEmail.StyleController = layoutControl1;
        // 
        // radioImport
        // 
        radioImport.Name = "radioImport";
        radioImport.Properties.Appearance.BackColor = Color.Transparent;
        radioImport.Properties.Appearance.Options.UseBackColor = true;
        radioImport.Properties.BorderStyle = BorderStyles.NoBorder;
        radioImport.Properties.Items.AddRange(new[]
        {
            new RadioGroupItem(BudgetImport.None, Properties.Resources.EmptyBudget),
            new RadioGroupItem(BudgetImport.Xml, Properties.Resources.ImportNs3459XmlFile),
            new RadioGroupItem(BudgetImport.Ama, Properties.Resources.ImportAmaFile)
        });
        radioImport.EditValue = BudgetImport.None;
        radioImport.StyleController = layoutControl1;
        // 
        // layoutControlGroup1
        // 
        layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
        {
            layoutItemName,
            layoutItemOfferNumber,
            layoutItemCustomer,
            layoutGroupPartner,
            layoutItemImport
        });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.Size = new Size(420, 270);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutItemName
        // 
        layoutItemName.Control = editName;
        layoutItemName.Location = new Point(0, 0);
        layoutItemName.Name = "layoutItemName";
        layoutItemName.Size = new Size(400, 24);
        layoutItemName.Text = Properties.Resources.Name;
        layoutItemName.TextSize = new Size(80, 13);
        // 
        // layoutItemOfferNumber
        // 
        layoutItemOfferNumber.Control = editOfferNumber;
        layoutItemOfferNumber.Location = new Point(0, 24);
        layoutItemOfferNumber.Name = "layoutItemOfferNumber";
        layoutItemOfferNumber.Size = new Size(400, 24);
        layoutItemOfferNumber.Text = Properties.Resources.OfferNumber;
        layoutItemOfferNumber.TextSize = new Size(80, 13);
        // 
        // layoutItemCustomer
        // 
        layoutItemCustomer.Control = editCustomer;
        layoutItemCustomer.Location = new Point(0, 48);
        layoutItemCustomer.Name = "layoutItemCustomer";
        layoutItemCustomer.Size = new Size(400, 24);
        layoutItemCustomer.Text = Properties.Resources.Customer;
        layoutItemCustomer.TextSize = new Size(80, 13);
        // 
        // layoutGroupPartner
        // 
        layoutGroupPartner.Items.AddRange(new BaseLayoutItem[]
        {
            layoutItemPartnerName,
            layoutItemPartnerContact,
            layoutItemPartnerEmail
        });
        layoutGroupPartner.Location = new Point(0, 72);
        layoutGroupPartner.Name = "layoutGroupPartner";
        layoutGroupPartner.Size = new Size(400, 114);
        layoutGroupPartner.Text = Properties.Resources.Partner;
        // Shown only once a partner has been found for the project.
        layoutGroupPartner.Visibility = LayoutVisibility.Never;
        // 
        // layoutItemPartnerName
        // 
        layoutItemPartnerName.Control = editPartnerName;
        layoutItemPartnerName.Location = new Point(0, 0);
        layoutItemPartnerName.Name = "layoutItemPartnerName";
        layoutItemPartnerName.Size = new Size(376, 24);
        layoutItemPartnerName.Text = Properties.Resources.Company;
        layoutItemPartnerName.TextSize = new Size(80, 13);
        // 
        // layoutItemPartnerContact
        // 
        layoutItemPartnerContact.Control = editPartnerContact;
        layoutItemPartnerContact.Location = new Point(0, 24);
        layoutItemPartnerContact.Name = "layoutItemPartnerContact";
        layoutItemPartnerContact.Size = new Size(376, 24);
        layoutItemPartnerContact.Text = Properties.Resources.ContactPerson;
        layoutItemPartnerContact.TextSize = new Size(80, 13);
        // 
        // layoutItemPartnerEmail
        // 
        layoutItemPartnerEmail.Control = editPartnerEmail;
        layoutItemPartnerEmail.Location = new Point(0, 48);
        layoutItemPartnerEmail.Name = "layoutItemPartnerEmail";
        layoutItemPartnerEmail.Size = new Size(376, 24);
        layoutItemPartnerEmail.Text = Properties.Resources.EMail;
        layoutItemPartnerEmail.TextSize = new Size(80, 13);
        // 
        // layoutItemImport
        // 
        layoutItemImport.Control = radioImport;
        layoutItemImport.Location = new Point(0, 186);
        layoutItemImport.Name = "layoutItemImport";
        layoutItemImport.Size = new Size(400, 64);
        layoutItemImport.Text = Properties.Resources.Budget;
        layoutItemImport.TextSize = new Size(80, 13);
        // 
        // CreateProjectView
        // 
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(layoutControl1);
        Name = "CreateProjectView";
        Size = new Size(420, 270);
        ((ISupportInitialize)layoutControl1).EndInit();
        layoutControl1.ResumeLayout(false);
        ((ISupportInitialize)editName.Properties).EndInit();
        ((ISupportInitialize)editOfferNumber.Properties).EndInit();
        ((ISupportInitialize)editCustomer.Properties).EndInit();
        ((ISupportInitialize)editPartnerName.Properties).EndInit();
        ((ISupportInitialize)editPartnerContact.Properties).EndInit();
        ((ISupportInitialize)editPartnerEmail.Properties).EndInit();
        ((ISupportInitialize)radioImport.Properties).EndInit();
        ((ISupportInitialize)layoutControlGroup1).EndInit();
        ((ISupportInitialize)layoutItemName).EndInit();
        ((ISupportInitialize)layoutItemOfferNumber).EndInit();
        ((ISupportInitialize)layoutItemCustomer).EndInit();
        ((ISupportInitialize)layoutGroupPartner).EndInit();
        ((ISupportInitialize)layoutItemPartnerName).EndInit();
        ((ISupportInitialize)layoutItemPartnerContact).EndInit();
        ((ISupportInitialize)layoutItemPartnerEmail).EndInit();
        ((ISupportInitialize)layoutItemImport).EndInit();
        ResumeLayout(false);
    }
}
