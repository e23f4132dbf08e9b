/*
 * A keyword variable with its numbered values; Values starts as an empty list.
 */
namespace Misazo.MeldeVan.Domain.Custom;

public class WorkCodeVariable
{
    public string? Keyword { get; set; }
    public string? Name { get; set; }

    public List<WorkCodeVariableValue> Values { get; set; } = new ();
}

public class WorkCodeVariableValue
{
    public string? Nr { get; set; }
    public string? Value { get; set; }
}
