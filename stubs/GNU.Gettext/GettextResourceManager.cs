// Stand-in for GNU.Gettext.GettextResourceManager of the outside GNU.Gettext.dll (no registry
// serves it), written from its callers: created with no arguments, asked with GetString (also
// through a cast to ResourceManager).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Threading;

namespace GNU.Gettext
{
    /// <summary>
    /// Translates messages by the catalog of the thread's UI culture. The catalogs are the
    /// GettextResourceSet classes of the assembly that creates the manager, each named after its
    /// namespace and the culture ('-' written '_'): ValneFen.ValneFen_de, ValneFen.ValneFen_zh_CHT.
    /// A culture without a catalog of its own uses its parent's (de-DE uses de, zh-TW zh-CHT).
    /// </summary>
    public class GettextResourceManager : ResourceManager
    {
        private readonly Assembly catalogAssembly;
        /// <summary>Catalog classes by culture suffix; filled on the first lookup.</summary>
        private Dictionary<string, Type> catalogTypes;
        /// <summary>The catalog found for each culture name (null: none).</summary>
        private readonly Dictionary<string, GettextResourceSet> catalogs = new Dictionary<string, GettextResourceSet>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GettextResourceManager()
        {
            catalogAssembly = Assembly.GetCallingAssembly();
        }

        /// <summary>
        /// The translation of name for Thread.CurrentThread.CurrentUICulture; name itself where
        /// there is no catalog for the culture or no translation in it.
        /// </summary>
        public override string GetString(string name)
        {
            GettextResourceSet catalog = CatalogFor(Thread.CurrentThread.CurrentUICulture);
            string text = catalog == null ? null : catalog.GetString(name);
            return text ?? name;
        }

        private GettextResourceSet CatalogFor(CultureInfo culture)
        {
            lock (catalogs)
            {
                GettextResourceSet catalog;
                if (catalogs.TryGetValue(culture.Name, out catalog))
                    return catalog;
                if (catalogTypes == null)
                {
                    catalogTypes = new Dictionary<string, Type>();
                    foreach (Type t in catalogAssembly.GetTypes())
                        if (t.IsSubclassOf(typeof(GettextResourceSet)) && t.Name.StartsWith(t.Namespace + "_"))
                            catalogTypes[t.Name.Substring(t.Namespace.Length + 1)] = t;
                }
                for (CultureInfo c = culture; catalog == null && c.Name != ""; c = c.Parent)
                {
                    Type type;
                    if (catalogTypes.TryGetValue(c.Name.Replace('-', '_'), out type))
                        catalog = (GettextResourceSet)Activator.CreateInstance(type);
                }
                catalogs[culture.Name] = catalog;
                return catalog;
            }
        }
    }
}
