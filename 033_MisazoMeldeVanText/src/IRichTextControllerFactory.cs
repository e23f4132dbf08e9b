/*
 * Produces IRichTextController instances through one parameterless Create method.
 */
namespace Misazo.MeldeVan.Text;

public interface IRichTextControllerFactory
{
    IRichTextController Create();
}
