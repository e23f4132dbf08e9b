// Stand-in for package CronExpressionDescriptor (written from the callers): describes a cron
// expression in plain English. Takes 5 fields (minute hour day-of-month month day-of-week, days of
// week 0-7 with 0 and 7 Sunday) or Quartz's 6/7 fields (second first, optional year last, days of
// week 1-7 with 1 Sunday); lists, ranges, steps, names, ?, L, W and # are understood. An invalid
// expression throws FormatException.
using System.Globalization;
using System.Text.RegularExpressions;

namespace CronExpressionDescriptor;

public static class ExpressionDescriptor
{
    private static readonly string[] MonthNames = CultureInfo.InvariantCulture.DateTimeFormat.MonthNames[..12];
    private static readonly string[] DayNames = CultureInfo.InvariantCulture.DateTimeFormat.DayNames;
    private static readonly string[] MonthKeys = ["JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC"];
    private static readonly string[] DayKeys = ["SUN", "MON", "TUE", "WED", "THU", "FRI", "SAT"];
    private static readonly Regex Element = new(@"^(\*|\?|L|LW|L-\d+|\d+W|\d+L|\d+#[1-5]|\d+(-\d+)?)(/\d+)?$");

    /// <summary>
    /// The description here is always in English, whereas the library itself picks its language
    /// from the current UI culture by default.
    /// </summary>
    public static string GetDescription(string expression)
    {
        if (string.IsNullOrWhiteSpace(expression))
            throw new FormatException("The cron expression is empty.");

        var fields = expression.Trim().ToUpperInvariant().Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries).ToList();
        var quartz = fields.Count is 6 or 7;
        if (fields.Count == 5)
            fields.Insert(0, "0");
        else if (!quartz)
            throw new FormatException($"Expected 5, 6 or 7 fields in the cron expression '{expression}', found {fields.Count}.");
        if (fields.Count == 6)
            fields.Add("*");

        fields[4] = ReplaceNames(fields[4], MonthKeys, 1);
        fields[5] = ReplaceNames(fields[5], DayKeys, quartz ? 1 : 0);
        Validate(fields[0], 0, 59);
        Validate(fields[1], 0, 59);
        Validate(fields[2], 0, 23);
        Validate(fields[3], 1, 31);
        Validate(fields[4], 1, 12);
        Validate(fields[5], quartz ? 1 : 0, 7);
        Validate(fields[6], 1970, 2199);

        string DayName(int n) => DayNames[(quartz ? n - 1 : n) % 7];

