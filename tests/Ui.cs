using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AnnotationPro.Tests
{
    /// <summary>
    /// Finding the controls of the real forms the UI tests drive.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// Every control below the parent, depth first.
        /// </summary>
        internal static IEnumerable<Control> All(Control parent)
            => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
    }
}
