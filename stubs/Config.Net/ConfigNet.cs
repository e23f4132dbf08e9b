// Stand-in for package Config.Net (written from the callers): ConfigurationBuilder<T>().Build()
// returns an implementation of the settings interface T whose properties read their
// [Option(DefaultValue = ...)] converted to the property type, and keep any value set. The callers
// add no stores, so no value comes from elsewhere.
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Config.Net;

[AttributeUsage(AttributeTargets.Property)]
public class OptionAttribute : Attribute
{
    public string? Alias { get; set; }
    public object? DefaultValue { get; set; }
}

public class ConfigurationBuilder<TInterface> where TInterface : class
{
    public TInterface Build()
    {
        var proxy = DispatchProxy.Create<TInterface, SettingsProxy>();
        ((SettingsProxy)(object)proxy).Interface = typeof(TInterface);
        return proxy;
    }
}

public class SettingsProxy : DispatchProxy
{
    private readonly Dictionary<string, object?> _values = new();

    internal Type Interface { get; set; } = null!;

    protected override object? Invoke(MethodInfo? targetMethod, object?[]? args)
    {
        if (targetMethod is null)
            return null;
        var isGetter = targetMethod.Name.StartsWith("get_", StringComparison.Ordinal);
        var isSetter = targetMethod.Name.StartsWith("set_", StringComparison.Ordinal);
        // Only property getters and setters are handled here, and any other interface method
        // throws; Config.Net also maps interface methods to keys.
        if (!isGetter && !isSetter)
            throw new NotSupportedException($"Config.Net stand-in: method {targetMethod.Name} is not supported.");

        var property = FindProperty(targetMethod.DeclaringType ?? Interface, targetMethod.Name[4..]);
        var option = property.GetCustomAttribute<OptionAttribute>();
        var key = option?.Alias ?? property.Name;

        lock (_values)
        {
            if (isSetter)
            {
                _values[key] = args![^1];
                return null;
            }

            if (!_values.TryGetValue(key, out var value))
                _values[key] = value = Convert(option?.DefaultValue, property.PropertyType);
            return value;
        }
    }

    private static PropertyInfo FindProperty(Type type, string name) =>
        type.GetProperty(name)
        ?? type.GetInterfaces().Select(i => i.GetProperty(name)).FirstOrDefault(p => p is not null)
        ?? throw new MissingMemberException(type.FullName, name);

    private static object? Convert(object? value, Type type)
    {
        var target = Nullable.GetUnderlyingType(type) ?? type;
        if (value is null)
            return type.IsValueType && Nullable.GetUnderlyingType(type) is null ? Activator.CreateInstance(type) : null;
        if (target.IsInstanceOfType(value))
            return value;
        if (value is string text)
        {
            if (target.IsEnum)
                return Enum.Parse(target, text, ignoreCase: true);
            if (target == typeof(TimeSpan))
                return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            if (target == typeof(Uri))
                return new Uri(text, UriKind.RelativeOrAbsolute);
            if (target == typeof(string[]))
                return text.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            return TypeDescriptor.GetConverter(target).ConvertFromInvariantString(text);
        }
        if (target.IsEnum)
            return Enum.ToObject(target, value);
        return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
    }
}
