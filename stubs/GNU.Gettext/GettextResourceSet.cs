// Stand-in for GNU.Gettext.GettextResourceSet of the outside GNU.Gettext.dll (no registry serves
// it): the base of the translation catalogs in 002_ValneFen, written from how they and
// GettextResourceManager use it.
using System.Resources;

namespace GNU.Gettext
{
    /// <summary>
    /// The catalog of one language. The derived class fills the inherited Table (English msgid to
    /// translation) in ReadResources, which runs on the first lookup.
    /// </summary>
    public abstract class GettextResourceSet : ResourceSet
    {
        protected GettextResourceSet()
            : base()
        {
        }

        /// <summary>
        /// The plural rule of the language, in gettext header form.
        /// </summary>
        public abstract string PluralForms { get; }

        /// <summary>
        /// The translation of msgid, or null where the catalog has no entry or an empty one (an
        /// empty translation is an untranslated message).
        /// </summary>
        public override string GetString(string msgid)
        {
            ReadResources();
            string text = Table[msgid] as string;
            return string.IsNullOrEmpty(text) ? null : text;
        }
    }
}
