using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Microsoft.OpenApi;

namespace Misazo.MeldeVan.Module.Views.Settings.UserDefinedField;

/// <summary>
/// Command for the User Defined Field view containing behavior such as Ready, Save and Help.
/// </summary>
public class UserDefinedFieldViewCommand : IUserDefinedFieldViewCommand, ICommand
{
    /// <summary>
    /// Each delegate is fixed at construction and never null, so the members below can call it
    /// without checks.
    /// </summary>
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<UserDefinedFieldType, IOpenApiSchema, Task> _saveAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Action<HelpChapters> _showHelp;

    /// <summary>
    /// The default implementation used for behavior that is not supplied.
    /// </summary>
    private readonly IUserDefinedFieldViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Initializes a new instance of the command for the User Defined Field view.
    /// </summary>
    /// <param name="viewReadyAsync">Called when a view implementing the <see cref="IUserDefinedFieldViewCommand"/> interface is ready.</param>
    /// <param name="saveAsync">Saves the User Defined Field schema.</param>
    /// <param name="hasWriteRight">Checks that the current user has write right to the specified right.</param>
    /// <param name="showHelp">Shows the specified help chapter.</param>
    public UserDefinedFieldViewCommand(Func<Task>?                                       viewReadyAsync = null,
                                       Func<UserDefinedFieldType, IOpenApiSchema, Task>? saveAsync      = null,
                                       Func<Right, bool>?                                hasWriteRight  = null,
                                       Action<HelpChapters>?                             showHelp       = null)
    {
        // A handler left out falls back to the interface's default method on
        // DefaultImplementation, so callers supply only the behaviors the view uses.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _saveAsync      = saveAsync      ?? _impl.SaveAsync;
        _hasWriteRight  = hasWriteRight  ?? _impl.HasWriteRight;
        _showHelp       = showHelp       ?? _impl.ShowHelp;
    }

    /// <summary>
    /// Called when the view is ready.
    /// </summary>
    public Task ViewReadyAsync() => _viewReadyAsync();

    /// <summary>
    /// Saves the User Defined Field schema.
    /// </summary>
    /// <param name="schemaType">The type of the schema.</param>
    /// <param name="schema">The OpenAPI schema.</param>
    /// <returns>A <see cref="Task"/> representing the asynchronous operation.</returns>
    public Task SaveAsync(UserDefinedFieldType schemaType, IOpenApiSchema schema) => _saveAsync(schemaType, schema);

    /// <summary>
    /// Check that the current user has write right to the specified right.
    /// </summary>
    /// <param name="right">The right.</param>
    /// <returns><c>true</c> if the user has write right, otherwise <c>false</c>.</returns>
    public bool HasWriteRight(Right right) => _hasWriteRight(right);

    /// <summary>
    /// Shows the specified help chapter.
    /// </summary>
    /// <param name="chapter">The help chapter.</param>
    public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);

    /// <summary>
    /// Has no members of its own, which compiles only because the interface supplies a default body
    /// for every member; those defaults become the fallback behavior.
    /// </summary>
    private class DefaultImplementation : IUserDefinedFieldViewCommand, ICommand
    {
    }
}
