/*
 * Holds an entity's state and the names of properties changed since the last accept. New trackers
 * start as Added.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Misazo.MeldeVan.Common;

public enum ObjectState
{
    Unchanged = 1,
    Added = 2,
    Modified = 4,
    Deleted = 8
}

public class ObjectChangeTracker
{
    public ObjectState State { get; set; } = ObjectState.Added;
    public HashSet<string> ChangedProperties { get; } = new();

    public void AcceptChanges()
    {
        ChangedProperties.Clear();
        State = ObjectState.Unchanged;
    }

    public void AddChangedProperty([CallerMemberName] string propertyName = null)
    {
        // Added and Deleted entities record no names. The first new name on an Unchanged entity
        // moves it to Modified, e.g. setting Name gives {Name} and Modified.
        if (State != ObjectState.Added &&
            State != ObjectState.Deleted &&
            !ChangedProperties.Contains(propertyName))
        {
            ChangedProperties.Add(propertyName);
            if (State == ObjectState.Unchanged)
                State = ObjectState.Modified;
        }
    }
}
