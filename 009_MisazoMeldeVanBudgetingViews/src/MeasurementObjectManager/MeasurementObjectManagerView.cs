/*
 * A list view for measurement objects that rejects rows with a null or empty name before the
 * shared list-manager validation runs.
 */
using DevExpress.XtraGrid.Views.Base;
using Misazo.MeldeVan.Module.Views.ListManager;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementObjectManager;

public class MeasurementObjectManagerView : ListManagerView, IMeasurementObjectManagerView
{
    private IMeasurementObjectManagerViewCommand _command;   
    public MeasurementObjectManagerView(IMeasurementObjectManagerViewCommand command) : base(command)
    {
        _command = command;
    }

    /// <summary>
    /// Keeps the local field and the base view pointing at the same command.
    /// </summary>
    public void WithCommand(IMeasurementObjectManagerViewCommand viewCommand)
    {
        _command = viewCommand;

        base.WithCommand(viewCommand);
    }

    /// <summary>
    /// A missing name sets Valid to false and skips base validation. Otherwise the base decides
    /// validity.
    /// </summary>
    protected override Task ValidateRowAsync(object sender, ValidateRowEventArgs e)
    {
        if (string.IsNullOrEmpty(CurrentItem.Name))
        {
            e.Valid = false;
        }
        else
        {
            return base.ValidateRowAsync(sender, e);
        }
        
        return Task.CompletedTask;
    }
}
