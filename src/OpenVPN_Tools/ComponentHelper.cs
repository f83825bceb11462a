/*
 * Recursively gathers every descendant control of type TControl from a WinForms control tree,
 * listing deeper matches before the direct children at each level.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace OpenVPN_Tools
{
    public static class ComponentHelper
    {
        public static IEnumerable<TControl> GetChildControls<TControl>(this Control control)
            where TControl : Control
        {
            var children = control.Controls == null
                ? Enumerable.Empty<TControl>()
                : control.Controls.OfType<TControl>();

            // Recursion only enters children that are themselves TControl, so a match nested
            // inside a container of another type is not returned.
            return children
                .SelectMany(c => c.GetChildControls<TControl>())
                .Concat(children);
        }
    }
}
