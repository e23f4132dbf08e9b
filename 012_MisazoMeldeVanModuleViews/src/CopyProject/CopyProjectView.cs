/*
 * Shows a dialog that gathers options for copying a project and passes them, with the new
 * project's name, to the command given in the constructor or later through WithCommand. The mode
 * radio group chooses between a full copy (index 0) and a custom copy (index 1). Switching mode
 * refills the name box and enables or disables every option checkbox. OK stays disabled until the
 * name has non-whitespace text. Pressing OK packs the mode and checkbox states into a
 * CopyProjectOption, locks the dialog while the command's CopyAsync runs, and closes the dialog
 * once it returns.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Module.Views.CopyProject
{
  [Localization("e4648ea3-e0f5-4293-88fd-ac56e59c312c")]
  public partial class CopyProjectView : MeldeVanDialog, ICopyProjectView
  {
    private ICopyProjectViewCommand _command;

    /// <summary>
    /// Replaces the command set by the constructor, so later OK clicks and mode switches use the
    /// new one.
    /// </summary>
    public void WithCommand(ICopyProjectViewCommand command)
    {
      _command = command;
    }

    public CopyProjectView(ICopyProjectViewCommand command)
    {
      _command = command;
      InitializeComponent();
      radioMode.Properties.Items[0].Description = Properties.Resources.ProjectCopyFull;
      radioMode.Properties.Items[1].Description = Properties.Resources.ProjectCopyPartial;
      Caption = Properties.Resources.CopyProject;

      CreateButtons(
        new[] { DialogResult.OK, DialogResult.Cancel },
        buttons =>
        {
          // OK starts disabled because the name box is empty until a mode has been applied.
          buttons[DialogResult.OK].Enabled = false;

          buttons[DialogResult.OK].OnAsyncClick(btnOk_ClickAsync)
            .DisposeWhen(this);
        });

      radioMode.OnAsyncSelectedIndexChanged(RadioMode_SelectedIndexChangedAsync);
    }

    private bool FullCopy => radioMode.SelectedIndex == 0;

    private string ProjectName => editProjectName.Text;

    private bool CopyCalculation => chkCopyCalculation.Checked;

    private bool CopyNotes => chkCopyNotes.Checked;

    private bool CopySubcontracting => chkCopySubcontracting.Checked;

    private bool CopyProjectUsers => chkCopyProjectUsers.Checked;

    private bool CopyMeasureSettings => chkCopyMeasureSettings.Checked;

    private bool CopyMeasurements => chkCopyMeasurements.Checked;

    private bool CopyRevision => chkCopyRevision.Checked;

    /// <summary>
    /// Write-only. True shows the wait cursor and progress bar and disables both buttons, so the
    /// copy cannot be started twice or cancelled while it runs. False restores all of them. The
    /// Buttons null checks skip the button changes when no buttons exist.
    /// </summary>
    private bool IsBusy
    {
      set
      {
        if(value)
        {
          Cursor = Cursors.WaitCursor;
          if(Buttons != null)
          {
            Buttons[DialogResult.OK].Enabled = false;
            Buttons[DialogResult.Cancel].Enabled = false;
          }

          ShowProgressBar(false);
        }
        else
        {
          Cursor = Cursors.Default;
          if(Buttons != null)
          {
            Buttons[DialogResult.OK].Enabled = true;
            Buttons[DialogResult.Cancel].Enabled = true;
          }

          HideProgressBar();
        }
      }
    }

    /// <summary>
    /// The dialog opens in custom mode, with an empty name, OK disabled and every checkbox enabled.
    /// </summary>
    protected override async Task ViewReadyAsync()
    {
      await ToggleCustomModeAsync(true);
    }

    private async Task RadioMode_SelectedIndexChangedAsync(object sender, EventArgs e)
    {
      await ToggleCustomModeAsync(radioMode.SelectedIndex == 1);
    }

    private async Task btnOk_ClickAsync(object sender, EventArgs e)
    {
      // The result is reset to None so the dialog is not closed by it before the copy finishes.
      // Close is called only after CopyAsync returns.
      DialogResult = DialogResult.None;
      // Checkbox states are sent even for a full copy. In that mode the boxes are disabled but
      // keep their last values.
      var options = new CopyProjectOption
      {
        Full = FullCopy,
        Notes = CopyNotes,
        Calculations = CopyCalculation,
        Tenders = CopySubcontracting,
        Users = CopyProjectUsers,
        MeasurementSettings = CopyMeasureSettings,
        Measurements = CopyMeasurements,
        Revisions = CopyRevision
      };

      IsBusy = true;
      try
      {
        await _command.CopyAsync(options, ProjectName);
      }
      finally
      {
        IsBusy = false;
      }
      // If CopyAsync throws, the finally block still ends the busy state, but this line is skipped
      // and the dialog stays open.
      Close();
    }

    private void editProjectName_EditValueChanging(object sender, ChangingEventArgs e)
    {
      if(Buttons != null)
      {
        // OK stays enabled only while the name has non-whitespace text. The check reads e.NewValue,
        // because during EditValueChanging the editor's Text still holds the text from before the edit.
        Buttons[DialogResult.OK].Enabled = !string.IsNullOrWhiteSpace(e.NewValue?.ToString());
      }
    }

    private async Task ToggleCustomModeAsync(bool custom)
    {
      // Custom mode clears the name. Full mode fills it with the current project name, an
      // underscore and today's date in the culture's short date pattern, for example "Alpha_"
      // followed by that date.
      editProjectName.Text = custom ? string.Empty : await _command.GetProjectNameAsync() + "_" + DateTime.Now.ToString("d");

      if(Buttons != null)
      {
        // This is rechecked here because code has just replaced the name.
        Buttons[DialogResult.OK].Enabled = !string.IsNullOrWhiteSpace(editProjectName.Text);
      }

      chkCopyRevision.Enabled = custom;
      chkCopyCalculation.Enabled = custom;
      chkCopyDescription.Enabled = custom;
      chkCopyMeasurements.Enabled = custom;
      chkCopyMeasureSettings.Enabled = custom;
      chkCopyNotes.Enabled = custom;
      chkCopyProjectUsers.Enabled = custom;
      chkCopySubcontracting.Enabled = custom;
    }
  }
}
