/*
 * A note with its author and a creation time kept as text. The JsonIgnore members are runtime-only
 * helpers, left out of serialization. Date derives a DateTime from Created on every read.
 */
using System.Text.Json.Serialization;
using static System.Globalization.CultureInfo;

namespace Misazo.MeldeVan.Domain.Custom;

public class NoteEntry
{
    public Guid Id {get;set;}
    public string Created { get;set; }
    public string Username { get; set; }
    public Guid? UserId { get; set; }
    public string Note { get; set; }
    /// <summary>
    /// New notes are active unless told otherwise.
    /// </summary>
    public bool IsActive { get; set; } = true;

    //-----------------------------

    [JsonIgnore]
    public bool ReadOnly { get; set; }
    [JsonIgnore]
    public string ToggleCaption { get; set; }
    [JsonIgnore]
    public string Recipients { get; set; }
    [JsonIgnore]
    public DateTime Date => ParseCreated(Created);
    [JsonIgnore]
    public string Plain => $"{Created} {Username}{Environment.NewLine}{Note}";

    //-----------------------------

    public DateTime ParseCreated(string date)
    {
        // date must be non-null. Text with '/' is read with the invariant culture
        // (month/day/year); other text uses the current culture. A failed parse returns
        // DateTime.MinValue.
        if (date.Contains('/'))
        {
            DateTime.TryParse(date, InvariantCulture, out var parsed);
            return parsed;
        }
        else
        {
            DateTime.TryParse(date, out var parsed);
            return parsed;
        }
    }
}
