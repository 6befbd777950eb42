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

        /// <summary>
        /// Every item of a tool strip or menu, with the items of its drop-downs, depth first.
        /// </summary>
        internal static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
            => items.Cast<ToolStripItem>().SelectMany(item => new[] { item }.Concat(item is ToolStripDropDownItem dropDown ? Items(dropDown.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        internal static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
    }
}
