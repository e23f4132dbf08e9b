/*
 * Offers two fixed reports in a list, along with a date and a with-produced option. The entry
 * selected in the list is passed to the command's preview. OK keeps the dialog open and a double
 * click previews directly. The date and the option are exposed through Date and WithProduced.
 */
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.Views.InvoicingPlan
{
    /// <summary>
    /// Dialog choosing between the payment plan and the instalment note of the selected plan.
    /// </summary>
    public class InvoicingPlanView : MeldeVanDialog, IInvoicingPlanView
    {
        private IInvoicingPlanViewCommand _command;
        private readonly ListBoxControl listBoxControl1 = new() { Dock = DockStyle.Fill };
        private readonly DateEdit dateEdit1 = new() { Dock = DockStyle.Bottom };
        private readonly CheckEdit chkWithProduced = new() { Dock = DockStyle.Bottom };

        public InvoicingPlanView(IInvoicingPlanViewCommand command)
        {
            _command = command;

            // Both controls are docked at the bottom; the one added later is outermost, so
            // chkWithProduced sits below dateEdit1.
            Controls.Add(listBoxControl1);
            Controls.Add(dateEdit1);
            Controls.Add(chkWithProduced);
            chkWithProduced.Properties.Caption = Resources.WithProduced;

            // Each entry pairs a display text with the report name, which becomes its Value.
            listBoxControl1.DataSource = new List<ListItem>
            {
                new(Resources.InvoicingPlan, ReportNames.InvoicingPlan.Betalingsplan),
                new(Resources.RepaymentNote, ReportNames.InvoicingPlan.Avdragsnota)
            };
            listBoxControl1.DisplayMember = nameof(ListItem.Text);
            listBoxControl1.ValueMember = nameof(ListItem.Value);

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
            Caption = Resources.InvoicingPlanReport;

            listBoxControl1.OnAsyncDoubleClick((_, _) => ShowPreviewAsync()).DisposeWhen(this);
        }

        public void WithCommand(IInvoicingPlanViewCommand command) => _command = command;

        public DateTime? Date
        {
            get => dateEdit1.EditValue as DateTime?;
            set => dateEdit1.EditValue = value;
        }

        public bool WithProduced => chkWithProduced.Checked;

        private Task ShowPreviewAsync() =>
            WithProgressBarAsync(() => _command.ShowPrintPreviewAsync(listBoxControl1.SelectedItem as ListItem));
    }
}
