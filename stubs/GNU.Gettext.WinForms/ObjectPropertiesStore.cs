// Stand-in for GNU.Gettext.WinForms.ObjectPropertiesStore of the outside GNU.Gettext.WinForms.dll
// (no registry serves it), written from its callers: one per form, handed to Localizer.
using System.Collections.Generic;

namespace GNU.Gettext.WinForms
{
    /// <summary>
    /// The original (untranslated) texts of a form's controls and menu items, kept by Localizer.Localize
    /// for Localizer.Revert.
    /// </summary>
    public class ObjectPropertiesStore
    {
        /// <summary>Control or ToolStripItem to its original Text.</summary>
        internal readonly Dictionary<object, string> Texts = new Dictionary<object, string>();
    }
}
