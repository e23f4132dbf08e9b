/*
 * Gives a WinForms BindingSource typed access to its current item, and moves its position, where
 * -1 suspends binding.
 */
using System.Windows.Forms;

namespace Misazo.MeldeVan.Controls.Extensions;

public static class BindingSourceExtensions
{
    public static T GetCurrent<T>(this BindingSource bs) where T : class
    {
        if (bs.Position < 0)

            return default(T);

        return bs.Current as T;
    }

    public static void SetCurrent(this BindingSource bs, object value)
    {
        // IndexOf returns -1 for a value not in the list, so an unknown value suspends binding.
        SetPosition(bs, bs.IndexOf(value));
    }

    public static void SetPosition(this BindingSource bs, int pos)
    {
        if (pos == -1)
        {
            bs.SuspendBinding();
        }
        else
        {
            bs.ResumeBinding();
            bs.Position = pos;
        }
    }
}
