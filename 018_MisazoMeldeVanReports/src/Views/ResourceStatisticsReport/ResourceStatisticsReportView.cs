/*
 * A WinForms dialog that lists the available reports and exposes the print date checkbox and the
 * current selection to the presenter. It forwards the ready and preview requests to the command it
 * holds.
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

namespace Misazo.MeldeVan.Reports.Views.ResourceStatisticsReport
{
	[LocalizationAttribute("8e93ef0a-75db-49cc-b837-3dbe374195c9")]		
	public partial class ResourceStatisticsReportView : MeldeVanDialog, IResourceStatisticsReportView
	{
		/// <summary>
		/// WithCommand overwrites the command passed to the constructor; the presenter calls it
		/// after construction so its own handlers take effect.
		/// </summary>
		private IResourceStatisticsReportViewCommand _command;		

		public void WithCommand(IResourceStatisticsReportViewCommand command)
		{
			_command = command;
		}

		public bool PrintDate => chkPrintDate.Checked;

		public List<ListItem> Reports
		{
			set
			{
				// The old items are cleared before rebinding, and each entry displays
				// ListItem.Text while carrying ListItem.Value.
				listBoxControl1.Items.Clear();
				listBoxControl1.DataSource = value;
				listBoxControl1.DisplayMember =nameof(ListItem.Text);
				listBoxControl1.ValueMember = nameof(ListItem.Value);
			}
		}

		public ListItem? SelectedReport => listBoxControl1.SelectedItem as ListItem;

		public ResourceStatisticsReportView(IResourceStatisticsReportViewCommand command)
		{
			_command = command;			
			InitializeComponent();

			CreateButtons(new DialogResult[] { DialogResult.OK, DialogResult.Cancel },(buttons) =>
			{
				buttons[DialogResult.OK].Text = Resources.View;

				buttons[DialogResult.OK].OnAsyncClick((_ ,__) =>
				{
					// Resetting DialogResult keeps the dialog open after OK, so the user can
					// preview several reports in turn.
					DialogResult = DialogResult.None;

					return WithProgressBarAsync(_command.ShowPrintPreviewAsync);
				}).DisposeWhen(this);
			});

			Caption = Resources.ResourceStatisticsReport;

			// A double-click runs the same preview path as OK, and both subscriptions are released
			// together with the form.
			listBoxControl1.OnAsyncDoubleClick(btnPreview_ClickAsync).DisposeWhen(this);
		}

		protected override Task ViewReadyAsync() => _command.ViewReadyAsync();		

		private Task btnPreview_ClickAsync(object sender, EventArgs e) => WithProgressBarAsync(_command.ShowPrintPreviewAsync);
	}
}
