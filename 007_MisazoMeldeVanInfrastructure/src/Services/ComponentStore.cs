/*
 * Persists selected property values of Windows Forms controls in a JSON file. Values are keyed
 * first by the tracked component's type name and then by "ControlName.PropertyPath".
 * ConfigureMapping registers which properties of which control type are tracked. TrackArrangements
 * walks a control tree, restores stored values into matching controls, and reads the current
 * values back into the store when the component is disposed. Disk writes follow the Stored event
 * through an Rx Sample, so at most one save happens per second, and only when something was stored
 * in that second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using FastMember;
using Misazo.MeldeVan.Expressions;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Extensions;
using Misazo.MeldeVan.Json;

namespace Misazo.MeldeVan.Infrastructure.Services;

/// <summary>
///     Stores the positions of the layout engine's changed controls and sizes of the changed columns.
///     It automatically saves the changed values with one second sampling.
/// </summary>
public class ComponentStore : IDisposable
{
    private static readonly char[] Separator = [ '.' ];
    private readonly IJsonSerializer _jsonSerializer;

    /// <summary>
    /// The outer key is the component's full type name. The inner key is
    /// "ControlName.PropertyPath", and its value is the property's JSON text.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, string>> _store;

    /// <summary>
    /// Keyed by exact control type. Lookups use GetType, so a subclass of a mapped type is not
    /// matched.
    /// </summary>
    private readonly Dictionary<Type, PropertyItem[]> _mappings = [];

    private readonly IDisposable _subscription;

    private event EventHandler Stored;

    public ComponentStore(string fileName, IJsonSerializer jsonSerializer)
    {
        ArgumentNullException.ThrowIfNull(fileName);

        _jsonSerializer = jsonSerializer;

        if (File.Exists(fileName))
        {
            lock (FileLock)
            {
                using var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                // If this yields null, the next line falls back to an empty store.
                _store = jsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(stream);
            }
        }

        _store ??= new Dictionary<string, Dictionary<string, string>>();

        // Sample emits the latest Stored notification once per one-second window, so several
        // disposals within a second produce a single write. Each write recreates the file with the
        // whole dictionary, under the same static lock used for reads and updates.
        _subscription = Observable
            .FromEventPattern<EventHandler, EventArgs>(
                h => Stored += h,
                h => Stored -= h
            )
            .Sample(TimeSpan.FromSeconds(1))
            .Subscribe(_ =>
            {
                lock (FileLock)
                {
                    using var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                    _jsonSerializer.Serialize(stream, _store);
                }
            });
    }

    /// <summary>
    ///     Configures the properties for storing in <see cref="Misazo.MeldeVan.Infrastructure.Services.ComponentStore" />.
    /// </summary>
    /// <typeparam name="TControl">The type of the control to be configured.</typeparam>
    /// <param name="config">
    ///     The action for configuring the properties. Expression for getting the property and action for
    ///     assigning the value from the json string.
    /// </param>
    public void ConfigureMapping<TControl>(Action<ControlMapping<TControl>> config) where TControl : Control
    {
        var mapping = new ControlMapping<TControl>();

        config(mapping);

        // Dictionary.Add throws if the same control type is configured twice.
        _mappings.Add(mapping.Type, [ ..mapping.Properties ]);
    }

    public void TrackArrangements(IComponent component)
    {
        // Nothing is tracked for a component that is not a control, or before any mapping has been
        // configured.
        if (component is not Control control || _mappings.Count == 0)
        {
            return;
        }

        // The key is the runtime type, so every instance of the same form type shares one set of
        // stored values.
        var root = component.GetType().FullName;
        Dictionary<string, string> storedMap;
        lock (FileLock)
        {
            if (!_store.TryGetValue(root, out storedMap))
            {
                storedMap = [];
                _store.Add(root, storedMap);
            }
        }

        // Collects mapped controls at every depth. Returning early when none match means no
        // Disposed handler is attached.
        var controls = GetAllControls(control, c => _mappings.ContainsKey(c.GetType())).ToList();
        if (controls.Count == 0)
        {
            return;
        }

        foreach (var ctrl in controls)
        {
            SetProperties(ctrl, storedMap, _mappings[ctrl.GetType()]);
        }

        // Values are written back only on disposal, and only for the controls captured above;
        // controls added after tracking are not stored.
        component.Disposed += (_, _) =>
        {
            foreach (var ctrl in controls)
            {
                StoreProperties(root, ctrl, _mappings[ctrl.GetType()]);
            }

            Stored?.Invoke(this, EventArgs.Empty);
        };
    }

    /// <summary>
    /// Recurses so that each child's descendants come before the direct children themselves, then
    /// filters the flattened sequence with the predicate.
    /// </summary>
    private static IEnumerable<Control> GetAllControls(Control container, Func<Control, bool> predicate)
    {
        var containers = container.Controls.Cast<Control>().ToList();

        return containers
            .SelectMany(ctrl => GetAllControls(ctrl, predicate))
            .Concat(containers)
            .Where(predicate);
    }

    private void SetProperties(Control ctrl, Dictionary<string, string> storedProperties, PropertyItem[] properties)
    {
        var accessor = ObjectAccessor.Create(ctrl);

        foreach ((var key, var value) in storedProperties)
        {
            // A count of 2 splits only at the first dot, so "grid.Columns.Width" gives the name
            // "grid" and the path "Columns.Width".
            var properyNames = key.Split(Separator, 2);
            // Entries belonging to other controls under the same root are skipped by name, so
            // controls with equal names read the same entries.
            if (ctrl.Name != properyNames[0])
            {
                continue;
            }

            var path = properyNames[1];

            // Only stored paths that are still configured for this control type are applied.
            var property = properties.FirstOrDefault(c => c.PropertyPath == path);
            if (property is null)
            {
                continue;
            }

            // An entry that throws is skipped, so one bad value does not stop the remaining
            // entries.
            try
            {
                var member = ctrl.GetMember(path);
                // The JSON is turned into the member's declared type before it is assigned or
                // passed to Apply.
                var obj = _jsonSerializer.Deserialize(value, member.Type);
                // When autoAssign is false or the member is read-only, only the Apply callback
                // receives the value.
                if (property.AutoAssign && member.CanWrite)
                {
                    accessor.SetPropertyValue(path, obj);
                }

                property.Apply(ctrl, obj);
            }
            catch
            {
                // ignore
            }
        }
    }

    private void StoreProperties(string root, Control ctrl, IEnumerable<PropertyItem> properties)
    {
        var accessor = ObjectAccessor.Create(ctrl);

        foreach (var item in properties)
        {
            // The key matches what SetProperties splits: the control name, a dot, then the
            // property path.
            var key = $"{ctrl.Name}.{item.PropertyPath}";

            var obj = accessor.GetPropertyValue(item.PropertyPath);
            var value = _jsonSerializer.Serialize(obj);

            lock (FileLock)
            {
                // Overwrites any earlier value for the same key.
                _store[root][key] = value;
            }
        }
    }

    private static readonly Lock FileLock = new();

    public void Dispose()
    {
        // The subscription is disposed first, so no sampled write runs after the store has been
        // emptied.
        _subscription.Dispose();
        lock (FileLock)
        {
            _store.Clear();
        }
        _mappings.Clear();
    }

    /// <summary>
    ///     Mapping properties
    /// </summary>
    /// <typeparam name="TControl">The type of the control.</typeparam>
    public class ControlMapping<TControl> : IControlMapping where TControl : Control
    {

        public Type Type { get; } = typeof(TControl);

        public List<PropertyItem> Properties { get; } = [];

        /// <summary>
        ///     Adds the control's property
        /// </summary>
        /// <param name="property">The property expression</param>
        /// <param name="config">How the value should be assigned</param>
        /// <param name="autoAssign">Whether the stored value is assigned to the property</param>
        /// <typeparam name="TProperty">The type of property property</typeparam>
        /// <returns>The control mapper</returns>
        public ControlMapping<TControl> AddProperty<TProperty>(System.Linq.Expressions.Expression<Func<TControl, TProperty>> property, Action<TControl, TProperty> config = null, bool autoAssign = true)
        {
            // The stored delegate casts back to the typed control and value. When no config was
            // given, it does nothing.
            var propertyItem = new PropertyItem
            (
                property.PropertyPath(),
                (obj1, obj2) => config?.Invoke((TControl)obj1, (TProperty)obj2),
                autoAssign
            );

            Properties.Add(propertyItem);

            return this;
        }
    }

    /// <summary>
    /// An untyped entry for one tracked property: its dotted path, the callback run after a value
    /// is restored, and whether the value is also assigned directly.
    /// </summary>
    public class PropertyItem(string propertyPath, Action<object, object> apply, bool autoAssign)
    {
        public string PropertyPath { get; } = propertyPath;
        public Action<object, object> Apply { get; } = apply;
        public bool AutoAssign { get; } = autoAssign;
    }

    private interface IControlMapping
    {
        Type Type { get; }
        List<PropertyItem> Properties { get; }
    }
}
