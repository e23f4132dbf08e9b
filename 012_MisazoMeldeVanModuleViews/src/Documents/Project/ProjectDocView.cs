/*
 * Holds the project whose documents are shown and reloads only when a different project id
 * arrives; the narrowed WithCommand forwards a project command to the base view.
 */
namespace Misazo.MeldeVan.Module.Views.Documents.Project;

public class ProjectDocView : DocumentsView, IProjectDocView
{
    public ProjectDocView(IProjectDocViewCommand command)
        : base(command)
    {
    }

    public new void WithCommand(IProjectDocViewCommand viewCommand)
    {
        base.WithCommand(viewCommand);
    }

    public Guid? ProjectId { get; private set; }


    public async Task LoadDocumentsAsync(Guid projectId)
    {
        if (ProjectId != projectId)
        {
            ProjectId = projectId;

            await LoadDocumentsAsync();
        }
    }
}
