/*
 * A text/value pair for lists, plus a subclass whose IsActive flag notifies bound listeners.
 */
using System.ComponentModel;

namespace Misazo.MeldeVan.Domain.Custom;

public class ListItem
{
    public ListItem()
    {}

    public ListItem(string text, object value)
    {
        Text = text;
        Value = value;
    }

    public string Text { get; set; }
    public object Value { get; set; }
}

public class ListItemExt : ListItem, INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    private bool _isActive;
    public bool IsActive
    {
        get => _isActive;
        set
        {
            _isActive = value;
            // Raised on every set, even when the value is unchanged.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsActive)));
        }
    }
}
