/*
 * Turns a stored JSON array of note entries into a list or into plain text, and back into JSON,
 * through the injected serializer; empty or unparsable input gives an empty list instead of an
 * error.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Infrastructure.Services;

public class NotesConverter : INotesConverter
{
    private IJsonSerializer _jsonSerializer;

    public NotesConverter(IJsonSerializer jsonSerializer)
    {
        _jsonSerializer = jsonSerializer;
    }

    public List<NoteEntry> ToList(string notesJson, bool onlyActive = false)
    {
        var ret = new List<NoteEntry>();
        if (!string.IsNullOrEmpty(notesJson))
        {
            // Raw carriage returns, line feeds and tabs are turned into JSON escape sequences
            // first, because unescaped control characters inside a JSON string are invalid.
            var convRes = _jsonSerializer.TryDeserialize<List<NoteEntry>>(notesJson
                .Replace("\r", "\\r")
                .Replace("\n", "\\n")
                .Replace("\t", "\\t"));

            if (convRes.Success)
            {
                ret = convRes.Value;
            }
        }

        return onlyActive ? ret.Where(p => p.IsActive).ToList() : ret;
    }

    public string ToPlain(string notesJson, bool onlyActive = false)
    {
        return string.Join(Environment.NewLine + Environment.NewLine,
            ToList(notesJson, onlyActive).Select(p => p.Plain));
    }

    public string ToJson(List<NoteEntry> list)
    {
        return _jsonSerializer.Serialize(list);
    }
}
