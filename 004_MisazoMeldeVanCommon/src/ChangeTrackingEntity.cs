/*
 * Base for entities that record which properties changed. Each effective set adds the property
 * name to the tracker. The change event fires only when the current async flow holds no
 * suppression context.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Common.Interfaces;

namespace Misazo.MeldeVan.Common;

public abstract class ChangeTrackingEntity : NotifyPropertyChanged, IObjectWithChangeTracker
{
    private readonly ExecutionContextProvider<SuppressOnPropertyChanged> _executionContextProvider = new();

    [JsonIgnore]
    [NotMapped]
    public ObjectChangeTracker ChangeTracker { get; } = new();

    protected override bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        ChangeTracker.AddChangedProperty(propertyName);

        // Tracking still happens while a context is present; only the event is skipped. The
        // provider's AsyncLocal is static, so InitContext on any provider of the same type affects
        // this check.
        if (_executionContextProvider.GetContext() is null)
            OnPropertyChanged(propertyName);

        return true;
    }
}
