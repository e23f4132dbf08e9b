/*
 * Converts notes JSON into entry lists or plain text, and converts entry lists back into JSON;
 * reads can be limited by an onlyActive flag.
 */
namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface INotesConverter
{
    List<Domain.Custom.NoteEntry> ToList(string notesJson, bool onlyActive = false);
    string ToPlain(string notesJson, bool onlyActive = false);
    string ToJson(List<Domain.Custom.NoteEntry> list);
}
