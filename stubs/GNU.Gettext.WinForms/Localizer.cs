// Stand-in for GNU.Gettext.WinForms.Localizer of the outside GNU.Gettext.WinForms.dll (no registry
// serves it), written from its callers: Localize(control, catalog, store) and Revert(control, store).
using System.Collections.Generic;
using System.Windows.Forms;

namespace GNU.Gettext.WinForms
{
    /// <summary>
    /// Translates the Text of a control, all its child controls and their menu, tool-strip and
    /// context-menu items, and puts the original texts back.
    /// </summary>
    public static class Localizer
    {
        /// <summary>
        /// Sets each Text to the catalog's translation of its original. The original is kept in
        /// store the first time, so localising again translates from it, not from a translation.
        /// </summary>
        public static void Localize(Control control, GettextResourceManager catalog, ObjectPropertiesStore store)
        {
            foreach (object item in Items(control))
            {
                string original;
                if (!store.Texts.TryGetValue(item, out original))
                    store.Texts[item] = original = GetText(item);
                if (!string.IsNullOrEmpty(original))
                    SetText(item, catalog.GetString(original));
            }
        }

        /// <summary>
        /// Puts back the original Text, kept in store, of the control and everything under it.
        /// </summary>
        public static void Revert(Control control, ObjectPropertiesStore store)
        {
            foreach (object item in Items(control))
            {
                string original;
                if (store.Texts.TryGetValue(item, out original))
                    SetText(item, original);
            }
        }

        private static IEnumerable<object> Items(Control control)
        {
            yield return control;
            ToolStrip strip = control as ToolStrip;
            if (strip != null)
                foreach (ToolStripItem item in strip.Items)
                    foreach (object o in Items(item))
                        yield return o;
            if (control.ContextMenuStrip != null)
                foreach (object o in Items(control.ContextMenuStrip))
                    yield return o;
            foreach (Control child in control.Controls)
                foreach (object o in Items(child))
                    yield return o;
        }

        private static IEnumerable<object> Items(ToolStripItem item)
        {
            yield return item;
            ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
            if (dropDown != null)
                foreach (ToolStripItem sub in dropDown.DropDownItems)
                    foreach (object o in Items(sub))
                        yield return o;
        }

        private static string GetText(object item)
        {
            Control control = item as Control;
            return control != null ? control.Text : ((ToolStripItem)item).Text;
        }

        private static void SetText(object item, string text)
        {
            Control control = item as Control;
            if (control != null)
                control.Text = text;
            else
                ((ToolStripItem)item).Text = text;
        }
    }
}