        var parts = new List<string?>
        {
            TimeOfDay(fields[0], fields[1], fields[2]),
            DayOfMonth(fields[3]),
            DayOfWeek(fields[5], DayName),
            Plain(fields[4], "month", "months", n => MonthNames[n - 1], "only in "),
            Plain(fields[6], "year", "years", n => n.ToString(CultureInfo.InvariantCulture), "only in ")
        };
        var text = string.Join(", ", parts.Where(p => !string.IsNullOrEmpty(p)));
        return char.ToUpperInvariant(text[0]) + text[1..];
    }

    private static string ReplaceNames(string field, string[] keys, int first)
    {
        for (var i = 0; i < keys.Length; i++)
            field = field.Replace(keys[i], (i + first).ToString(CultureInfo.InvariantCulture));
        return field;
    }

    private static void Validate(string field, int min, int max)
    {
        foreach (var element in field.Split(','))
        {
            if (!Element.IsMatch(element))
                throw new FormatException($"'{element}' is not a valid cron field element.");
            var main = element.Split('/')[0];
            foreach (Match number in Regex.Matches(main.StartsWith("L-") ? string.Empty : main.Split('#')[0], @"\d+"))
                if (int.Parse(number.Value, CultureInfo.InvariantCulture) is var n && (n < min || n > max))
                    throw new FormatException($"{n} is out of range ({min}-{max}) in '{field}'.");
        }
    }

    private static bool IsNumber(string field) => field.All(char.IsDigit);

    private static int Number(string text) => int.Parse(text, CultureInfo.InvariantCulture);

    private static string Time(int hour, int minute, int second) =>
        second == 0 ? $"{hour:00}:{minute:00}" : $"{hour:00}:{minute:00}:{second:00}";

    private static string TimeOfDay(string second, string minute, string hour)
    {
        if (IsNumber(second) && IsNumber(minute) && hour.Split(',').All(IsNumber))
            return "at " + JoinList(hour.Split(',').Select(h => Time(Number(h), Number(minute), Number(second))).ToList());

        var secondText = second == "0" ? null : SubUnit(second, "second", "minute");
        string? minuteText;
        if (minute == "*")
            minuteText = second is "*" || second.Contains('/') ? null : "every minute";
        else if (minute == "0" && IsNumber(second))
            minuteText = hour.Contains('/') ? null : "every hour";
        else
            minuteText = SubUnit(minute, "minute", "hour");
        return string.Join(", ", new[] { secondText, minuteText, Hours(hour) }.Where(p => p is not null));
    }

    private static string SubUnit(string field, string unit, string parent)
    {
        if (field == "*")
            return $"every {unit}";
        if (field.Contains('/'))
        {
            var (start, step) = (field.Split('/')[0], Number(field.Split('/')[1]));
            var text = step == 1 ? $"every {unit}" : $"every {step} {unit}s";
            if (start.Contains('-'))
                return text + $", {unit}s {start.Replace("-", " through ")} past the {parent}";
            return start is "*" or "0" ? text : text + $", starting at {unit} {start}";
        }
        var items = field.Split(',');
        var noun = items.Length == 1 && !field.Contains('-') ? (field == "1" ? unit : unit + "s") : unit + "s";
        return $"at {JoinList(items.Select(i => i.Replace("-", " through ")).ToList())} {noun} past the {parent}";
    }

    private static string? Hours(string field)
    {
        if (field == "*")
            return null;
        if (field.Contains('/'))
        {
            var (start, step) = (field.Split('/')[0], Number(field.Split('/')[1]));
            var text = step == 1 ? "every hour" : $"every {step} hours";
            if (start.Contains('-'))
                return text + $", between {Number(start.Split('-')[0]):00}:00 and {Number(start.Split('-')[1]):00}:59";
            return start is "*" or "0" ? text : text + $", starting at {Number(start):00}:00";
        }
        var items = field.Split(',');
        if (items.Length == 1)
        {
            var range = items[0].Split('-');
            return $"between {Number(range[0]):00}:00 and {Number(range[^1]):00}:59";
        }
        return "during the hours " + JoinList(items.Select(i => string.Join(" through ", i.Split('-').Select(h => $"{Number(h):00}"))).ToList());
    }

    private static string? DayOfMonth(string field)
    {
        switch (field)
        {
            case "*" or "?":
                return null;
            case "L":
                return "on the last day of the month";
            case "LW":
                return "on the last weekday of the month";
        }
        if (field.StartsWith("L-"))
            return $"{field[2..]} days before the last day of the month";
        if (field.EndsWith('W') && !field.Contains(','))
            return $"on the weekday nearest day {field[..^1]} of the month";
        if (field.Contains('/'))
        {
            var (start, step) = (field.Split('/')[0], Number(field.Split('/')[1]));
            var text = step == 1 ? "every day" : $"every {step} days";
            if (start.Contains('-'))
                return text + $", between day {start.Replace("-", " and ")} of the month";
            return start is "*" or "1" ? text : text + $", starting on day {start} of the month";
        }
        var items = field.Split(',');
        if (items.Length == 1 && field.Contains('-'))
            return $"between day {field.Replace("-", " and ")} of the month";
        return $"on day{(items.Length > 1 ? "s" : "")} {JoinList(items.Select(i => i.Replace("-", " through ")).ToList())} of the month";
    }

    private static string? DayOfWeek(string field, Func<int, string> name)
    {
        if (field is "*" or "?")
            return null;
        if (field.Contains('#') && !field.Contains(','))
        {
            var parts = field.Split('#');
            string[] ordinals = ["first", "second", "third", "fourth", "fifth"];
            return $"on the {ordinals[Number(parts[1]) - 1]} {name(Number(parts[0]))} of the month";
        }
        if (field.EndsWith('L') && !field.Contains(','))
            return $"on the last {name(Number(field[..^1]))} of the month";
        return Plain(field, "day of the week", "days of the week", name, "only on ");
    }

    private static string? Plain(string field, string unit, string units, Func<int, string> name, string listPrefix)
    {
        if (field is "*" or "?")
            return null;
        if (field.Contains('/'))
        {
            var (start, step) = (field.Split('/')[0], Number(field.Split('/')[1]));
            var text = step == 1 ? $"every {unit}" : $"every {step} {units}";
            if (start.Contains('-'))
                return text + $", {name(Number(start.Split('-')[0]))} through {name(Number(start.Split('-')[1]))}";
            return start == "*" ? text : text + $", starting in {name(Number(start))}";
        }
        var items = field.Split(',')
            .Select(i => string.Join(" through ", i.Split('-').Select(n => name(Number(n)))))
            .ToList();
        return items.Count == 1 && field.Contains('-') ? items[0] : listPrefix + JoinList(items);
    }

    private static string JoinList(IReadOnlyList<string> items) =>
        items.Count == 1 ? items[0] : string.Join(", ", items.Take(items.Count - 1)) + " and " + items[^1];
}
