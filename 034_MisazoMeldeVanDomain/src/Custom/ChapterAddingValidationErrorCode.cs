/*
 * Outcomes of a chapter-adding check, where None means no error.
 */
namespace Misazo.MeldeVan.Domain.Custom;

public enum ChapterAddingValidationErrorCode
{
    None,
    MaximumNumberOfLevelsExceeded,
    ImportedChaptersDetected
}
