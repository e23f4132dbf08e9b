/*
 * Lets the user pick an incoming-invoice report, set its filters and preview it without closing
 * the dialog. The report list and the lookup sources come in through setters, and the chosen
 * values go out through getters. Both the OK button and a double click on the list run the same
 * preview inside the progress bar. The supplier lookup is bound from the command's customer list
 * only after the command's ViewReadyAsync completes.
 */
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Reports.Properties;
using CustomerEntity = Misazo.MeldeVan.Domain.Entities.Customer;

namespace Misazo.MeldeVan.Reports.Views.IncomingInvoicesReport
{
    /// <summary>
    /// Dialog choosing the incoming-invoice report and its filters: period by date type, supplier,
    /// resource group, location code and project. An empty filter means no filter.
    /// </summary>
    public class IncomingInvoicesReportView : MeldeVanDialog, IIncomingInvoicesReportView
    {
        /// <summary>
        /// Not readonly because WithCommand can replace it. Handlers read it when they run.
        /// </summary>
        private IIncomingInvoicesReportViewCommand _command;
        private readonly ListBoxControl listBoxControl1 = new() { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel panelFilters = new() { Dock = DockStyle.Right, Width = 240, FlowDirection = FlowDirection.TopDown };
        private readonly LookUpEdit lookUpDateType = new() { Width = 230 };
        private readonly DateEdit dateEdit1 = new() { Width = 230 };
        private readonly DateEdit dateEdit2 = new() { Width = 230 };
        private readonly LookUpEdit lookUpCustomer = new() { Width = 230 };
        private readonly LookUpEdit lookUpResourceGroup = new() { Width = 230 };
        private readonly LookUpEdit lookUpCostGroup = new() { Width = 230 };
        private readonly LookUpEdit lookUpProject = new() { Width = 230 };

        public IncomingInvoicesReportView(IIncomingInvoicesReportViewCommand command)
        {
            _command = command;

            panelFilters.Controls.AddRange([
                NewLabel(Resources.DateType), lookUpDateType, NewLabel(Resources.DateFrom), dateEdit1, NewLabel(Resources.DateTo), dateEdit2,
                NewLabel(Resources.Supplier), lookUpCustomer, NewLabel(Resources.ResourceGroup), lookUpResourceGroup,
                NewLabel(Resources.LocationCode), lookUpCostGroup, NewLabel(Resources.Project), lookUpProject]);
            Controls.Add(listBoxControl1);
            Controls.Add(panelFilters);

            // Each lookup's EditValue becomes the value member of the chosen row, which the
            // getters below cast back: Id to Guid? and ListItem.Value to InvoiceDateType.
            SetLookUp(lookUpDateType, nameof(ListItem.Text), nameof(ListItem.Value));
            SetLookUp(lookUpCustomer, nameof(CustomerEntity.Name), nameof(CustomerEntity.Id));
            SetLookUp(lookUpResourceGroup, nameof(ResourceGroup.Name), nameof(ResourceGroup.Id));
            SetLookUp(lookUpCostGroup, nameof(CostGroup.Code), nameof(CostGroup.Id));
            SetLookUp(lookUpProject, nameof(ProjectLookupItem.Name), nameof(ProjectLookupItem.Id));

            CreateButtons([DialogResult.OK, DialogResult.Cancel], buttons =>
            {
                buttons[DialogResult.OK].Text = Resources.View;
                buttons[DialogResult.OK].OnAsyncClick((_, _) =>
                {
                    // Keeps the dialog open after OK, so several previews can be shown in turn.
                    DialogResult = DialogResult.None;
                    return ShowPreviewAsync();
                }).DisposeWhen(this);
            });
            Caption = Resources.IncomingInvoicesReport;

            // A double click on a report previews it directly, just like OK, and leaves the dialog
            // open.
            listBoxControl1.OnAsyncDoubleClick((_, _) => ShowPreviewAsync()).DisposeWhen(this);
        }

        public void WithCommand(IIncomingInvoicesReportViewCommand command) => _command = command;

        public List<ListItem> DateTypes
        {
            get => lookUpDateType.Properties.DataSource as List<ListItem>;
            set => lookUpDateType.Properties.DataSource = value;
        }

        public InvoiceDateType DateType
        {
            // Any value that is not an InvoiceDateType, including no selection, reads as the
            // enum's default value.
            get => lookUpDateType.EditValue is InvoiceDateType type ? type : default;
            set => lookUpDateType.EditValue = value;
        }

        /// <summary>
        /// Either date may be null, and no order between Date1 and Date2 is enforced here.
        /// </summary>
        public DateTime? Date1 { get => dateEdit1.EditValue as DateTime?; set => dateEdit1.EditValue = value; }

        public DateTime? Date2 { get => dateEdit2.EditValue as DateTime?; set => dateEdit2.EditValue = value; }

        public List<ResourceGroup> ResourceGroups
        {
            get => lookUpResourceGroup.Properties.DataSource as List<ResourceGroup>;
            set => lookUpResourceGroup.Properties.DataSource = value;
        }

        /// <summary>
        /// A value of any type other than Guid also reads as null.
        /// </summary>
        public Guid? ResourceGroupId => lookUpResourceGroup.EditValue as Guid?;

        public List<CostGroup> CostGroups
        {
            get => lookUpCostGroup.Properties.DataSource as List<CostGroup>;
            set => lookUpCostGroup.Properties.DataSource = value;
        }

        public Guid? CostGroupId => lookUpCostGroup.EditValue as Guid?;

        public List<ProjectLookupItem> Projects
        {
            get => lookUpProject.Properties.DataSource as List<ProjectLookupItem>;
            set => lookUpProject.Properties.DataSource = value;
        }

        public Guid? ProjectId { get => lookUpProject.EditValue as Guid?; set => lookUpProject.EditValue = value; }

        /// <summary>
        /// Has no setter; the supplier source is bound in ViewReadyAsync instead of through a
        /// property.
        /// </summary>
        public Guid? CustomerId => lookUpCustomer.EditValue as Guid?;

        public List<ListItem> Reports
        {
            set
            {
                // Removes any items added directly before the new source is bound; the display and
                // value members are set again on every assignment.
                listBoxControl1.Items.Clear();
                listBoxControl1.DataSource = value;
                listBoxControl1.DisplayMember = nameof(ListItem.Text);
                listBoxControl1.ValueMember = nameof(ListItem.Value);
            }
        }

        /// <summary>
        /// Null when nothing is selected.
        /// </summary>
        public ListItem SelectedReport => listBoxControl1.SelectedItem as ListItem;

        protected override async Task ViewReadyAsync()
        {
            // The supplier source is bound only after this load completes, so it stays empty while
            // the progress bar runs.
            await WithProgressBarAsync(_command.ViewReadyAsync);
            // The suppliers come from the shared customer list, which stays current while open.
            lookUpCustomer.Properties.DataSource = _command.GetCustomerList().BindingList;
        }

        /// <summary>
        /// Shared by the OK button and the double click.
        /// </summary>
        private Task ShowPreviewAsync() => WithProgressBarAsync(_command.ShowPrintPreviewAsync);

        private static void SetLookUp(LookUpEdit lookUp, string displayMember, string valueMember)
        {
            lookUp.Properties.DisplayMember = displayMember;
            lookUp.Properties.ValueMember = valueMember;
        }

        private static LabelControl NewLabel(string text) => new() { Text = text, Width = 230 };
    }
}
