/*
 * Implements the machine register report dialog, with a list of report choices and a print date
 * check box. OK and a double-click on the list both ask the command for a preview while a progress
 * bar shows. WithCommand can replace the command given to the constructor, and the presenter calls
 * it; each call reads the field at that moment. Once the view is ready, the command's ViewReady
 * fills the list through the Reports setter.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.Views.MachineRegistryReport;

[Localization("d1b0003a-6d02-43e0-9ee7-ac2467bd14bc")]
public partial class MachineRegistryReportView : MeldeVanDialog, IMachineRegistryReportView
{
    private IMachineRegistryReportViewCommand _command;

    public void WithCommand(IMachineRegistryReportViewCommand command)
    {
        _command = command;
    }


		#region Construction

		/// <summary>
		/// Constructor. Set command dependency.
		/// </summary>
		/// <param name="command"></param>
		public MachineRegistryReportView(IMachineRegistryReportViewCommand command)
		{
            _command = command;
        InitializeComponent();

			CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel }, (buttons) =>
			{
				buttons[DialogResult.OK].Text = Resources.View;
				buttons[DialogResult.OK].OnAsyncClick(async (_, _) =>
				{
					// Resetting the result keeps the dialog open after OK, so it is still shown
					// once the preview has run.
					DialogResult = DialogResult.None;
					await WithProgressBarAsync(_command.ShowPrintPreviewAsync);
				}).DisposeWhen(this);
			});
			Caption = Resources.MachineRegisterReport;
			
		listBoxControl1.OnAsyncDoubleClick(btnPreview_ClickAsync).DisposeWhen(this);
        }
				
		protected override Task ViewReadyAsync()
		{
			_command.ViewReady();
			return Task.CompletedTask;
		}

		private async Task btnPreview_ClickAsync(object sender, EventArgs e)
		{
			await WithProgressBarAsync(_command.ShowPrintPreviewAsync);
		}
		#endregion

		#region Implementation of IMachineRegistryReportView
		public bool PrintDate => chkPrintDate.Checked;

		public List<ListItem> Reports
		{
			set
			{
				listBoxControl1.Items.Clear();
				listBoxControl1.DataSource = value;
				listBoxControl1.DisplayMember = "Text";
				listBoxControl1.ValueMember = "Value";
			}
		}

		/// <summary>
		/// Null when nothing is selected or the selected item is not a ListItem.
		/// </summary>
		public ListItem SelectedReport => listBoxControl1.SelectedItem as ListItem;

		#endregion
	}
