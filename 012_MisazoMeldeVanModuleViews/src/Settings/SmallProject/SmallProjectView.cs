/*
 * Binds the default small project to two rich-text editors through one binding source; callers
 * read the edited entity back through the SmallProject getter.
 */
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Settings.SmallProject;

/// <summary>
/// Edits the header and footer texts of the default small project in place.
/// </summary>
public partial class SmallProjectView : UserControlEx, ISmallProjectView
{
    private ISmallProjectViewCommand _command;

    public void WithCommand(ISmallProjectViewCommand command) => _command = command;

    public Domain.Entities.SmallProject SmallProject
    {
        get => bindSrcSmallProject.DataSource as Domain.Entities.SmallProject;
        set => bindSrcSmallProject.DataSource = value;
    }

    public SmallProjectView(ISmallProjectViewCommand command)
    {
        _command = command;
        InitializeComponent();

        // Must follow InitializeComponent, which creates the editors and groups these lines use.
        richText1.Title = groupControl1.Text;
        richText2.Title = groupControl2.Text;
    }
}
