/*
 * Codes for why adding a chapter failed; None means none of the named checks failed.
 */
namespace Misazo.MeldeVan.Application.Budget.Command;

public enum AddNewChapterErrorCode
{
    None = 0,
    EmptyCode = 1,
    EmptyName = 2,
    DuplicatedCode = 3,
    MaximumNumberOfLevelsExceeded = 4,
    ImportedChaptersDetected = 5,
    CodeDoesNotMatchLevelRequirements = 6,
    UnspecifiedChapter = 7,
}
