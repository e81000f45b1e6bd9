/*
 * Reflection helpers that read or write a property addressed by a dot-separated path such as
 * "Address.City", plus an empty GridViewRowPresenter subclass.
 */
namespace OBMERA.Core.WPF.Controls
{
    using System;
    using System.Linq;

    public static class TreeListViewExtensions
    {
        public static object GetFromPath(this object o, string path)
        {
            var target = o;
            var parts = path.Split(new char[] { '.' });


            // Each segment reads the named public property of the previous result. A missing
            // property or a null intermediate value throws a NullReferenceException.
            return parts.Aggregate(target, (current, component) => current.GetType().GetProperty(component).GetValue(current, null));
        }

        public static void SetFromPath(this object o, string path, object value)
        {
            var target = o as object;
            var parts = path.Split(new char[] { '.' });
            var total = parts.Length;
            System.Reflection.PropertyInfo pi = null;

            // Walks every segment but the last, returning silently on a missing property or a null
            // intermediate. For "A.B", it reads A and then sets B on that value.
            for (int i = 0; i < total; i++)
            {
                string part = parts[i];
                pi = target.GetType().GetProperty(part);
                if (pi == null) return;
                if (i + 1 == total)
                {
                    break;
                }
                target = pi.GetValue(target, null);
                if (target == null) return;
            }
            if (pi != null) pi.SetValue(target, value, null);
        }

    }

    internal class TreeListViewRowPresenter : System.Windows.Controls.GridViewRowPresenter
    {
    }
}
